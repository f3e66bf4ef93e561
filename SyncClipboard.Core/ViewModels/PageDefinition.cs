/*
 * Lists the pages of the main window as static instances. The ones with an icon glyph make up
 * TopLevelPages, the menu, in that order. The ones without an icon are reached from inside other
 * pages. Each title is read from the localized strings when the class is first used.
 */
using SyncClipboard.Core.I18n;

namespace SyncClipboard.Core.ViewModels;

/// <summary>A page of the main window: its name (the page class is {Name}Page), its title and icon glyph.</summary>
public record PageDefinition(string Name, string Title, string? Icon)
{
    public static readonly PageDefinition SyncSetting = new("SyncSetting", Strings.PageSyncSetting, "\uE117");
    public static readonly PageDefinition CliboardAssistant = new("CliboardAssistant", Strings.PageCliboardAssistant, "\uE16F");
    public static readonly PageDefinition SystemSetting = new("SystemSetting", Strings.PageSystemSetting, "\uE770");
    public static readonly PageDefinition Hotkey = new("Hotkey", Strings.PageHotkey, "\uE765");
    public static readonly PageDefinition ServiceStatus = new("ServiceStatus", Strings.PageServiceStatus, "\uE9D9");
    public static readonly PageDefinition Diagnose = new("Diagnose", Strings.Diagnose, "\uEBE8");
    public static readonly PageDefinition About = new("About", Strings.PageAbout, "\uE946");

    /// <summary>
    /// None of these pages is in TopLevelPages; a null icon marks a page that is opened from
    /// another page.
    /// </summary>
    public static readonly PageDefinition AccountConfigEdit = new("AccountConfigEdit", Strings.PageAccountConfigEdit, null);
    public static readonly PageDefinition ClipboardAcquisitionRules = new("ClipboardAcquisitionRules", Strings.ClipboardAcquisitionRules, null);
    public static readonly PageDefinition CurrentNetworkStatus = new("CurrentNetworkStatus", Strings.CurrentNetworkStatus, null);
    public static readonly PageDefinition SyncContentControl = new("SyncContentControl", Strings.SyncContentControl, null);
    public static readonly PageDefinition SyncFilterSetting = new("SyncFilterSetting", Strings.PageSyncFilterSetting, null);
    public static readonly PageDefinition AdvancedSetting = new("AdvancedSetting", Strings.Advanced, null);
    public static readonly PageDefinition License = new("License", Strings.PageLicense, null);

    /// <summary>The pages the main window's menu lists.</summary>
    public static readonly IReadOnlyList<PageDefinition> TopLevelPages =
        [SyncSetting, CliboardAssistant, SystemSetting, Hotkey, ServiceStatus, Diagnose, About];
}

namespace SyncClipboard.Core.ViewModels;

/// <summary>A page of the main window: its name (the page class is {Name}Page), its title and icon glyph.</summary>
public record PageDefinition(string Name, string Title, string? Icon)
{
    public static readonly PageDefinition SyncSetting = new("SyncSetting", "Syncing", "\uE117");
    public static readonly PageDefinition CliboardAssistant = new("CliboardAssistant", "Clipboard assistant", "\uE16F");
    public static readonly PageDefinition SystemSetting = new("SystemSetting", "System", "\uE770");
    public static readonly PageDefinition Hotkey = new("Hotkey", "Hotkeys", "\uE765");
    public static readonly PageDefinition ServiceStatus = new("ServiceStatus", "Service status", "\uE9D9");
    public static readonly PageDefinition Diagnose = new("Diagnose", "Diagnose", "\uEBE8");
    public static readonly PageDefinition About = new("About", "About", "\uE946");

    public static readonly PageDefinition AccountConfigEdit = new("AccountConfigEdit", "Account", null);
    public static readonly PageDefinition ClipboardAcquisitionRules = new("ClipboardAcquisitionRules", "Clipboard acquisition rules", null);
    public static readonly PageDefinition CurrentNetworkStatus = new("CurrentNetworkStatus", "Current network status", null);
    public static readonly PageDefinition SyncContentControl = new("SyncContentControl", "Sync content control", null);
    public static readonly PageDefinition SyncFilterSetting = new("SyncFilterSetting", "Filter", null);
    public static readonly PageDefinition AdvancedSetting = new("AdvancedSetting", "Advanced", null);
    public static readonly PageDefinition License = new("License", "License", null);
    public static readonly PageDefinition DiagnoseDetail = new("DiagnoseDetail", "DiagnoseDetail", null);

    /// <summary>The pages the main window's menu lists.</summary>
    public static readonly IReadOnlyList<PageDefinition> TopLevelPages =
        [SyncSetting, CliboardAssistant, SystemSetting, Hotkey, ServiceStatus, Diagnose, About];
}

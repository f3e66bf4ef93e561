/*
 * Backs the system settings page: start-up, language, theme, retention days, and where the config
 * file and app data live. Most properties read ProgramConfig and write it through the base class's
 * Set. The two storage positions are instead derived from files on disk each time they are read,
 * and changing one moves files. App-data moves run MoveFiles on a worker thread, report progress
 * into AppDataMoveProgress, and re-raise the position properties when they finish.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class SystemSettingViewModel(ConfigManager configManager, IServiceProvider services) : ConfigViewModel<ProgramConfig>(configManager)
{
    /// <summary>
    /// This is captured once at construction. ChangingLangInfo compares against it to tell the user
    /// that a restart is pending.
    /// </summary>
    private readonly string _startLanguage = configManager.GetConfig<ProgramConfig>().Language;

    public bool ShowStartUpSetting => AutoStart.IsSupported;
    public bool StartUpWithSystem
    {
        get => Config.StartUpWithSystem;
        set
        {
            // The system auto-start is applied before the config is written. If AutoStart.Set
            // throws, the stored value stays unchanged.
            AutoStart.Set(value);
            Set(c => c with { StartUpWithSystem = value });
        }
    }
    public bool ShowStartUpAsAdministratorSetting => OperatingSystem.IsWindows();
    public bool StartUpAsAdministrator { get => Config.StartUpAsAdministrator; set => Set(c => c with { StartUpAsAdministrator = value }); }
    public bool HideWindowOnStartUp { get => Config.HideWindowOnStartUp; set => Set(c => c with { HideWindowOnStartUp = value }); }

    public static IEnumerable<LocaleString<StoragePosition>> UserConfigPositions { get; } =
    [
        new(StoragePosition.UserFolder, Strings.UserFolder),
        new(StoragePosition.ProgramFolder, Strings.ProgramFolder),
    ];
    /// <summary>
    /// The app data offers the same two places as the config file.
    /// </summary>
    public static IEnumerable<LocaleString<StoragePosition>> PortableAppDataFolderPositions => UserConfigPositions;

    /// <summary>The config and app data can be kept beside the program when its folder is writable.</summary>
    public bool ShowPortableLocationSetting { get; } = IsProgramFolderWritable();

    /// <summary>
    /// Probes by creating a randomly named file, with a one-byte buffer, that is deleted when
    /// disposed. Only IO and access errors count as not writable, and the probe runs once per view
    /// model.
    /// </summary>
    private static bool IsProgramFolderWritable()
    {
        try
        {
            using var _ = File.Create(Path.Combine(Env.ProgramDirectory, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose);
            return true;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return false;
        }
    }

    public LocaleString<StoragePosition> UserConfigPosition
    {
        // The position is never stored: it is ProgramFolder exactly when the portable config file
        // exists.
        get => LocaleString<StoragePosition>.Match(UserConfigPositions,
            File.Exists(Env.PortableUserConfigFile) ? StoragePosition.ProgramFolder : StoragePosition.UserFolder);
        set
        {
            // Selecting the current position again does nothing, so no file is moved.
            if (value is null || value == UserConfigPosition)
                return;
            var target = value.Key == StoragePosition.ProgramFolder
                ? Env.PortableUserConfigFile : Path.Combine(Env.AppDataDirectory, "SyncClipboard.json");
            // The config file is moved with overwrite, replacing any file already at the target.
            File.Move(Env.UserConfigFile, target, true);
        }
    }

    private static string PortableAppDataDirectory => Path.Combine(Env.ProgramDirectory, "Data");

    public static string AppDataDirectory => Env.AppDataDirectory;
    [ObservableProperty]
    public partial string AppDataMoveProgress { get; set; } = "";
    [ObservableProperty]
    public partial bool IsMovingAppData { get; set; }
    /// <summary>
    /// This is true only when a pointer file exists and the app data is not in the program folder.
    /// </summary>
    public bool IsUsingCustomIndependentAppDataDirectory => File.Exists(Env.AppDataPointerFile) && IsIndependentAppDataDirectory;
    public bool IsIndependentAppDataDirectory => PortableAppDataFolderPosition.Key == StoragePosition.UserFolder;

    public LocaleString<StoragePosition> PortableAppDataFolderPosition
    {
        // The comparison uses full paths, so a relative PortableAppDataDirectory still matches.
        get => LocaleString<StoragePosition>.Match(PortableAppDataFolderPositions,
            Env.AppDataDirectory == Path.GetFullPath(PortableAppDataDirectory) ? StoragePosition.ProgramFolder : StoragePosition.UserFolder);
        set
        {
            if (value is not null && value != PortableAppDataFolderPosition)
                _ = MoveAppDataAsync(value.Key == StoragePosition.ProgramFolder ? PortableAppDataDirectory : null);
        }
    }

    public Task ChangeAppDataFolderAsync(string path) => MoveAppDataAsync(path);

    [RelayCommand]
    private Task RestoreDefaultAppDataFolder() => MoveAppDataAsync(null);

    /// <summary>Moves the app data to <paramref name="folder"/> (null: the default folder) and uses it from then on.</summary>
    private async Task MoveAppDataAsync(string? folder)
    {
        var from = Env.AppDataDirectory;
        // A null folder means the default folder. The trailing separator is trimmed, so "…\Data\"
        // and "…\Data" compare equal and no move happens.
        var to = Path.TrimEndingDirectorySeparator(Path.GetFullPath(folder ?? Env.DefaultAppDataDirectory));
        if (from == to)
            return;
        IsMovingAppData = true;
        var progress = new Progress<string>(p => AppDataMoveProgress = p);
        try
        {
            // The pointer is null for the default folder, which makes MoveFiles delete the pointer
            // file instead of writing it.
            await Task.Run(() => MoveFiles(from, to, folder is null ? null : to, progress));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // Only IO and access failures are caught. The return skips the success log, but the
            // finally block still refreshes the bindings.
            services.GetRequiredService<Logger>().Write(nameof(SystemSettingViewModel), $"App data not moved from {from} to {to}: {ex.Message}");
            return;
        }
        finally
        {
            IsMovingAppData = false;
            OnPropertyChanged(nameof(PortableAppDataFolderPosition));
            OnPropertyChanged(nameof(IsIndependentAppDataDirectory));
            OnPropertyChanged(nameof(IsUsingCustomIndependentAppDataDirectory));
        }
        services.GetRequiredService<Logger>().Write(nameof(SystemSettingViewModel), $"App data moved from {from} to {to}");
    }

    private static void MoveFiles(string from, string to, string? pointer, IProgress<string> progress)
    {
        // The pointer file is never copied or deleted by the file loop, even when it lies inside
        // the source folder.
        var files = Directory.GetFiles(from, "*", SearchOption.AllDirectories).Where(f => f != Env.AppDataPointerFile).ToList();
        for (var i = 0; i < files.Count; i++)
        {
            var target = Path.Combine(to, Path.GetRelativePath(from, files[i]));
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(files[i], target, true);
            // The progress text counts copied files; the third of ten reports "3/10".
            progress.Report($"{i + 1}/{files.Count}");
        }
        // The pointer is changed only after every copy has succeeded. A failed copy therefore
        // leaves the old folder complete and still in use.
        if (pointer is null)
            File.Delete(Env.AppDataPointerFile);
        else
            File.WriteAllText(Env.AppDataPointerFile, pointer);
        files.ForEach(File.Delete);
        // Only emptied subfolders are removed, and the source folder itself stays. Walking the
        // list backwards lets a parent whose subfolders were just removed be removed too.
        foreach (var directory in Directory.GetDirectories(from, "*", SearchOption.AllDirectories).Reverse())
        {
            if (!Directory.EnumerateFileSystemEntries(directory).Any())
                Directory.Delete(directory);
        }
    }

    public static IEnumerable<LocaleString<string>> Languages { get; } =
    [
        new("", Strings.SystemLanguage),
        new("en-US", "English"),
    ];
    public string DisplayMemberPath => nameof(LocaleString<string>.ShownString);
    public LocaleString<string> Language
    {
        get => LocaleString<string>.Match(Languages, Config.Language);
        set
        {
            if (value is null)
                return;
            Set(c => c with { Language = value.Key });
            // Config already holds the new language here, so ChangingLangInfo shows the restart
            // notice whenever it differs from the start-up language.
            OnPropertyChanged(nameof(ChangingLangInfo));
        }
    }
    public string ChangingLangInfo => Config.Language == _startLanguage ? "" : Strings.LanguageChangesAfterRestart;

    public static IEnumerable<LocaleString<ThemeType>> Themes { get; } =
    [
        new(ThemeType.System, Strings.FollowSystem),
        new(ThemeType.Light, Strings.Light),
        new(ThemeType.Dark, Strings.Dark),
    ];
    public LocaleString<ThemeType> Theme
    {
        get => LocaleString<ThemeType>.Match(Themes, Config.Theme);
        set
        {
            // A null value from the view is ignored, keeping the stored theme.
            if (value is not null)
                Set(c => c with { Theme = value.Key });
        }
    }

    [RelayCommand]
    private void OpenAdvancedSettings() => services.GetRequiredService<IMainWindow>().NavigateToNextLevel(PageDefinition.AdvancedSetting, null);

    [RelayCommand]
    private Task ExportHistory() => services.GetRequiredService<IHistoryExportDialog>().ShowAsync();

    [RelayCommand]
    private Task ImportHistory() => services.GetRequiredService<IHistoryImportDialog>().ShowAsync();

    public double TempFileRemainDays { get => Config.TempFileRemainDays; set => Set(value, c => c with { TempFileRemainDays = value }); }
    public double LogRemainDays { get => Config.LogRemainDays; set => Set(value, c => c with { LogRemainDays = value }); }
    public bool DiagnoseMode { get => Config.DiagnoseMode; set => Set(c => c with { DiagnoseMode = value }); }
}

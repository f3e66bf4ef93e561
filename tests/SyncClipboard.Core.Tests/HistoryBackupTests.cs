/*
 * Tests history export and import end to end. SourceHistory fills a fresh HistoryManager with
 * three records. StartExport picks a folder through a stub dialog and runs the export. Import
 * loads the resulting archive or manifest into a second container that has its own empty history.
 */
using System.IO.Compression;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Abstract;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Utilities.History;
using SyncClipboard.Core.ViewModels;

namespace SyncClipboard.Core.Tests;

/// <summary>
/// Sharing the Env collection keeps xUnit from running these tests in parallel with the others that
/// use the shared app data folder.
/// </summary>
[Collection(nameof(Env))]
public class HistoryBackupTests
{
    /// <summary>
    /// Answers every folder request with the folder given at construction, whatever the title.
    /// </summary>
    private sealed class FolderPicker(string folder) : IMainWindowDialog
    {
        public Task<string?> PickFolderAsync(string title) => Task.FromResult<string?>(folder);
    }

    /// <summary>
    /// Each call gives a new, unique temporary folder.
    /// </summary>
    private static string NewFolder() => Directory.CreateTempSubdirectory().FullName;

    /// <summary>The program's container, with a history folder of its own and a folder picker that picks exportFolder.</summary>
    private static IServiceProvider Services(string exportFolder = "")
    {
        var services = new ServiceCollection();
        AppCore.ConfigureServices(services);
        // The GUID-named history folder gives each container its own history, even though they
        // share Env.AppDataDirectory. Registering it after ConfigureServices makes this instance
        // the one that is resolved.
        services.AddSingleton(new HistoryManager(Path.Combine(Env.AppDataDirectory, "history-" + Guid.NewGuid())));
        services.AddSingleton<IMainWindowDialog>(new FolderPicker(exportFolder));
        return services.BuildServiceProvider();
    }

    /// <summary>A history of a text, an image with its file, and a file record whose file is gone.</summary>
    private static IServiceProvider SourceHistory(string exportFolder)
    {
        var services = Services(exportFolder);
        var manager = services.GetRequiredService<HistoryManager>();
        // The image sits under FileFolder/i1, which is why the archive entry is expected as
        // files/i1/image.png.
        var image = Path.Combine(manager.FileFolder, "i1", "image.png");
        Directory.CreateDirectory(Path.GetDirectoryName(image)!);
        File.WriteAllBytes(image, [1, 2, 3]);
        manager.AddOrUpdate(new HistoryRecord { Hash = "t1", Type = HistoryType.Text, Text = "hello", Tags = ["work"] });
        manager.AddOrUpdate(new HistoryRecord { Hash = "i1", Type = HistoryType.Image, Title = "picture", FilePaths = [image] });
        // missing.txt is never created, so export must skip this record and report it.
        manager.AddOrUpdate(new HistoryRecord { Hash = "gone", Type = HistoryType.File, FilePaths = [Path.Combine(manager.FileFolder, "missing.txt")] });
        return services;
    }

    private static async Task<HistoryExportViewModel> StartExport(IServiceProvider services, Action<HistoryExportViewModel>? whileRunning = null)
    {
        var export = services.GetRequiredService<HistoryExportViewModel>();
        // The folder has to be picked before starting, so the archive lands in exportFolder.
        await export.ChangeDirectoryCommand.ExecuteAsync(null);
        whileRunning?.Invoke(export);
        await export.StartExportCommand.ExecuteAsync(null);
        return export;
    }

    private static async Task<HistoryImportViewModel> Import(IServiceProvider services, string path)
    {
        using var import = services.GetRequiredService<HistoryImportViewModel>();
        await import.InitializeAsync(path);
        // The status text becomes the assert message when initializing refuses the file.
        Assert.True(import.CanStartImport, import.StatusText);
        await import.StartImportCommand.ExecuteAsync(null);
        return import;
    }

    [Fact]
    public async Task ExportWritesTheRecordsAndTheirFilesIntoAnArchiveAndReportsTheSkippedOnes()
    {
        var folder = NewFolder();
        var export = await StartExport(SourceHistory(folder));

        Assert.True(export.IsCompleted);
        Assert.Equal(folder, Path.GetDirectoryName(export.ArchivePath));
        using (var zip = ZipFile.OpenRead(export.ArchivePath))
            Assert.Equal(["files/i1/image.png", HistoryArchive.ManifestName], zip.Entries.Select(e => e.FullName).Order());
        var report = File.ReadAllText(export.ReportPath);
        Assert.Contains(string.Format(Strings.HistoryReportWritten, 2) + $"{Environment.NewLine}  t1  Text  hello{Environment.NewLine}  i1  Image  picture", report);
        Assert.Contains(string.Format(Strings.HistoryReportSkipped, 1) + $"{Environment.NewLine}  gone  File  : {string.Format(Strings.HistoryReportFileMissing, "")}", report);
    }

    [Fact]
    public async Task ImportAddsTheRecordsWithTheirFilesAndSkipsThoseAlreadyPresentOrWithoutTheirFile()
    {
        var export = await StartExport(SourceHistory(NewFolder()));
        var extracted = NewFolder();
        ZipFile.ExtractToDirectory(export.ArchivePath, extracted);
        // Removing the extracted image makes the manifest import find i1's file missing.
        File.Delete(Path.Combine(extracted, "files", "i1", "image.png"));
        var target = Services();
        var manager = target.GetRequiredService<HistoryManager>();

        var fromManifest = await Import(target, Path.Combine(extracted, HistoryArchive.ManifestName));
        // t1 is added and i1 is skipped for its missing file, giving 1 added and 1 skipped.
        Assert.Equal(string.Format(Strings.HistoryImportDone, 1, 1), fromManifest.StatusText);
        Assert.Equal(["work"], manager.GetRecord("t1")!.Tags);
        Assert.Contains($"i1  Image  picture: {string.Format(Strings.HistoryReportFileMissing, "files/i1/image.png")}", File.ReadAllText(fromManifest.ReportPath));

        var fromArchive = await Import(target, export.ArchivePath);
        // Now i1 imports with its file and t1 is skipped as present. The file is copied into the
        // target's own FileFolder.
        Assert.Equal(string.Format(Strings.HistoryImportDone, 1, 1), fromArchive.StatusText);
        Assert.Equal([1, 2, 3], File.ReadAllBytes(manager.GetRecord("i1")!.FilePaths.Single()));
        Assert.StartsWith(manager.FileFolder, manager.GetRecord("i1")!.FilePaths.Single());

        var again = await Import(target, export.ArchivePath);
        // Both records are already present, giving 0 and 2. The gone record was never exported, so
        // the history keeps two records.
        Assert.Equal(string.Format(Strings.HistoryImportDone, 0, 2), again.StatusText);
        Assert.Contains($"t1  Text  hello: {Strings.HistoryReportAlreadyPresent}", File.ReadAllText(again.ReportPath));
        Assert.Equal(2, manager.GetRecords().Count);
    }

    [Fact]
    public async Task ExportCancelledWhileRunningLeavesNoArchive()
    {
        var folder = NewFolder();
        var export = await StartExport(SourceHistory(folder), export => export.PropertyChanged += (_, args) =>
        {
            // The export is cancelled from its own progress notification once ProgressValue
            // reaches 1, that is, while it is still running.
            if (args.PropertyName == nameof(HistoryExportViewModel.ProgressValue) && export.ProgressValue == 1)
                export.Cancel();
        });

        Assert.Equal(Strings.HistoryExportCancelled, export.StatusMessage);
        Assert.Empty(Directory.GetFileSystemEntries(folder));
        Assert.True(export.CanStart);
    }

    [Fact]
    public async Task DamagedArchiveFailsWithAMessage()
    {
        var folder = NewFolder();
        var notZip = Path.Combine(folder, "damaged.zip");
        File.WriteAllText(notZip, "not a zip");

        using var import = Services().GetRequiredService<HistoryImportViewModel>();
        await import.InitializeAsync(notZip);
        // A text file that is not a zip fails during InitializeAsync, before any import can start.
        Assert.StartsWith(string.Format(Strings.HistoryImportFailed, ""), import.StatusText);
        Assert.False(import.CanStartImport);
    }
}

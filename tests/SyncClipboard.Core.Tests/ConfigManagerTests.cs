using SyncClipboard.Core.Commons;

namespace SyncClipboard.Core.Tests;

public class ConfigManagerTests
{
    public record SampleConfig
    {
        public bool Enabled { get; init; } = true;
        public int Count { get; init; }
    }

    [Fact]
    public void SectionWrittenIsReadBackByANewManagerAndAFileThatIsNotJsonGivesDefaults()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.json");
        new ConfigManager(path).SetConfig(new SampleConfig { Enabled = false, Count = 3 });

        Assert.Equal(new SampleConfig { Enabled = false, Count = 3 }, new ConfigManager(path).GetConfig<SampleConfig>());

        File.WriteAllText(path, "not json");
        Assert.Equal(new SampleConfig(), new ConfigManager(path).GetConfig<SampleConfig>());
    }
}

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>A sync account: its type and the values of that type's properties.</summary>
public record AccountConfig
{
    public string AccountId { get; init; } = Guid.NewGuid().ToString();
    public string AccountType { get; init; } = "WebDAV";
    public Dictionary<string, string> Properties { get; init; } = [];
}

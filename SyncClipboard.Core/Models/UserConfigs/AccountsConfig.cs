namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>The sync accounts, the current one and whether it follows the Wi-Fi.</summary>
public record AccountsConfig
{
    public List<AccountConfig> Accounts { get; init; } = [];
    public string? CurrentAccountId { get; init; }
    public bool AutoSelectAccountEnabled { get; init; }
}

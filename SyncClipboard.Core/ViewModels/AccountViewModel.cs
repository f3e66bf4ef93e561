using SyncClipboard.Core.Models.UserConfigs;

namespace SyncClipboard.Core.ViewModels;

/// <summary>An account in the sync page's list.</summary>
public record AccountViewModel(string AccountId, string Alias)
{
    /// <summary>The account with its alias: the user name and the server's host.</summary>
    public static AccountViewModel From(AccountConfig account)
    {
        var address = account[AccountConfig.ServerAddress];
        var host = Uri.TryCreate(address, UriKind.Absolute, out var uri) ? uri.Host : address;
        var user = account[AccountConfig.UserName];
        return new(account.AccountId, user.Length == 0 ? host : $"{user}@{host}");
    }
}

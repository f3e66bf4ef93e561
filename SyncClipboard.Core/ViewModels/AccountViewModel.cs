namespace SyncClipboard.Core.ViewModels;

/// <summary>An account in the sync page's list.</summary>
public record AccountViewModel(string AccountId, string Alias);

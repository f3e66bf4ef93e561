using SyncClipboard.Core.I18n;

namespace SyncClipboard.Core.Models.UserConfigs;

/// <summary>A sync account: its type and the values of that type's properties.</summary>
public record AccountConfig
{
    public const string WebDav = "WebDAV";
    public const string ServerAddress = nameof(ServerAddress);
    public const string UserName = nameof(UserName);
    public const string Password = nameof(Password);
    public const string WifiNames = nameof(WifiNames);

    /// <summary>The properties of each account type, in the order the edit page shows them.</summary>
    public static IReadOnlyDictionary<string, IReadOnlyList<AccountProperty>> Types { get; } = new Dictionary<string, IReadOnlyList<AccountProperty>>
    {
        [WebDav] =
        [
            new(ServerAddress, typeof(string), Strings.ServerAddress, Placeholder: "https://example.com/dav", IsRequired: true, IsUrl: true),
            new(UserName, typeof(string), Strings.UserName),
            new(Password, typeof(string), Strings.Password, IsPassword: true),
            new(WifiNames, typeof(string), Strings.WifiNames, Strings.WifiNamesDescription),
        ],
    };

    public string AccountId { get; init; } = Guid.NewGuid().ToString();
    public string AccountType { get; init; } = WebDav;
    public Dictionary<string, string> Properties { get; init; } = [];

    public string this[string name] => Properties.GetValueOrDefault(name) ?? "";
}

/// <summary>A property of an account type: its key in <see cref="AccountConfig.Properties"/> and how the edit page shows it.</summary>
public record AccountProperty(string Name, Type Type, string DisplayName, string? Description = null, string? Placeholder = null,
    bool IsPassword = false, bool IsRequired = false, bool IsUrl = false);

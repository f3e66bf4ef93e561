/*
 * Lets the user edit one sync account and check it against the server before saving.
 * LoadProperties must run first: it keeps the account and builds one input per property of its
 * type, filled with the stored value. Confirm and TestConnection both go through Validate, which
 * reads those inputs and stops either action when one is refused. Confirm writes the edited copy
 * into AccountsConfig. TestConnection sends a single WebDAV PROPFIND and reports the outcome
 * through the IsTest* flags, sharing its cancellation source with CancelTest.
 */
using System.Net.Http.Headers;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.ViewModels;

public partial class AccountConfigEditViewModel(ConfigManager configManager, AppHttpClient httpClient, IMainWindow mainWindow) : ObservableObject
{
    /// <summary>
    /// Replaced by LoadProperties; Confirm copies it with the new values, so the account id and
    /// type stay as loaded.
    /// </summary>
    private AccountConfig _account = new();
    /// <summary>
    /// Set only while a test runs, so CancelTest does nothing between tests.
    /// </summary>
    private CancellationTokenSource? _testCancellation;

    [ObservableProperty]
    public partial bool HasError { get; set; }
    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }
    [ObservableProperty]
    public partial IEnumerable<PropertyInputViewModel> Properties { get; set; } = [];
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanCancelTest))]
    public partial bool IsTesting { get; set; }
    /// <summary>
    /// True until a test gives a result; a test the user stops leaves it true with both result
    /// flags false.
    /// </summary>
    [ObservableProperty]
    public partial bool IsTestPending { get; set; } = true;
    [ObservableProperty]
    public partial bool IsTestSuccess { get; set; }
    [ObservableProperty]
    public partial bool IsTestFailed { get; set; }
    public bool CanCancelTest => IsTesting;

    public void LoadProperties(AccountConfig accountConfig)
    {
        _account = accountConfig;
        // Clears the previous account's errors and test result so they don't show on the newly
        // loaded one.
        HasError = IsTestSuccess = IsTestFailed = false;
        ErrorMessage = null;
        IsTestPending = true;
        // The input list comes from the property set of the account's type, so switching types
        // changes which inputs appear.
        Properties = AccountConfig.Types[accountConfig.AccountType]
            .Select(property => new PropertyInputViewModel(property, accountConfig[property.Name]))
            .ToList();
    }

    /// <summary>The entered values, or null (with the reasons shown) when one is refused.</summary>
    private Dictionary<string, string>? Validate()
    {
        // Every input is validated, not just the first refused one, so all reasons appear
        // together, one per line as "DisplayName: message".
        var refused = Properties.Where(property => !property.Validate()).ToList();
        HasError = refused.Count > 0;
        ErrorMessage = string.Join(Environment.NewLine, refused.Select(property => $"{property.DisplayName}: {property.ErrorMessage}"));
        return HasError ? null : Properties.ToDictionary(property => property.Property.Name, property => property.Text);
    }

    [RelayCommand]
    private void Confirm()
    {
        // Nothing is saved when any input is refused.
        if (Validate() is not { } values)
            return;
        // A copy of the loaded account with the entered values; the loaded record itself is left
        // as it was.
        var account = _account with { Properties = values };
        // An account with the same id is replaced where it stands in the list; a new id is
        // appended. Either way it becomes the current account.
        configManager.Update<AccountsConfig>(config => config with
        {
            Accounts = config.Accounts.Any(a => a.AccountId == account.AccountId)
                ? config.Accounts.Select(a => a.AccountId == account.AccountId ? account : a).ToList()
                : [.. config.Accounts, account],
            CurrentAccountId = account.AccountId,
        });
        mainWindow.NavigateToLastLevel();
    }

    /// <summary>Asks the server for the address with a WebDAV PROPFIND, with the entered values.</summary>
    [RelayCommand]
    private async Task TestConnection()
    {
        if (Validate() is not { } values)
            return;
        // Read on every test, so a changed timeout takes effect without reloading the page; for
        // example, 10 gives a 10-second limit.
        var timeoutSec = configManager.GetConfig<SyncConfig>().TimeoutSec;
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSec));
        // The linked source is the one CancelTest cancels, which leaves
        // timeout.IsCancellationRequested false; the filters below tell a user stop from a timeout
        // by that flag.
        using var cancellation = CancellationTokenSource.CreateLinkedTokenSource(timeout.Token);
        _testCancellation = cancellation;
        // Setting IsTestPending again clears a result shown by an earlier test.
        IsTesting = IsTestPending = true;
        IsTestSuccess = IsTestFailed = false;
        try
        {
            using var request = new HttpRequestMessage(new HttpMethod("PROPFIND"), values[AccountConfig.ServerAddress]);
            request.Headers.Add("Depth", "0");
            // Basic credentials are base64 of "user:password" in UTF-8; for user "u" and password
            // "p", "u:p" becomes "dTpw".
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes($"{values[AccountConfig.UserName]}:{values[AccountConfig.Password]}")));
            using var response = await httpClient.Client.SendAsync(request, cancellation.Token);
            // A non-success status throws HttpRequestException, so it is reported as a failure
            // like a network error.
            response.EnsureSuccessStatusCode();
            IsTestSuccess = true;
            IsTestPending = false;
        }
        catch (OperationCanceledException) when (!timeout.IsCancellationRequested)
        {
            // Stopped by the user: no result.
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException)
        {
            // A timeout reaches this branch as OperationCanceledException and is reported with the
            // configured seconds instead of the exception text.
            IsTestFailed = true;
            IsTestPending = false;
            HasError = true;
            ErrorMessage = ex is OperationCanceledException ? string.Format(Strings.ConnectionTestTimedOut, timeoutSec) : ex.Message;
        }
        finally
        {
            // Cleared before the using blocks dispose the sources, so CancelTest never reaches a
            // disposed source.
            _testCancellation = null;
            IsTesting = false;
        }
    }

    /// <summary>
    /// Does nothing when no test is running.
    /// </summary>
    [RelayCommand]
    private void CancelTest() => _testCancellation?.Cancel();
}

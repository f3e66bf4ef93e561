/*
 * Drives the sync settings page through its view model and commands, and checks the effect in the
 * stored configuration. OpenSyncPage first writes a given accounts configuration, so each test
 * starts from known accounts. Enter runs a command that opens the account edit page, then fills
 * its inputs in their listed order. The connection test runs against a small HTTP responder on a
 * loopback socket. The automatic switch test sets the PATH and IWGETID_FILE environment variables,
 * so the Wi-Fi name can be changed by rewriting a file.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using SyncClipboard.Core.Commons;
using SyncClipboard.Core.I18n;
using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.ViewModels;
using SyncClipboard.Desktop.Views;

namespace SyncClipboard.Desktop.Tests;

/// <summary>The sync page's accounts, their edit page, the connection test and the automatic account switch.</summary>
public class SyncAccountTests
{
    private static IServiceProvider Services => App.Current.Services;
    private static ConfigManager Config => Services.GetRequiredService<ConfigManager>();

    private static SyncSettingViewModel OpenSyncPage(AccountsConfig accounts)
    {
        Config.SetConfig(accounts);
        App.Current.MainWindow.Show();
        App.Current.MainWindow.NavigateTo(PageDefinition.SyncSetting);
        return Services.GetRequiredService<SyncSettingViewModel>();
    }

    /// <summary>Opens the edit page with the command and types the values of its inputs in order.</summary>
    private static AccountConfigEditViewModel Enter(System.Windows.Input.ICommand open, params string[] values)
    {
        open.Execute(null);
        Dispatcher.UIThread.RunJobs();
        var page = Assert.IsType<AccountConfigEditPage>(TestUi.Page);
        // Zip stops at the shorter sequence, so passing fewer values than there are inputs leaves
        // the later inputs as they were.
        foreach (var (input, value) in page.ViewModel.Properties.Zip(values))
            input.Value = value;
        return page.ViewModel;
    }

    [AvaloniaFact]
    public void AddedAccountsAreListedAndKeptAfterARestart()
    {
        var viewModel = OpenSyncPage(new AccountsConfig());
        Enter(viewModel.AddAccountCommand, "https://one.example/dav", "alice", "pw").ConfirmCommand.Execute(null);
        Enter(viewModel.AddAccountCommand, "http://two.example:8080/", "bob", "pw", "Home").ConfirmCommand.Execute(null);

        Assert.IsType<SyncSettingPage>(TestUi.Page);
        string[] aliases = ["alice@one.example", "bob@two.example"];
        Assert.Equal(aliases, viewModel.SyncAccounts.Select(account => account.Alias));
        Assert.Equal("bob@two.example", viewModel.CurrentAccount?.Alias);
        // A new ConfigManager and a new view model must read back the same accounts and the same
        // current account, so both were written to the stored configuration.
        var restarted = new SyncSettingViewModel(new ConfigManager(), Services);
        Assert.Equal(aliases, restarted.SyncAccounts.Select(account => account.Alias));
        Assert.Equal(viewModel.CurrentAccount, restarted.CurrentAccount);
    }

    [AvaloniaFact]
    public void EditingRefusesABadAddressAndChangesTheAliasAndRemovingTakesTheAccountOff()
    {
        var viewModel = OpenSyncPage(new AccountsConfig());
        Enter(viewModel.AddAccountCommand, "https://one.example/dav", "alice", "pw").ConfirmCommand.Execute(null);

        // An empty address is refused as a missing required field.
        var edit = Enter(viewModel.EditAccountConfigCommand, "");
        edit.ConfirmCommand.Execute(null);
        Assert.True(edit.HasError);
        Assert.Equal(Strings.RequiredField, edit.Properties.First().ErrorMessage);
        // An address with no scheme passes the required check but fails as an invalid URL. The
        // page stays open and the stored address stays as it was.
        edit.Properties.First().Value = "one.example/dav";
        edit.ConfirmCommand.Execute(null);
        Assert.Equal(Strings.InvalidUrl, edit.Properties.First().ErrorMessage);
        Assert.IsType<AccountConfigEditPage>(TestUi.Page);
        Assert.Equal("https://one.example/dav", Config.GetConfig<AccountsConfig>().Accounts.Single()[AccountConfig.ServerAddress]);

        // Only the address and the user are typed here. The password input is left as loaded,
        // which is why the stored password is still "pw".
        Enter(viewModel.EditAccountConfigCommand, "https://three.example/dav", "carol").ConfirmCommand.Execute(null);
        Assert.Equal("carol@three.example", Assert.Single(viewModel.SyncAccounts).Alias);
        Assert.Equal("pw", Config.GetConfig<AccountsConfig>().Accounts.Single()[AccountConfig.Password]);

        viewModel.RemoveAccountCommand.Execute(null);
        Assert.False(viewModel.HasAccount);
        Assert.Empty(Config.GetConfig<AccountsConfig>().Accounts);
    }

    [AvaloniaFact]
    public async Task ConnectionTestAsksTheServerAndCanBeCancelled()
    {
        // A WebDAV server that answers PROPFIND with 207 for alice:secret and 401 otherwise, and never answers on /silent/.
        using var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // Port 0 makes the system pick a free port, and the address is built from the port the
        // listener actually got.
        var address = $"http://{IPAddress.Loopback}:{((IPEndPoint)server.LocalEndpoint).Port}/";
        var serving = Serve(server);

        var viewModel = OpenSyncPage(new AccountsConfig());
        var edit = Enter(viewModel.AddAccountCommand, address + "dav/", "alice", "secret");
        await edit.TestConnectionCommand.ExecuteAsync(null);
        Assert.True(edit.IsTestSuccess);

        // The third input is the password, following the order in which Enter typed address, user
        // and password.
        edit.Properties.ElementAt(2).Value = "wrong";
        await edit.TestConnectionCommand.ExecuteAsync(null);
        Assert.True(edit.IsTestFailed);
        Assert.Contains("401", edit.ErrorMessage);

        // A fresh edit page starts with no error and a test still pending. Only the address is
        // typed, on a path to which the responder never replies.
        edit = Enter(viewModel.AddAccountCommand, address + "silent/");
        Assert.False(edit.HasError || edit.IsTestFailed);
        Assert.True(edit.IsTestPending);
        var testing = edit.TestConnectionCommand.ExecuteAsync(null);
        await TestUi.Until(() => edit.CanCancelTest);
        edit.CancelTestCommand.Execute(null);
        // The timeout keeps the test from hanging if cancelling does not end the connection test.
        await testing.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.False(edit.IsTesting || edit.IsTestSuccess || edit.IsTestFailed);
        server.Stop();
        await serving;
    }

    private static async Task Serve(TcpListener server)
    {
        // Exact text of the header a client sends for alice:secret under Basic authentication. The
        // responder compares whole header lines with it.
        var expected = "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("alice:secret"));
        try
        {
            // Each connection is answered without being awaited, so a silent request never holds
            // up the next one. Stopping the listener makes AcceptTcpClientAsync throw, and the
            // filter below swallows that error so the loop ends quietly.
            while (true)
                _ = Answer(await server.AcceptTcpClientAsync(), expected);
        }
        catch (Exception ex) when (ex is SocketException or ObjectDisposedException or InvalidOperationException) { }
    }

    private static async Task Answer(TcpClient client, string expected)
    {
        using var reader = new StreamReader(client.GetStream());
        var lines = new List<string>();
        for (var line = await reader.ReadLineAsync(); !string.IsNullOrEmpty(line); line = await reader.ReadLineAsync())
            lines.Add(line);
        // Requests with no request line, and PROPFIND requests for /silent/, return without any
        // reply being written.
        if (lines.FirstOrDefault()?.StartsWith("PROPFIND /silent/") != false)
            return;
        // The status is 207 only for a PROPFIND that has an exact "Depth: 0" line and the expected
        // Authorization line. Any other request gets 401.
        var status = lines[0].StartsWith("PROPFIND ") && lines.Contains("Depth: 0") && lines.Contains(expected) ? "207 Multi-Status" : "401 Unauthorized";
        await client.GetStream().WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
        client.Dispose();
    }

    [AvaloniaFact]
    public async Task AutomaticSwitchMakesCurrentTheAccountListingTheWifiName()
    {
        // The stand-in iwgetid from stubs/ tells the Wi-Fi name held in a file.
        var stubs = Path.Combine(AppContext.BaseDirectory, "../../../../../stubs");
        var wifiFile = Path.GetTempFileName();
        // The search path is extended with a colon separator, so the stubs directory is searched
        // before the rest of the path.
        Environment.SetEnvironmentVariable("PATH", $"{Path.GetFullPath(stubs)}:{Environment.GetEnvironmentVariable("PATH")}");
        Environment.SetEnvironmentVariable("IWGETID_FILE", wifiFile);
        File.WriteAllText(wifiFile, "Office\n");
        // The Wi-Fi names are a comma-separated list, so "Office" matches the home account even
        // though the cafe account is current at the start.
        AccountConfig home = new() { Properties = { [AccountConfig.ServerAddress] = "https://home.example/", [AccountConfig.WifiNames] = "Home, Office" } };
        AccountConfig cafe = new() { Properties = { [AccountConfig.ServerAddress] = "https://cafe.example/", [AccountConfig.WifiNames] = "Cafe" } };
        var viewModel = OpenSyncPage(new AccountsConfig { Accounts = [home, cafe], CurrentAccountId = cafe.AccountId });
        var status = Services.GetRequiredService<ServiceStatusViewModel>().GetStatus(Strings.AutoSwitchAccount);

        viewModel.AutoSelectAccountEnabled = true;
        // Turning the switch on makes the home account current and starts the automatic-switch
        // service status.
        await TestUi.Until(() => viewModel.CurrentAccount?.AccountId == home.AccountId);
        Assert.True(status.IsRunning);
        await TestUi.Until(() => viewModel.NetworkSwitchSSIDString.Contains("home.example"));

        // Changing the Wi-Fi name in the file makes the running switch move back to the cafe
        // account.
        File.WriteAllText(wifiFile, "Cafe\n");
        await TestUi.Until(() => viewModel.CurrentAccount?.AccountId == cafe.AccountId);
        viewModel.AutoSelectAccountEnabled = false;
        Assert.False(status.IsRunning);
    }

    [AvaloniaFact]
    public async Task NetworkStatusPageListsTheConnectionsWithTheirAddresses()
    {
        OpenSyncPage(new AccountsConfig()).NetworkSwitchInfoCommand.Execute(null);
        var page = Assert.IsType<CurrentNetworkStatusPage>(TestUi.Page);
        var viewModel = Assert.IsType<CurrentNetworkStatusViewModel>(page.DataContext);

        // The page is laid out in its own time, which may come after the connections have been read.
        await TestUi.Until(() => viewModel.RawNetworkConnectionsAvailable && page.GetVisualDescendants().OfType<TextBlock>().Any(text => text.Text == Strings.NoNetworkConnections));
        // The check relies on the loopback connection being named "lo" and having the loopback
        // IPv4 address with a /8 prefix.
        var loopback = viewModel.NetworkConnections.Single(connection => connection.Name == "lo");
        Assert.Contains(loopback.Ipv4Addresses, address => address.Text == $"{IPAddress.Loopback}/8");
        Assert.NotEmpty(viewModel.CheckTime);
        var noConnections = page.GetVisualDescendants().OfType<TextBlock>().Single(text => text.Text == Strings.NoNetworkConnections);
        Assert.False(noConnections.IsVisible);
    }
}

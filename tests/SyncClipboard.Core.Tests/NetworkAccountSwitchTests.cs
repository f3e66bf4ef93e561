using SyncClipboard.Core.Models.UserConfigs;
using SyncClipboard.Core.Utilities;

namespace SyncClipboard.Core.Tests;

public class NetworkAccountSwitchTests
{
    private static AccountConfig Account(string wifiNames) => new() { Properties = { [AccountConfig.WifiNames] = wifiNames } };

    [Fact]
    public void TheFirstAccountListingTheWifiNameIsChosen()
    {
        AccountConfig none = new(), home = Account(" Home , Office"), alsoHome = Account("Home"), cafe = Account("Cafe");
        AccountConfig[] accounts = [none, home, alsoHome, cafe];

        Assert.Same(home, NetworkAccountSwitchService.FindAccount(accounts, "Home"));
        Assert.Same(home, NetworkAccountSwitchService.FindAccount(accounts, "Office"));
        Assert.Same(cafe, NetworkAccountSwitchService.FindAccount(accounts, "Cafe"));
        Assert.Null(NetworkAccountSwitchService.FindAccount(accounts, "Ho"));
        Assert.Null(NetworkAccountSwitchService.FindAccount(accounts, "Airport"));
        Assert.Null(NetworkAccountSwitchService.FindAccount(accounts, null));
    }
}

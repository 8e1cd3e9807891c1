using CommunityToolkit.Maui.Alerts;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using EvdeVik.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Xunit;

namespace EvdeVik.Tests;

// The session jobs from the app's start against the replacement server in process.
public class SessionTests
{
    // The app's own message texts (its resource properties are internal).
    private static string AppText(string name) => AppResources.ResourceManager.GetString(name, AppResources.Culture);

    // User name and password on the login page → tokens kept → session user → rights → the main tabs.
    [Fact]
    public async Task Login_WithUserNameAndPassword_OpensTheMainTabs()
    {
        await using var app = await AppWithServer.StartAsync();

        await app.LoginAsync(AppWithServer.User, AppWithServer.Password);

        Assert.Equal(AppWithServer.User, app.Get<ISessionService>().CurrentUser.UserName);
        var settings = app.Get<ISettingsService>();
        Assert.Contains(settings.AuthAccessToken, await SecureStorage.GetAsync(settings.ClientId));
        var tabs = app.Tabs.TabbedPages.Select(page => page.BindingContext.GetType()).ToList();
        Assert.Subset(new HashSet<Type> { typeof(MapViewModel), typeof(TripsViewModel), typeof(AdministrationsViewModel), typeof(VehicleInspectionViewModel), typeof(MoreNavigationViewModel) }, tabs.ToHashSet());
        Assert.Contains(typeof(VehicleInspectionViewModel), tabs);
        Assert.Equal(typeof(MoreNavigationViewModel), tabs.Last());
    }

    [Fact]
    public async Task Login_WithAWrongPassword_ShowsLoginFailedAndStaysOnTheLoginPage()
    {
        await using var app = await AppWithServer.StartAsync();
        var shownBefore = Snackbar.LastShown;

        var login = await app.EnterCredentials(AppWithServer.User, "wrong");
        await AppWithServer.OnMain(() => login.LoginCommand.ExecuteAsync());

        Assert.NotSame(shownBefore, Snackbar.LastShown);
        Assert.Equal(AppText("LoginFailed"), Snackbar.LastShown.Text);
        Assert.IsType<LoginPage>(app.CurrentPage);
        Assert.Null(app.Get<ISessionService>().CurrentUser);
    }

    // The server asks bram.jansen for his code; the code typed (pasted) into the six digit entries is posted with the credentials.
    [Fact]
    public async Task Login_WithAOneTimeCode_AsksForTheCodeAndLogsInWithIt()
    {
        await using var app = await AppWithServer.StartAsync();
        var login = await app.EnterCredentials(AppWithServer.CodeUser, AppWithServer.CodeUserPassword);

        await AppWithServer.OnMain(() => login.LoginCommand.ExecuteAsync());
        Assert.True(login.IsOtpDialogVisible);
        Assert.Null(app.Tabs);
        string codeAtTheSixthDigit = null; // what the login task that the sixth digit starts reads
        login.PropertyChanged += (_, e) => codeAtTheSixthDigit ??= e.PropertyName == nameof(login.SixthDigit) ? $"{login.FirstDigit}{login.SecondDigit}{login.ThirdDigit}{login.FourthDigit}{login.FifthDigit}{login.SixthDigit}" : null;

        await AppWithServer.OnMain(() => ((LoginPage)app.CurrentPage).FindByName<Entry>("FirstEntry").Text = AppWithServer.CodeUserCode);
        Assert.Equal(AppWithServer.CodeUserCode, codeAtTheSixthDigit);

        await AppWithServer.Until(() => app.Tabs != null, what: () => $"the main tabs (code {login.FirstDigit}|{login.SecondDigit}|{login.ThirdDigit}|{login.FourthDigit}|{login.FifthDigit}|{login.SixthDigit}, dialog {login.IsOtpDialogVisible}, resetting {login.ResettingEntries}, snackbar {Snackbar.LastShown?.Text}, user {app.Get<ISessionService>().CurrentUser?.UserName})");
        Assert.Equal(AppWithServer.CodeUser, app.Get<ISessionService>().CurrentUser.UserName);
    }

    [Fact]
    public async Task Login_WithAWrongOneTimeCode_ShowsTheInvalidCodeMessage()
    {
        await using var app = await AppWithServer.StartAsync();
        var login = await app.EnterCredentials(AppWithServer.CodeUser, AppWithServer.CodeUserPassword);
        await AppWithServer.OnMain(() => login.LoginCommand.ExecuteAsync());
        var page = (LoginPage)app.CurrentPage;
        var shownBefore = Snackbar.LastShown;

        await AppWithServer.OnMain(() => page.FindByName<Entry>("FirstEntry").Text = "135790");

        await AppWithServer.Until(() => Snackbar.LastShown != shownBefore, what: () => "a snackbar");
        Assert.Equal(AppText("TotpCodeInvalid"), Snackbar.LastShown.Text);
        Assert.Same(page, app.CurrentPage);
        Assert.True(login.IsOtpDialogVisible);
        Assert.True(string.IsNullOrEmpty(login.SixthDigit));
        Assert.Null(app.Get<ISessionService>().CurrentUser);
    }

    // App's start-up task finds the saved token, gets the session user and opens the main tabs; no login page is made.
    [Fact]
    public async Task Start_WithASavedToken_SkipsTheLoginPage()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();

        app.Restart();

        await app.WaitForMainTabs();
        Assert.Null(app.Get<INavigationService>().GetNavigationContainer(NavigationContainer.Login));
        Assert.Equal(AppWithServer.User, app.Get<ISessionService>().CurrentUser.UserName);
    }

    // A call with an expired access token gets a 401: the app refreshes the tokens through session/token and retries the call.
    [Fact]
    public async Task ExpiredAccessToken_IsRefreshedAndTheCallRetried()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var settings = app.Get<ISettingsService>();
        var expired = settings.AuthAccessToken;
        app.Server.Tokens.ExpireAccessTokens();

        var user = await app.Get<ISessionService>().GetSessionUser();

        Assert.Equal(AppWithServer.User, user?.UserName);
        Assert.NotEqual(expired, settings.AuthAccessToken);
        Assert.DoesNotContain(expired, await SecureStorage.GetAsync(settings.ClientId)); // the app's other calls may refresh at once, each storing its own pair
    }

    // Settings' log-out command: session ended, login page shown, saved token gone, so the next start shows the login page.
    [Fact]
    public async Task Logout_FromSettings_ShowsTheLoginPageAndForgetsTheSession()
    {
        await using var app = await AppWithServer.StartLoggedInAsync();
        var settings = app.Get<ISettingsService>();

        await AppWithServer.OnMain(() => app.Get<SettingsViewModel>().LogoutCommand.Execute(null));

        await app.Host.WaitForPage<LoginPage>();
        Assert.Null(app.Get<ISessionService>().CurrentUser);
        Assert.Null(await SecureStorage.GetAsync(settings.ClientId));

        app.Restart();
        await app.Host.WaitForPage<LoginPage>();
    }

    // A failed rights call (here: no session yet, 401) denies the view instead of leaving no rights list, and is not kept:
    // the login that follows fetches the rights and builds the tabs they open.
    [Fact]
    public async Task Rights_WhenTheRightsCallFails_AreDeniedAndFetchedAgainLater()
    {
        await using var app = await AppWithServer.StartAsync();
        var authorization = app.Get<IAuthorizationService>();

        Assert.False(await authorization.AuthorizeView(AuthorizationViewRight.VehicleInspection));

        await app.LoginAsync();
        Assert.True(await authorization.AuthorizeView(AuthorizationViewRight.VehicleInspection));
        Assert.NotNull(app.Tab<VehicleInspectionViewModel>());
    }
}

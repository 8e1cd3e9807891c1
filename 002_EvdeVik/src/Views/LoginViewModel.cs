/*
 * Runs the login screen's sign-in flows: username and password, a six-digit one-time code when the
 * server asks for one, Microsoft identity sign-in, opening the password-recovery page and opening
 * settings. A credential login asks the session service for a result and branches on it. A
 * TokenRequired result sets IsOtpDialogVisible, which raises TotpDialogIsShown so the view can
 * show the code dialog. The view fills FirstDigit through SixthDigit, and setting SixthDigit
 * starts a second login with the joined code on a background task, then clears the digits on the
 * main thread and raises LoginWithTotpTokenResult. IsBusy, Username and Password together decide
 * whether LoginCommand can run, and each of their change hooks asks the command to re-check.
 */
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto.Session;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using Microsoft.Datasync.Client;
using System.Globalization;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Networking;
using Application = Microsoft.Maui.Controls.Application;
using Browser = Microsoft.Maui.ApplicationModel.Browser;
using MainThread = Microsoft.Maui.ApplicationModel.MainThread;
using Task = System.Threading.Tasks.Task;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

namespace EvdeVik.Views;

public partial class LoginViewModel : BaseViewModel
{
    private readonly ISessionService _sessionService;
    private readonly IDialogService _dialogService;
    private readonly ISettingsService _settingsService;
    private readonly IAuthorizationService _authService;
    private readonly IUserPreferences _userPreferences;
    private readonly INavigationService _navigationService;
    private readonly ILogger<LoginViewModel> _loggingService;

    public LoginViewModel(ISessionService sessionService,
                          IDialogService dialogService,
                          ISettingsService settingsService,
                          IAuthorizationService authService,
                          IUserPreferences userPreferences,
                          INavigationService navigationService,
                          ILogger<LoginViewModel> loggingService)
    {
        _sessionService = sessionService;
        _dialogService = dialogService;
        _settingsService = settingsService;
        _authService = authService;
        _userPreferences = userPreferences;
        _navigationService = navigationService;
        _loggingService = loggingService;
    }

    /// <summary>
    /// Fills Username from saved settings on the main thread before the network check. The offline
    /// snackbar is posted without being awaited, so initialization returns without waiting for it.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            Username = _settingsService.Username;
        });

        if (Connectivity.NetworkAccess != NetworkAccess.Internet)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await _dialogService.ShowSnackbar(AppResources.NoInternetMessage);
            });
        }
    }

    #region Command: LoginWithCredentialsCommand
    private AsyncCommand _loginCommand;

    /// <summary>
    /// Created once on first access. Its CanExecute result is refreshed only when
    /// RaiseCanExecuteChanged is called from the Username, Password and IsBusy change hooks.
    /// </summary>
    public AsyncCommand LoginCommand =>
        _loginCommand ??= new AsyncCommand(ExecuteLoginCommand, CanExecuteLoginCommand);

    /// <summary>
    /// Needs a non-empty Username and Password and no work in progress. For example, Username "a"
    /// with an empty Password gives false.
    /// </summary>
    private bool CanExecuteLoginCommand(object arg)
    {
        return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password) && !IsBusy;
    }

    private async Task ExecuteLoginCommand()
    {
        IsBusy = true;
        // Clears any success flag left over from an earlier code attempt before a new login
        // starts.
        TotpLoginSuccessful = false;

        if (Connectivity.NetworkAccess != NetworkAccess.Internet)
        {
            await _dialogService.ShowSnackbar(AppResources.NoInternetMessage);
        }
        else
        {
            _loggingService.LogInformation($"[LOGIN] User trying to log in with credentials...");
            _loggingService.LogInformation($"Base API URL: {_settingsService.BaseApiUrl}");

            // No code is sent here, so an account that needs one comes back as TokenRequired.
            var loginResult = await _sessionService.LoginWithCredentials(Username, Password);

            switch (loginResult)
            {
                case LoginResultType.Success:
                    // The rights cache refresh is not awaited, so navigation to the main tabs does
                    // not wait for it.
                    Task.Run(async () => await _authService.UpdateGlobalRightsCache()).SafeFireAndForget();
                    await _navigationService.SwitchSelectedRootContainer(NavigationContainer.MainTabs, true, false);
                    // The password is cleared only after a successful login. Other branches keep
                    // it, and the code login reuses it.
                    Password = string.Empty;
                    break;

                case LoginResultType.TokenRequired:
                    // Only opens the code dialog. The login is retried once all six digits are
                    // filled.
                    IsOtpDialogVisible = true;
                    break;

                case LoginResultType.NewPasswordRequired:
                    if (await _dialogService.ShowOkCancelDialog(AppResources.LoginFailed,
                            AppResources.NewPasswordRequired,
                            AppResources.OK, AppResources.Cancel))
                    {
                        // Opens the recovery page with the username and the two-letter UI
                        // language, such as "en", as query values.
                        await Browser.OpenAsync($"https://app.login-portal.example/loginLost?UserName={Username}&language={CultureInfo.CurrentUICulture.TwoLetterISOLanguageName}");
                    }

                    break;

                case LoginResultType.MFAMustBeConfigured:
                    if (await _dialogService.ShowOkCancelDialog(AppResources.LoginFailed,
                            AppResources.MFAMustBeConfigured,
                            AppResources.OK, AppResources.Cancel))
                    {
                        await Browser.OpenAsync($"https://app.login-portal.example/loginLost?UserName={Username}&language={CultureInfo.CurrentUICulture.TwoLetterISOLanguageName}");
                    }

                    break;
                case LoginResultType.MicrosoftAuthenticationRequired:
                    await _dialogService.ShowSnackbar(AppResources.LoginWithMicrosoft);
                    break;
                default:
                    await _dialogService.ShowSnackbar(AppResources.LoginFailed);
                    break;
            }
        }

        // Reached on every path that does not throw. It re-enables LoginCommand through
        // OnIsBusyChanged.
        IsBusy = false;
    }
    #endregion

    #region Command: LoginWithTotpTokenCommand

    private bool _isOtpDialogVisible { get; set; }

    /// <summary>
    /// Equal values are ignored, so TotpDialogIsShown fires only on a real change, before
    /// PropertyChanged.
    /// </summary>
    public bool IsOtpDialogVisible
    {
        get => _isOtpDialogVisible;
        set
        {
            if (_isOtpDialogVisible == value) return;

            _isOtpDialogVisible = value;
            OnIsOtpDialogVisibleChanged();
            RaisePropertyChanged();
        }
    }

    public void OnIsOtpDialogVisibleChanged()
    {
        TotpDialogIsShown?.Invoke(this, IsOtpDialogVisible);
    }

    /// <summary>
    /// LoginWithTotpTokenResult is raised on the main thread, true only when the code login
    /// succeeded. TotpDialogIsShown carries the new dialog visibility.
    /// </summary>
    public EventHandler<bool>? LoginWithTotpTokenResult;
    public EventHandler<bool>? TotpDialogIsShown;

    /// <summary>
    /// True only while the digit fields are being cleared in bulk, so the view can tell cleared
    /// fields apart from user input.
    /// </summary>
    private bool _resettingEntries;

    public bool ResettingEntries
    {
        get => _resettingEntries;
        set
        {
            if (_resettingEntries == value) return;

            _resettingEntries = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Each digit property holds one entry of the six-digit code, and its setter ignores values
    /// equal to the current one.
    /// </summary>
    private string _firstDigit;

    public string FirstDigit
    {
        get => _firstDigit;
        set
        {
            if (string.Equals(_firstDigit, value, StringComparison.Ordinal)) return;

            _firstDigit = value;
            RaisePropertyChanged();
        }
    }

    private string _secondDigit;

    public string SecondDigit
    {
        get => _secondDigit;
        set
        {
            if (string.Equals(_secondDigit, value, StringComparison.Ordinal)) return;

            _secondDigit = value;
            RaisePropertyChanged();
        }
    }

    private string _thirdDigit;

    public string ThirdDigit
    {
        get => _thirdDigit;
        set
        {
            if (string.Equals(_thirdDigit, value, StringComparison.Ordinal)) return;

            _thirdDigit = value;
            RaisePropertyChanged();
        }
    }

    private string _fourthDigit;

    public string FourthDigit
    {
        get => _fourthDigit;
        set
        {
            if (string.Equals(_fourthDigit, value, StringComparison.Ordinal)) return;

            _fourthDigit = value;
            RaisePropertyChanged();
        }
    }

    private string _fifthDigit;

    public string FifthDigit
    {
        get => _fifthDigit;
        set
        {
            if (string.Equals(_fifthDigit, value, StringComparison.Ordinal)) return;

            _fifthDigit = value;
            RaisePropertyChanged();
        }
    }

    private string _sixthDigit;

    public string SixthDigit
    {
        get => _sixthDigit;
        set
        {
            if (string.Equals(_sixthDigit, value, StringComparison.Ordinal)) return;

            _sixthDigit = value;
            // Only this setter starts a login attempt. If the digits are entered out of order,
            // nothing happens until SixthDigit itself changes with the other five already set.
            OnSixthDigitChanged();
            RaisePropertyChanged();
        }
    }

    public void OnSixthDigitChanged()
    {
        // All six must be non-empty. Entries "1" through "6" give the code "123456".
        if (!string.IsNullOrEmpty(FirstDigit) &&
            !string.IsNullOrEmpty(SecondDigit) &&
            !string.IsNullOrEmpty(ThirdDigit) &&
            !string.IsNullOrEmpty(FourthDigit) &&
            !string.IsNullOrEmpty(FifthDigit) &&
            !string.IsNullOrEmpty(SixthDigit))
        {
            _loggingService.LogInformation($"[LOGIN] User trying to log in with credentials and TOTP token...");
            _loggingService.LogInformation($"Base API URL: {_settingsService.BaseApiUrl}");
            
            // Runs in the background so the setter returns at once. Property and UI changes that
            // must be on the main thread are posted back below.
            _ = Task.Run(async () =>
            {
                var loginResult = await _sessionService.LoginWithCredentials(Username, Password, $"{FirstDigit}{SecondDigit}{ThirdDigit}{FourthDigit}{FifthDigit}{SixthDigit}");

                if (loginResult == LoginResultType.Success)
                {
                    Task.Run(async () => await _authService.UpdateGlobalRightsCache()).SafeFireAndForget();
                    // The success flag plus a 500 ms pause give the view time to show a success
                    // state before navigation.
                    TotpLoginSuccessful = true;
                    await Task.Delay(500);
                    await _navigationService.SwitchSelectedRootContainer(NavigationContainer.MainTabs, true, false);
                }

                // A short pause before the fields are cleared, after success or failure.
                await Task.Delay(200);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    ResettingEntries = true;
                    // SixthDigit is cleared first. Its change hook then sees an empty sixth digit
                    // and skips the check, so clearing never starts another login.
                    SixthDigit = FifthDigit = FourthDigit = ThirdDigit = SecondDigit = FirstDigit = string.Empty;
                    ResettingEntries = false;

                    LoginWithTotpTokenResult?.Invoke(this,
                        loginResult == LoginResultType.Success);

                    // Reset after every attempt so the next dialog opening starts without the
                    // success state.
                    TotpLoginSuccessful = false;

                    // The dialog closes only on success. After a failure it stays open with empty
                    // fields for another try.
                    if (loginResult == LoginResultType.Success) IsOtpDialogVisible = false;
                });
            });
        }
    }

    /// <summary>
    /// The toolkit's source generator turns this into OtpDialogCancelCommand. It hides the dialog
    /// and clears the digits the same way a finished attempt does.
    /// </summary>
    [RelayCommand]
    private void OtpDialogCancel()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            IsOtpDialogVisible = false;

            ResettingEntries = true;
            SixthDigit = FifthDigit = FourthDigit = ThirdDigit = SecondDigit = FirstDigit = string.Empty;
            ResettingEntries = false;
        });
    }
    #endregion

    #region Command: OpenForgotPasswordUrlCommand
    /// <summary>
    /// Created lazily on first access. It has no CanExecute check, so it stays available even while
    /// busy.
    /// </summary>
    public ICommand ForgotPasswordCommand => _forgotPasswordCommand ??=
        new AsyncCommand(ForgotPasswordCommandCommand);

    private async Task ForgotPasswordCommandCommand()
    {
        const string uri = "https://app.login-portal.example/loginLost";

        await Browser.OpenAsync($"{uri}?UserName={Username}&language={CultureInfo.CurrentUICulture.TwoLetterISOLanguageName}");
    }

    private ICommand _forgotPasswordCommand;
    #endregion

    #region Command: OpenSettingsCommand
    /// <summary>
    /// Generated as OpenSettingsCommand. It switches to the main tabs with different flags than a
    /// successful login uses.
    /// </summary>
    [RelayCommand]
    private async Task OpenSettings()
    {
        await _navigationService.SwitchSelectedRootContainer(NavigationContainer.MainTabs, false, true);
    }
    #endregion

    #region Command: LoginWithMicrosoftCommand
    private string _username { get; set; }

    public string Username
    {
        get => _username;
        set
        {
            // LoginCommand change notification and CanExecuteChanged both run before the Username
            // notification. Every distinct value is also written to user preferences.
            if (string.Equals(_username, value, StringComparison.Ordinal)) return;
            _username = value;
            RaisePropertyChanged(nameof(LoginCommand));
            OnUsernameChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Only stored and change-notified here.
    /// </summary>
    private bool _isTestVersion { get; set; }

    public bool IsTestVersion
    {
        get => _isTestVersion;

        set
        {
            if (_isTestVersion == value) return;

            _isTestVersion = value;
            RaisePropertyChanged();
        }
    }

    private bool _totpLoginSuccessful;

    public bool TotpLoginSuccessful
    {
        get => _totpLoginSuccessful;
        set
        {
            if (_totpLoginSuccessful == value) return;

            _totpLoginSuccessful = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Keeps the command state and the stored preference in step with each username edit.
    /// </summary>
    public void OnUsernameChanged()
    {
        LoginCommand.RaiseCanExecuteChanged();
        _userPreferences.Username = Username;
    }

    private string _password { get; set; }

    public string Password
    {
        get => _password;
        set
        {
            if (string.Equals(_password, value, StringComparison.Ordinal)) return;

            _password = value;
            // Same notification order as Username, but the password is not persisted.
            RaisePropertyChanged(nameof(LoginCommand));
            OnPasswordChanged();
            RaisePropertyChanged();
        }
    }

    public void OnPasswordChanged()
    {
        LoginCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Hooks the base class's IsBusy change so LoginCommand is disabled while any login is running.
    /// </summary>
    public override void OnIsBusyChanged()
    {
        LoginCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Generated as LoginWithMicrosoftCommand. The IsBusy check skips a call that starts while this
    /// login or a credential login is already running.
    /// </summary>
    [RelayCommand]
    private async Task LoginWithMicrosoft()
    {
        if (IsBusy)
            return;

        IsBusy = true;
        var authSuccessful = false;

        // A null or empty token skips the identity login, so authSuccessful stays false and the
        // failure snackbar is shown.
        var getMicrosoftToken = await _sessionService.GetMicrosoftAuthenticationToken();

        if (!string.IsNullOrEmpty(getMicrosoftToken.Token))
        {
            authSuccessful = await _sessionService.LoginWithMicrosoftIdentityToken(getMicrosoftToken.Token);
        }

        // Cleared before navigation or the snackbar, so the login buttons are enabled again while
        // those run.
        IsBusy = false;

        if (authSuccessful)
        {
            Task.Run(async () => await _authService.UpdateGlobalRightsCache()).SafeFireAndForget();
            await _navigationService.SwitchSelectedRootContainer(NavigationContainer.MainTabs, true, false);
        }
        else
        {
            await _dialogService.ShowSnackbar(AppResources.LoginFailed);
        }
    }
    #endregion
}

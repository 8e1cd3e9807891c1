/*
 * View model for an in-app help center shown in a web view. The constructor clears stored site
 * cookies and builds a help-center address from the UI language. InitializeAsync sets the busy
 * state and points SourceUrl at that address. RequestSessionCookie logs in to the application
 * backend with the stored access token and copies the returned cookies into the platform cookie
 * store, so the web view shares that session. The navigating command lets through only the listed
 * hosts, closes the page on logout and clears the busy state once the access page loads.
 */
using AsyncAwaitBestPractices.MVVM;
using EvdeVik.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;

namespace EvdeVik.Views
{
    public class HelpCenterViewModel : BaseViewModel
    {
        private readonly IPlatformSpecificsService _platformSpecificsService;
        private readonly ISessionService _sessionService;
        private readonly ISettingsService _settingsService;
        private readonly ILogger<HelpCenterViewModel> _loggingService;
        /// <summary>
        /// Localized help-center address, also sent to the logon endpoint as both the return and
        /// post-logout target.
        /// </summary>
        private readonly Uri _returnAddress;

        public HelpCenterViewModel(IPlatformSpecificsService platformCookieStore, ISessionService sessionService, ISettingsService settingsService, ILogger<HelpCenterViewModel> loggingService)
        {
            _platformSpecificsService = platformCookieStore;
            _sessionService = sessionService;
            _settingsService = settingsService;
            _loggingService = loggingService;

            _platformSpecificsService.DeleteAllCookiesForSite("");

            // Any language other than nl, de or tr falls back to en-gb: fr-FR gives en-gb, while
            // de-AT gives de.
            string language = "en-gb";
            switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "nl":
                    language = "nl";
                    break;
                case "de":
                    language = "de";
                    break;
                case "tr":
                    language = "tr";
                    break;
            }

            _returnAddress = new Uri($"https://support.evdevik.com/hc/{language}");
        }

        public override Task InitializeAsync()
        {
            // Busy stays set until navigation reaches the access page, the close command runs or
            // the cookie request fails.
            SetBusy(true);
            SourceUrl = _returnAddress.ToString();
            return base.InitializeAsync();
        }

        private string _sourceUrl;

        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions; failures are
        /// handled in the catch below.
        /// </summary>
        public async void RequestSessionCookie()
        {
            var baseAddress = new Uri(_settingsService.BaseApplicationUrl);

            var cookieContainer = new CookieContainer();
            // A dedicated container collects the cookies set by the logon response.
            var handler = new HttpClientHandler { CookieContainer = cookieContainer };
            try
            {
                using (var httpClient = new HttpClient(handler) { BaseAddress = baseAddress })
                {
                    string url = $"{baseAddress}logon/TokenLogOn?token={_settingsService.AuthAccessToken}&returnView={_returnAddress}&postLogoutUrl={_returnAddress}";
                    HttpResponseMessage response = await httpClient.PostAsync(url, null);
                    // The body is read and discarded; only the cookies it produces are used.
                    await response.Content.ReadAsStringAsync();
                }
                // Cookies are copied for both the backend and the help-center address, covering
                // whichever domain the logon set them for.
                foreach (Cookie cook in cookieContainer.GetCookies(baseAddress))
                {
                    _platformSpecificsService.AddCookie(cook);
                }
                foreach (Cookie cook in cookieContainer.GetCookies(_returnAddress))
                {
                    _platformSpecificsService.AddCookie(cook);
                }
            }
            catch (Exception ex)
            {
                _loggingService.LogInformation($"Could not set session cookies: {ex}");
                // Clearing busy here keeps the page from staying in its loading state after a
                // failed logon.
                SetBusy(false);
            }
        }

        public string SourceUrl
        {
            get => _sourceUrl;
            set
            {
                // Ordinal comparison skips the change notification when the same URL is assigned
                // again.
                if (string.Equals(_sourceUrl, value, StringComparison.Ordinal))
                    return;

                _sourceUrl = value;

                RaisePropertyChanged(nameof(SourceUrl));
            }
        }

        ICommand _webViewOnNavigatingCommand;
        /// <summary>
        /// Created lazily on first access and reused; it can always execute.
        /// </summary>
        public ICommand WebViewOnNavigatingCommand =>
            _webViewOnNavigatingCommand ?? (_webViewOnNavigatingCommand = new AsyncCommand<WebNavigatingEventArgs>(ExecuteWebViewOnNavigatingCommand, (obj) => true));

        async Task ExecuteWebViewOnNavigatingCommand(WebNavigatingEventArgs navigationArgs)
        {
            Uri.TryCreate(navigationArgs.Url, UriKind.Absolute, out Uri url);
            _loggingService.LogInformation("host: " + url.Host);
            // Any URL containing "logout" anywhere closes the page instead of navigating.
            if (url.AbsoluteUri.Contains("logout"))
            {
                await CoreMethods.PopPageModel(false, true);
                return;
            }
            // A navigation is allowed only for a listed domain or its subdomain, and only if the
            // URL does not contain "logon"; every other navigation is cancelled.
            if ((IsHostOrSubdomain(url.Host, "evdevik.com") || IsHostOrSubdomain(url.Host, "midevan.zendesk.com") || IsHostOrSubdomain(url.Host, "evdevik.zendesk.com")) && !url.AbsoluteUri.Contains("logon"))
            {
                navigationArgs.Cancel = false;
                // The access page marks the end of loading, so busy is cleared there.
                if (url.AbsoluteUri.Contains("support.evdevik.com/access"))
                {
                    SetBusy(false);
                }
            }
            else
            {
                navigationArgs.Cancel = true;
            }
        }

        /// <summary>
        /// The leading dot ensures real subdomains only: with domain "b.com", host "x.b.com"
        /// matches but "xb.com" does not.
        /// </summary>
        private static bool IsHostOrSubdomain(string host, string domain)
        {
            return string.Equals(host, domain, StringComparison.OrdinalIgnoreCase)
                || host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
        }

        ICommand _closeCommand;
        public ICommand CloseCommand =>
            _closeCommand ?? (_closeCommand = new AsyncCommand(ExecuteCloseCommand));

        async Task ExecuteCloseCommand()
        {
            // Busy is cleared before leaving, since closing can happen before the access page ever
            // loads.
            SetBusy(false);
            await CoreMethods.PopPageModel(false, true);
        }
    }
}

using System.Net;
#if ANDROID
using Android.Content;
using Android.Webkit;
#endif

namespace EvdeVik.Services;
public class PlatformSpecificsService : IPlatformSpecificsService
{
    private int? _statusBarHeight;
    private int? _navigationBarHeight;
    public PlatformSpecificsService()
    {

    }

    public void AddCookie(Cookie cookie)
    {
#if ANDROID
        string cookieValue = cookie.Name + "=" + cookie.Value + "; " + "Domain=" + cookie.Domain;
        CookieManager.Instance.SetCookie(cookie.Domain, cookieValue);
#endif
    }

    public void DeleteAllCookiesForSite(string url)
    {
#if ANDROID
        CookieManager.Instance.RemoveAllCookie();
        CookieManager.Instance.RemoveSessionCookies(null);
#endif
    }

    public int GetStatusBarHeight()
    {
#if ANDROID
        if (!_statusBarHeight.HasValue)
        {
            var activity = Platform.CurrentActivity;
            int resourceId = Platform.CurrentActivity.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                _statusBarHeight = (int)(activity.Resources.GetDimensionPixelSize(resourceId) / activity.Resources.DisplayMetrics.Density);
            }
        }
#endif

        return _statusBarHeight.GetValueOrDefault();
    }

    public int GetNavigationBarHeight()
    {
#if ANDROID
        if (!_navigationBarHeight.HasValue)
        {
            var activity = Platform.CurrentActivity;
            int resourceId = Platform.CurrentActivity.Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                _navigationBarHeight = (int)(activity.Resources.GetDimensionPixelSize(resourceId) / activity.Resources.DisplayMetrics.Density);
            }
        }
#endif

        return _navigationBarHeight.GetValueOrDefault();
    }
}

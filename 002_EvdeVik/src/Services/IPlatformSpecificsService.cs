/*
 * Declares platform hooks for site cookies and for system bar heights as integers.
 */
namespace EvdeVik.Services;

public interface IPlatformSpecificsService
{
    void DeleteAllCookiesForSite(string url);
    void AddCookie(System.Net.Cookie cookie);
    int GetStatusBarHeight();
    int GetNavigationBarHeight();
}

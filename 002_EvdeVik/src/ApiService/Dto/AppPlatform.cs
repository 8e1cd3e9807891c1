/*
 * App platforms: WindowsUWP is set to 10, so Android is 1 and IOs is 2.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum AppPlatform
    {
        Unknown = 0,
        Android,
        IOs,
        WindowsUWP = 10
    }
}

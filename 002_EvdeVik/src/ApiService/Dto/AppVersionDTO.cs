/*
 * Carries an app's platform, platform version, name and version as four settable properties, with
 * no logic.
 */
namespace EvdeVik.ApiService.Dto
{
    public class AppVersionDTO
    {
        public AppPlatform Platform { get; set; }

        public string PlatformVersion { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }
    }
}

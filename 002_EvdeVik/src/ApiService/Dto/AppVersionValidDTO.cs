/*
 * Wraps a single boolean result, IsValid, with no logic of its own.
 */
namespace EvdeVik.ApiService.Dto
{
    public class AppVersionValidDTO
    {
        public bool IsValid { get; set; }
    }
}

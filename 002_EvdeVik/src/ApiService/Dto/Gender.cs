/*
 * Gender values: Male is the default 0 and Unknown is 3.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum Gender
    {
        Male,
        Female,
        Unspecified,
        Unknown,
    }
}

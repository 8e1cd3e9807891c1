/*
 * A null source gives false, since a null index never compares as >= 0.
 */
namespace EvdeVik.Helpers.Extensions;
public static class StringExtensions
{
    public static bool Contains(this string source, string toCheck, StringComparison comp)
    {
        return source?.IndexOf(toCheck, comp) >= 0;
    }
}

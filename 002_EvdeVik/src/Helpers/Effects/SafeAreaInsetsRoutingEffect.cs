/*
 * Cross-platform routing effect with no members or settings of its own.
 */
namespace EvdeVik.Helpers.Effects
{
    public class SafeAreaInsetsRoutingEffect : RoutingEffect
    {
        public SafeAreaInsetsRoutingEffect() : base()
        {
        }
    }
}

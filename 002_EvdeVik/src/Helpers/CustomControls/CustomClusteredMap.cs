/*
 * Subclass of the library's ClusteredMap with an empty constructor and no added behaviour.
 */
using Maui.GoogleMaps;
using Maui.GoogleMaps.Clustering;
using Microsoft.Maui.Controls.Shapes;

namespace EvdeVik.Helpers.CustomControls
{
    public class CustomClusteredMap : ClusteredMap
    {
        public CustomClusteredMap()
        {
        }
    }
}

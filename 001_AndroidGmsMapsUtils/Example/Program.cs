// What a map handler does with the binding once Android has given it the activity and, in OnMapReady,
// the GoogleMap: cluster a few places with a click listener, keep markers in a collection, and make a
// GeoJSON-style feature. No JVM here: the stand-in records each Java call the binding makes, and this
// prints them.
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Maps.Utils.Clustering;
using Android.Gms.Maps.Utils.Collections;
using Android.Gms.Maps.Utils.Data;
using Android.StandIn;
using MapExample;

var context = JavaCalls.FromJava<Context>("android/app/Activity");
var map = JavaCalls.FromJava<GoogleMap>("com/google/android/gms/maps/GoogleMap");

// Clustering: a ClusterManager on the map, a few places and a click listener.
var clusterManager = new ClusterManager(context, map);
clusterManager.ClusterItemClick += (sender, e) =>
{
    Console.WriteLine($"  ClusterItemClick handler: {((Place)e.Item!).Title}");
    e.Handled = true;
};
var listener = (Java.Lang.Object)JavaCalls.Record.Last(c => c.Member == "setOnClusterItemClickListener").Arguments[0]!;
var places = new[] { new Place("Dam Square", 52.3731, 4.8926), new Place("Central Station", 52.3791, 4.9003) };
clusterManager.AddItems(places);
clusterManager.AddItem(new Place("Westerkerk", 52.3746, 4.8840));
clusterManager.Cluster();
Print("Clustering");

// A place's marker is tapped: Java calls the listener the binding registered for the event.
var handled = JavaCalls.CallFromJava(listener, "onClusterItemClick", "(Lcom/google/maps/android/clustering/ClusterItem;)Z", places[0]);
Console.WriteLine($"  onClusterItemClick returned {JavaCalls.Describe(handled)} to Java");
Console.WriteLine();

// Collections: a MarkerManager collection with markers.
var markerManager = new MarkerManager(map);
var markers = new MarkerManager.Collection(markerManager);
markers.AddMarker(new MarkerOptions());
markers.AddAll(new List<MarkerOptions> { new MarkerOptions(), new MarkerOptions() });
markers.ShowAll();
Print("Marker collection");

// Data layer: a feature with a Point geometry and a property.
var feature = new Feature(new Point(new LatLng(52.3731, 4.8926)), "dam", new Dictionary<string, string> { ["name"] = "Dam Square" });
feature.HasProperty("name");
Print("Feature");

static void Print(string title)
{
    Console.WriteLine($"== {title}: Java calls (kind, class.member, signature, arguments, target)");
    foreach (var call in JavaCalls.Record)
        Console.WriteLine("  " + call);
    Console.WriteLine();
    JavaCalls.Clear();
}

namespace MapExample
{
    /// <summary>A place on the map: a managed ClusterItem (Java sees it through its callable wrapper).</summary>
    sealed class Place : Java.Lang.Object, IClusterItem
    {
        public Place(string title, double latitude, double longitude)
        {
            Title = title;
            Position = new LatLng(latitude, longitude);
        }

        public LatLng? Position { get; }
        public string? Title { get; }
        public string? Snippet => null;
    }
}

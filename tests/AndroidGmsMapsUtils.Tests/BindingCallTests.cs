// One test a job of the maps-utils binding (clustering, cluster click events, collections, data layer):
// each checks, from the stand-in's record, that the binding's calls reach the Java members, signatures
// and arguments they should.
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Maps.Utils.Clustering;
using Android.Gms.Maps.Utils.Clustering.View;
using Android.Gms.Maps.Utils.Collections;
using Android.Gms.Maps.Utils.Data;
using Android.StandIn;
using Xunit;

// The stand-in's record is one list for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AndroidGmsMapsUtils.Tests;

/// <summary>
/// xUnit creates a new instance for each test, so the constructor empties the record before every
/// test.
/// </summary>
public class BindingCallTests
{
    /// <summary>
    /// The context and map come from the Java side through JavaCalls.FromJava with their Java class
    /// names. The tests pass them to the binding's constructors and then look for the same objects
    /// among the recorded arguments.
    /// </summary>
    readonly Context context = JavaCalls.FromJava<Context>("android/app/Activity");
    readonly GoogleMap map = JavaCalls.FromJava<GoogleMap>("com/google/android/gms/maps/GoogleMap");

    public BindingCallTests() => JavaCalls.Clear();

    /// <summary>
    /// Fails unless exactly one recorded call has this member name, so each use also checks that
    /// the binding made the call only once.
    /// </summary>
    static JavaCall Single(string member) => Assert.Single(JavaCalls.Record, c => c.Member == member);

    [Fact]
    public void ClusterManager_creates_the_Java_manager_on_the_map_and_passes_items_to_it()
    {
        var manager = new ClusterManager(context, map);
        var dam = new Place("Dam", 52.37, 4.89);
        var station = new Place("Station", 52.38, 4.90);
        var renderer = new PlaceRenderer(context, map, manager);
        manager.Renderer = renderer;
        manager.AddItem(dam);
        // dam is added a second time inside the collection, so addItem and addItems stay separate
        // records of one call each.
        manager.AddItems(new[] { dam, station });
        manager.SetAnimation(false);
        manager.Cluster();

        // Only one Java ClusterManager may be created. Its JNI signature takes a Context and a
        // GoogleMap and returns void (V), and the record's Target is the C# peer itself.
        var created = Assert.Single(JavaCalls.Record, c => c.Kind == "new" && c.JavaClass == "com/google/maps/android/clustering/ClusterManager");
        Assert.Equal("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;)V", created.Signature);
        Assert.Equal(new object[] { context, map }, created.Arguments);
        Assert.Same(manager, created.Target);

        var addItem = Single("addItem");
        Assert.Equal("(Lcom/google/maps/android/clustering/ClusterItem;)Z", addItem.Signature);
        Assert.Same(dam, Assert.Single(addItem.Arguments));
        Assert.Same(manager, addItem.Target);
        var addItems = Single("addItems");
        Assert.Equal("(Ljava/util/Collection;)Z", addItems.Signature);
        // addItems gets a single argument, the collection, which is compared item by item: dam,
        // then station.
        Assert.Equal(new object[] { dam, station }, (IEnumerable<object?>)Assert.Single(addItems.Arguments)!);
        Assert.Equal(new object?[] { false }, Single("setAnimation").Arguments);
        Assert.Equal("()V", Single("cluster").Signature);
        // Assigning the Renderer property is recorded as setRenderer with the C# renderer as its
        // argument.
        Assert.Same(renderer, Assert.Single(Single("setRenderer").Arguments));

        // Java draws the dam's marker: it calls onBeforeClusterItemRendered, which the C# renderer overrides.
        var options = new MarkerOptions();
        // JavaCalls.CallFromJava acts as Java calling the method by its Java name and signature.
        // The renderer recording both arguments shows the binding forwards the call to the
        // protected C# override.
        JavaCalls.CallFromJava(renderer, "onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V", dam, options);
        Assert.Equal(new object?[] { dam, options }, renderer.Rendered);
    }

    [Fact]
    public void Cluster_click_event_registers_a_listener_and_gets_Javas_cluster_through_its_invoker()
    {
        var manager = new ClusterManager(context, map);
        ICluster? clicked = null;
        // The handler reads Size so the test can later check that the call reached the Java
        // cluster object through the invoker.
        EventHandler<ClusterManager.ClusterClickEventArgs> handler = (s, e) => { clicked = e.Cluster; _ = e.Cluster!.Size; };
        manager.ClusterClick += handler;

        // Adding the first handler to ClusterClick registers a managed listener with Java through
        // setOnClusterClickListener.
        var set = Single("setOnClusterClickListener");
        Assert.Equal("(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", set.Signature);
        var listener = Assert.IsAssignableFrom<ClusterManager.IOnClusterClickListener>(Assert.Single(set.Arguments));

        // Java taps a cluster: it calls onClusterClick with a Cluster object of its own.
        var cluster = JavaCalls.NewJavaObject("com/google/maps/android/clustering/algo/StaticCluster");
        var handled = JavaCalls.CallFromJava(listener, "onClusterClick", "(Lcom/google/maps/android/clustering/Cluster;)Z", cluster);

        // The listener reports true to Java as the result of onClusterClick.
        Assert.Equal(true, handled);
        // The ICluster given to the handler wraps the same Java handle as the object Java passed
        // in.
        Assert.Equal(cluster.Handle, clicked!.Handle);
        var getSize = Single("getSize");
        // getSize runs on the Java object's own class, StaticCluster, with signature ()I, which
        // returns an int.
        Assert.Equal(("com/google/maps/android/clustering/algo/StaticCluster", "()I"), (getSize.JavaClass, getSize.Signature));
        Assert.Equal(cluster.Handle, getSize.TargetHandle);

        // Java asks a managed item for its title through IClusterItem's connector.
        Assert.Equal("Dam", JavaCalls.CallFromJava(new Place("Dam", 52.37, 4.89), "getTitle", "()Ljava/lang/String;"));

        manager.ClusterClick -= handler;
        // Removing the last handler clears the listener in Java by passing null. Last is used
        // because the record also holds the earlier registration.
        Assert.Equal(new object?[] { null }, JavaCalls.Record.Last(c => c.Member == "setOnClusterClickListener").Arguments);
    }

    [Fact]
    public void Marker_and_circle_collections_add_through_the_Java_collections()
    {
        var markerManager = new MarkerManager(map);
        var collection = new MarkerManager.Collection(markerManager);
        var one = new MarkerOptions();
        var two = new MarkerOptions();
        collection.AddMarker(one);
        collection.AddAll(new List<MarkerOptions> { one, two }, false);
        collection.HideAll();

        // Filtering on the com/google/maps prefix leaves out the MarkerOptions objects, whose Java
        // classes are under com/google/android/gms. That leaves the manager first and then its
        // collection.
        var created = JavaCalls.Record.Where(c => c.Kind == "new" && c.JavaClass.StartsWith("com/google/maps")).ToList();
        Assert.Equal(new[] { "com/google/maps/android/collections/MarkerManager", "com/google/maps/android/collections/MarkerManager$Collection" },
            created.Select(c => c.JavaClass));
        Assert.Equal(new object[] { map }, created[0].Arguments);
        // The Java collection is built on the C# MarkerManager peer.
        Assert.Equal(new object[] { markerManager }, created[1].Arguments);

        var addMarker = Single("addMarker");
        Assert.Equal(("com/google/maps/android/collections/MarkerManager$Collection", "(Lcom/google/android/gms/maps/model/MarkerOptions;)Lcom/google/android/gms/maps/model/Marker;"),
            (addMarker.JavaClass, addMarker.Signature));
        Assert.Same(one, Assert.Single(addMarker.Arguments));
        Assert.Same(collection, addMarker.Target);
        var addAll = Single("addAll");
        Assert.Equal("(Ljava/util/Collection;Z)V", addAll.Signature);
        // addAll gets the list, compared item by item, and the animate flag false.
        Assert.Equal(new object[] { one, two }, (IEnumerable<object?>)addAll.Arguments[0]!);
        Assert.Equal(false, addAll.Arguments[1]);
        Assert.Equal("()V", Single("hideAll").Signature);

        var circles = new CircleManager.Collection(new CircleManager(map));
        var circle = new CircleOptions();
        circles.AddCircle(circle);
        var addCircle = Single("addCircle");
        // The circle collection's call must both use the Java class CircleManager$Collection and
        // target the C# collection object.
        Assert.Equal(("com/google/maps/android/collections/CircleManager$Collection", circles), (addCircle.JavaClass, addCircle.Target));
        Assert.Same(circle, Assert.Single(addCircle.Arguments));
    }

    [Fact]
    public void Feature_with_a_point_is_created_with_its_geometry_id_and_properties()
    {
        var position = new LatLng(52.37, 4.89);
        var point = new Point(position);
        var feature = new Feature(point, "dam", new Dictionary<string, string> { ["name"] = "Dam" });
        feature.GetProperty("name");

        // The records are indexed by creation order: LatLng first, then Point, then Feature.
        var created = JavaCalls.Record.Where(c => c.Kind == "new").ToList();
        Assert.Equal(new object?[] { 52.37, 4.89 }, created[0].Arguments);
        Assert.Equal(("com/google/maps/android/data/Point", "(Lcom/google/android/gms/maps/model/LatLng;)V"), (created[1].JavaClass, created[1].Signature));
        Assert.Same(position, Assert.Single(created[1].Arguments));
        Assert.Equal(("com/google/maps/android/data/Feature", "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V"),
            (created[2].JavaClass, created[2].Signature));
        Assert.Same(point, created[2].Arguments[0]);
        Assert.Equal("dam", created[2].Arguments[1]);
        // Assert.Equal compares the dictionaries by their contents.
        Assert.Equal(new Dictionary<string, string> { ["name"] = "Dam" }, created[2].Arguments[2]);

        var getProperty = Single("getProperty");
        Assert.Equal(("(Ljava/lang/String;)Ljava/lang/String;", "name"), (getProperty.Signature, getProperty.Arguments[0]));
        // getProperty runs on the feature that was created above.
        Assert.Same(feature, getProperty.Target);
    }

    /// <summary>
    /// A managed cluster item. The Dam place is also used when Java asks for getTitle.
    /// </summary>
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

    sealed class PlaceRenderer : DefaultClusterRenderer
    {
        public PlaceRenderer(Context context, GoogleMap map, ClusterManager manager) : base(context, map, manager) { }

        public object?[] Rendered = Array.Empty<object?>();

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object? item, MarkerOptions? markerOptions) => Rendered = new object?[] { item, markerOptions };
    }
}

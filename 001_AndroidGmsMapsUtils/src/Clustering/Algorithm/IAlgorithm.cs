/*
 * Declares the managed view of the Java clustering algorithm interface. Java bounds the item type
 * to ClusterItem, but here items are plain Java.Lang.Object values and collections are
 * non-generic. Each member's Register attribute gives the Java method name, its JNI signature and
 * a connector handler on the invoker type, which lets calls cross JNI in both directions. Items go
 * in through the add, remove and update methods, and GetClusters returns clusters for a given
 * zoom. Lock and Unlock are separate calls, and the interface itself does not pair them.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    /// <summary>
    /// The invoker type named here is what the runtime uses to wrap a Java object that implements
    /// this interface when no managed class backs it.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/algo/Algorithm", "", "Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"T extends com.google.maps.android.clustering.ClusterItem"})]
    public interface IAlgorithm : global::Android.Runtime.IJavaObject
    {
        // The Java signature takes an Object and returns a boolean, so any Java.Lang.Object
        // compiles here even though the Java type parameter asks for a ClusterItem.
        [global::Android.Runtime.Register ("addItem", "(Ljava/lang/Object;)Z", "GetAddItem_Ljava_lang_Object_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool AddItem (global::Java.Lang.Object? item);

        // ICollection on this side stands for java.util.Collection in the signature, and the
        // boolean result comes straight from the Java method.
        [global::Android.Runtime.Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool AddItems (global::System.Collections.ICollection? items);

        [global::Android.Runtime.Register ("clearItems", "()V", "GetClearItemsHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        void ClearItems ();

        // The zoom is a JNI float, and the result is a java.util.Set surfaced as a nullable,
        // non-generic ICollection.
        [global::Android.Runtime.Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        global::System.Collections.ICollection? GetClusters (float zoom);

        global::System.Collections.ICollection? Items
        {
            [global::Android.Runtime.Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        // Backed by a getter and setter pair with int signatures, so the value is a 32-bit integer
        // on both sides.
        int MaxDistanceBetweenClusteredItems
        {
            [global::Android.Runtime.Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
            [global::Android.Runtime.Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
            set;
        }

        [global::Android.Runtime.Register ("lock", "()V", "GetLockHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        void Lock ();

        // Same shape as AddItem: an untyped Object in and a Java boolean out.
        [global::Android.Runtime.Register ("removeItem", "(Ljava/lang/Object;)Z", "GetRemoveItem_Ljava_lang_Object_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool RemoveItem (global::Java.Lang.Object? item);

        [global::Android.Runtime.Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool RemoveItems (global::System.Collections.ICollection? items);

        [global::Android.Runtime.Register ("unlock", "()V", "GetUnlockHandler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        void Unlock ();

        [global::Android.Runtime.Register ("updateItem", "(Ljava/lang/Object;)Z", "GetUpdateItem_Ljava_lang_Object_Handler:Android.Gms.Maps.Utils.Clustering.Algorithm.IAlgorithmInvoker, Maui.GoogleMaps.Utils.Android")]
        bool UpdateItem (global::Java.Lang.Object? item);

    }
}

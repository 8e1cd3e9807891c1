/*
 * Describes a polygon geometry as one outer ring of LatLng points plus a list of inner rings.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    /// <summary>
    /// Inherits GeometryObject and GeometryType from IGeometry and keeps the Java type parameter T.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/data/DataPolygon", "", "Android.Gms.Maps.Utils.Data.IDataPolygonInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"T"})]
    public interface IDataPolygon : global::Android.Runtime.IJavaObject, IGeometry
    {
        // Each inner list is one ring, and both levels arrive from Java as java.util.List.
        IList<IList<LatLng>>? InnerBoundaryCoordinates
        {
            [global::Android.Runtime.Register ("getInnerBoundaryCoordinates", "()Ljava/util/List;", "GetGetInnerBoundaryCoordinatesHandler:Android.Gms.Maps.Utils.Data.IDataPolygonInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        // A single ring of points, which may also be null.
        IList<LatLng>? OuterBoundaryCoordinates
        {
            [global::Android.Runtime.Register ("getOuterBoundaryCoordinates", "()Ljava/util/List;", "GetGetOuterBoundaryCoordinatesHandler:Android.Gms.Maps.Utils.Data.IDataPolygonInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

    }
}

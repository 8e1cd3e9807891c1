/*
 * Gives a Java geometry two read-only views: the underlying geometry object and a string naming
 * its type.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Data
{
    /// <summary>
    /// T is declared on the Java side but appears in no member here, so GeometryObject is untyped.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/data/Geometry", "", "Android.Gms.Maps.Utils.Data.IGeometryInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"T"})]
    public interface IGeometry : global::Android.Runtime.IJavaObject
    {
        global::Java.Lang.Object? GeometryObject
        {
            [global::Android.Runtime.Register ("getGeometryObject", "()Ljava/lang/Object;", "GetGetGeometryObjectHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

        // A Java String that may be null.
        string? GeometryType
        {
            [global::Android.Runtime.Register ("getGeometryType", "()Ljava/lang/String;", "GetGetGeometryTypeHandler:Android.Gms.Maps.Utils.Data.IGeometryInvoker, Maui.GoogleMaps.Utils.Android")]
            get;
        }

    }
}

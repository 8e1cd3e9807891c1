// Stand-in for the Android and Play services maps types the maps-utils binding names (Context, View,
// Bitmap, GoogleMap with its listener interfaces, the maps model classes) and for the resource designer
// base an Android build generates. Plain Java.Lang.Object peers with their Java class names; the only
// members are the ones the binding or a map handler's setup calls. No JVM. Not Mono.Android's code.
using System;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    /// <summary>
    /// Concrete here, while Mono.Android declares Context abstract and wraps Java handles in a
    /// ContextInvoker, so GetPeer&lt;Context&gt; in this stub builds a plain Context through this
    /// constructor.
    /// </summary>
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Views
{
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics
{
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Gms.Maps
{
    [Register("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
    public sealed class GoogleMap : Java.Lang.Object
    {
        internal GoogleMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Unlike the Play services binding, these listener and adapter interfaces and their
        /// methods carry no [Register] naming an invoker or handler. GetPeer of one for a handle
        /// with no managed peer therefore gives null, and CallFromJava finds only a [Register] on
        /// the implementing class or its base classes.
        /// </summary>
        public interface IOnCameraIdleListener : IJavaObject, IJavaPeerable
        {
            void OnCameraIdle();
        }

        public interface IOnInfoWindowClickListener : IJavaObject, IJavaPeerable
        {
            void OnInfoWindowClick(Marker marker);
        }

        public interface IOnInfoWindowLongClickListener : IJavaObject, IJavaPeerable
        {
            void OnInfoWindowLongClick(Marker marker);
        }

        public interface IOnMarkerClickListener : IJavaObject, IJavaPeerable
        {
            bool OnMarkerClick(Marker marker);
        }

        public interface IOnMarkerDragListener : IJavaObject, IJavaPeerable
        {
            void OnMarkerDrag(Marker marker);
            void OnMarkerDragEnd(Marker marker);
            void OnMarkerDragStart(Marker marker);
        }

        public interface IInfoWindowAdapter : IJavaObject, IJavaPeerable
        {
            Android.Views.View? GetInfoContents(Marker marker);
            Android.Views.View? GetInfoWindow(Marker marker);
        }

        public interface IOnCircleClickListener : IJavaObject, IJavaPeerable
        {
            void OnCircleClick(Circle circle);
        }

        public interface IOnGroundOverlayClickListener : IJavaObject, IJavaPeerable
        {
            void OnGroundOverlayClick(GroundOverlay groundOverlay);
        }

        public interface IOnPolygonClickListener : IJavaObject, IJavaPeerable
        {
            void OnPolygonClick(Polygon polygon);
        }

        public interface IOnPolylineClickListener : IJavaObject, IJavaPeerable
        {
            void OnPolylineClick(Polyline polyline);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    [Register("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
    public sealed class LatLng : Java.Lang.Object
    {
        internal LatLng(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Unlike the generated binding constructor, this one does not return early when a handle
        /// is already set and does not call FinishCreateInstance. The object keeps no Latitude or
        /// Longitude: the two doubles live only in the recorded "new" call's arguments.
        /// </summary>
        public unsafe LatLng(double latitude, double longitude) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(latitude);
            __args[1] = new JniArgumentValue(longitude);
            var __r = JniPeerMembers.InstanceMethods.StartCreateInstance("(DD)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    [Register("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal MarkerOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public MarkerOptions() { }
    }

    [Register("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
    public sealed class CameraPosition : Java.Lang.Object
    {
        internal CameraPosition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/Circle", DoNotGenerateAcw = true)]
    public sealed class Circle : Java.Lang.Object
    {
        internal Circle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/CircleOptions", DoNotGenerateAcw = true)]
    public sealed class CircleOptions : Java.Lang.Object
    {
        internal CircleOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public CircleOptions() { }
    }

    [Register("com/google/android/gms/maps/model/Polygon", DoNotGenerateAcw = true)]
    public sealed class Polygon : Java.Lang.Object
    {
        internal Polygon(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/PolygonOptions", DoNotGenerateAcw = true)]
    public sealed class PolygonOptions : Java.Lang.Object
    {
        internal PolygonOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public PolygonOptions() { }
    }

    [Register("com/google/android/gms/maps/model/Polyline", DoNotGenerateAcw = true)]
    public sealed class Polyline : Java.Lang.Object
    {
        internal Polyline(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/PolylineOptions", DoNotGenerateAcw = true)]
    public sealed class PolylineOptions : Java.Lang.Object
    {
        internal PolylineOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public PolylineOptions() { }
    }

    [Register("com/google/android/gms/maps/model/GroundOverlay", DoNotGenerateAcw = true)]
    public sealed class GroundOverlay : Java.Lang.Object
    {
        internal GroundOverlay(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/google/android/gms/maps/model/GroundOverlayOptions", DoNotGenerateAcw = true)]
    public sealed class GroundOverlayOptions : Java.Lang.Object
    {
        internal GroundOverlayOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public GroundOverlayOptions() { }
    }

    [Register("com/google/android/gms/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    /// <summary>Base of the library's Resource class; an Android build generates it with the resource ids.</summary>
    public class Resource
    {
    }
}

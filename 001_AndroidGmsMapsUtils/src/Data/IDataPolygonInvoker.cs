/*
 * Lets managed code use any Java object that implements the DataPolygon interface through
 * IDataPolygon. Construction first checks that the handle really is an instance of that interface,
 * then keeps a global reference to the object's runtime class. Each property looks up its Java
 * method ID against that class on first use, caches it per instance and calls it through JNI,
 * turning returned lists, objects and strings into managed values. The static n_ methods and their
 * Get...Handler factories run the other way, letting Java call a managed implementation, and
 * Dispose releases the class reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Android.Gms.Maps.Model;
using Java.Lang;

namespace Android.Gms.Maps.Utils.Data
{
    [Register("com/google/maps/android/data/DataPolygon", DoNotGenerateAcw=true)]
    internal class IDataPolygonInvoker : Java.Lang.Object, IDataPolygon
    {
        /// <summary>
        /// Lookup table for the Java interface itself; it is used for type information and by
        /// Validate, not for calling methods.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/DataPolygon", typeof (IDataPolygonInvoker));
        /// <summary>
        /// Global reference to the runtime class of this particular wrapped object; set in the
        /// constructor, deleted in Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Handle of the DataPolygon interface class, used only to check handles in Validate.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Returns the object's runtime class rather than the interface class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed wrapper for the handle, reusing a registered one if there is one;
        /// transfer decides whether it takes over the reference.
        /// </summary>
        public static IDataPolygon GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IDataPolygon>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle of any other type fails with
        /// InvalidCastException naming both classes and no wrapper is built.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException (string.Format (
                            "Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.google.maps.android.data.DataPolygon"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // class_ref is deleted at most once and then zeroed, so a second Dispose does not
            // delete it again.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IDataPolygonInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference; it is promoted to a global one so it
            // outlives this call, and the local one is then deleted.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_getInnerBoundaryCoordinates;
        /// <summary>
        /// Method IDs are per instance and start at zero; each getter fills in its own ID on first
        /// use and reuses it afterwards.
        /// </summary>
        IntPtr id_getInnerBoundaryCoordinates;

        /// <summary>
        /// Get the coordinates of the inner boundaries. The outer list is indexed
        /// depending on a boundary's position in the array and the inner list
        /// contains its coordinates.
        /// </summary>
        /// <returns>List of boundary coordinates</returns>
        public IList<IList<LatLng>> InnerBoundaryCoordinates
        {
            get
            {
                // The ID is looked up against the runtime class, so the implementing class's
                // method is the one called.
                if (id_getInnerBoundaryCoordinates == IntPtr.Zero)
                    id_getInnerBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getInnerBoundaryCoordinates", "()Ljava/util/List;");
                // The Java list becomes a managed list of coordinate lists, and TransferLocalRef
                // hands the returned reference to that wrapper.
                return JavaList<IList<LatLng>>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getInnerBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getOuterBoundaryCoordinates;


        static IntPtr n_GetInnerBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the Java caller.
            var __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed list of lists is turned into a Java list and returned as a local
            // reference.
            return JavaList<IList<LatLng>>.ToLocalJniHandle (__this.InnerBoundaryCoordinates);
        }

        IntPtr id_getOuterBoundaryCoordinates;

        /// <summary>
        /// Gets the outer boundary coordinates.
        /// </summary>
        /// <returns>List of the coordinates</returns>
        public IList<LatLng> OuterBoundaryCoordinates
        {
            get
            {
                if (id_getOuterBoundaryCoordinates == IntPtr.Zero)
                    id_getOuterBoundaryCoordinates = JNIEnv.GetMethodID(class_ref, "getOuterBoundaryCoordinates", "()Ljava/util/List;");
                // Same lazy lookup and call as InnerBoundaryCoordinates, but the result is a
                // single flat list of coordinates.
                return JavaList<LatLng>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getOuterBoundaryCoordinates), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr n_GetOuterBoundaryCoordinates(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed outer boundary to Java as a local list reference.
            return JavaList<LatLng>.ToLocalJniHandle (__this.OuterBoundaryCoordinates);
        }

        static Delegate cb_getGeometryObject;
        IntPtr id_getGeometryObject;

        /// <summary>
        /// Get the object containing all boundaries and coordinates.
        /// The returned object can be cast to one of the following:
        /// <ul>
        /// <li>List&lt;LatLng&gt; if there are no holes in the polygon.</li>
        /// <li>List&lt;List&lt;LatLng&gt;&gt; if there are holes in the polygon.
        /// The first list defines the polygon and the subsequent lists define
        /// each hole.</li>
        /// <li>List&lt;List&lt;List&lt;LatLng&gt;&gt;&gt; if the polygon contains
        /// multipolygons. Subsequent lists each define a polygon, with
        /// additional lists for each hole when holes are present.</li>
        /// </ul>
        /// </summary>
        public global::Java.Lang.Object GeometryObject
        {
            get
            {
                if (id_getGeometryObject == IntPtr.Zero)
                    id_getGeometryObject = JNIEnv.GetMethodID(class_ref, "getGeometryObject", "()Ljava/lang/Object;");
                // The result is left as a plain Java.Lang.Object; per the summary above, callers
                // cast it to the list shape that matches the polygon.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_getGeometryObject), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeometryType;

        static IntPtr n_GetGeometryObject(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads GeometryObject through the IGeometry interface and returns it to Java as a
            // local reference.
            return JNIEnv.ToLocalJniHandle(((IGeometry)__this).GeometryObject);
        }

        IntPtr id_getGeometryType;

        /// <summary>
        /// The string returns the geometry type
        ///
        /// No corresponding setter method.
        /// </summary>
        /// <returns>The string representation of the geometry type</returns>
        public string GeometryType
        {
            get
            {
                if (id_getGeometryType == IntPtr.Zero)
                    id_getGeometryType = JNIEnv.GetMethodID(class_ref, "getGeometryType", "()Ljava/lang/String;");
                // The returned Java string is copied and its local reference released through
                // TransferLocalRef.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGeometryType), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr n_GetGeometryType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataPolygon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed geometry type string goes back to Java as a new string reference.
            return JNIEnv.NewString(((IGeometry)__this).GeometryType);
        }

        /// <summary>
        /// Each factory builds its delegate on the first request and returns the cached one after
        /// that.
        /// </summary>
        static Delegate GetGetInnerBoundaryCoordinatesHandler()
        {
            if (cb_getInnerBoundaryCoordinates == null)
                cb_getInnerBoundaryCoordinates = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetInnerBoundaryCoordinates));
            return cb_getInnerBoundaryCoordinates;
        }

        static Delegate GetGetOuterBoundaryCoordinatesHandler()
        {
            if (cb_getOuterBoundaryCoordinates == null)
                cb_getOuterBoundaryCoordinates = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOuterBoundaryCoordinates));
            return cb_getOuterBoundaryCoordinates;
        }

        static Delegate GetGetGeometryObjectHandler()
        {
            if (cb_getGeometryObject == null)
                cb_getGeometryObject = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGeometryObject));
            return cb_getGeometryObject;
        }

        static Delegate GetGetGeometryTypeHandler()
        {
            if (cb_getGeometryType == null)
                cb_getGeometryType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGeometryType));
            return cb_getGeometryType;
        }


    }
}

/*
 * Wraps a Java map-data feature object so managed code can read and change its geometry, id and
 * string properties, and so Java can reach managed overrides of the same methods. Calls from
 * managed code go one way: each member turns its arguments into JNI values, invokes the Java
 * virtual method by name and signature through the shared _members table, converts the result back
 * and deletes any local references it made in finally. Calls from Java go the other way: each
 * Register attribute names a Get...Handler method that lazily builds a delegate over a static n_
 * method, which finds the managed wrapper for the Java object and calls its virtual member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Data
{
    /// <summary>
    /// <para>Web GeoJSON docs: http://geojson.org/geojson-spec.html#feature-objects
    /// and http://geojson.org/geojson-spec.html#feature-collection-objects
    /// Feature to represent a 'Feature Object' or a Geojson Feature Collection.
    /// Contains a geometry, id and style properties. Holds the geometry in a marker,
    /// polygon or polyline object. Is rendered onto the map as this object,
    /// containing a set of default map styles</para>
    /// <para>Note: To use values as a key you must override the hashCode and equals method in the
    /// respective classes</para>
    /// </summary>
    [Register ("com/google/maps/android/data/Feature", DoNotGenerateAcw=true)]
    public class Feature : Java.Util.Observable
    {
        /// <summary>
        /// One shared table of Java class, method and field lookups for this type; every invocation
        /// and field string below is resolved through it against the Java class named in the
        /// Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/data/Feature", typeof (Feature));

        /// <summary>
        /// Exposes the JNI handle of the declared Java class; the new modifier hides the base
        /// member of the same name, so anything using class_ref here gets this class rather than
        /// Observable.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning _members makes the base type's machinery resolve calls against this
            // class's Java members.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType give the runtime this class's Java handle and
            // managed type, which it uses to tell this exact type apart from managed subclasses
            // when dispatching calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists and the runtime needs a managed wrapper for that
        /// reference; transfer says whether the wrapper takes over the reference or leaves it with
        /// the caller.
        /// </summary>
        protected Feature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>Constructor</summary>
        [Register (".ctor", "(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V", "")]
        public unsafe Feature (Android.Gms.Maps.Utils.Data.IGeometry? featureGeometry, string id, global::System.Collections.Generic.IDictionary<string, string>? properties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle at this point means the wrapper is already attached to an existing
            // Java object, so the constructor stops instead of creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // The id string and properties map become Java local references before the try, so the
            // finally block can delete both whether creation succeeds or throws.
            IntPtr native_id = JNIEnv.NewString (id);
            IntPtr native_properties = JavaDictionary<string, string>.ToLocalJniHandle (properties);
            try {
                // Three argument slots, in the order the Java constructor signature lists them:
                // geometry, id, properties.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null geometry is passed as a zero handle; any other geometry must be a
                // Java.Lang.Object, otherwise this cast throws InvalidCastException before Java is
                // called.
                __args [0] = new JniArgumentValue ((featureGeometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureGeometry).Handle);
                __args [1] = new JniArgumentValue (native_id);
                __args [2] = new JniArgumentValue (native_properties);
                // Passing this.GetType() rather than typeof(Feature) lets creation take a managed
                // subclass of Feature into account.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V", this.GetType (), __args);
                // The new reference is handed to this wrapper with TransferLocalRef, so the
                // wrapper owns it; it is set between the start and finish steps so that the finish
                // step already sees this wrapper attached.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/google/maps/android/data/Geometry;Ljava/lang/String;Ljava/util/Map;)V", this, __args);
            } finally {
                // Only the two references made above are deleted here; the geometry handle belongs
                // to its own wrapper and is left alone.
                JNIEnv.DeleteLocalRef (native_id);
                JNIEnv.DeleteLocalRef (native_properties);
                // KeepAlive holds the managed arguments until after the Java call returns, so they
                // cannot be collected while their handles are still being used.
                GC.KeepAlive (featureGeometry);
                GC.KeepAlive (properties);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into getGeometry; stays null until GetGetGeometryHandler
        /// first runs.
        /// </summary>
        static Delegate cb_getGeometry;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on the first request and returns the same one after that; the
        /// Register attribute on Geometry names this method so Java calls to getGeometry can reach
        /// a managed override.
        /// </summary>
        static Delegate GetGetGeometryHandler ()
        {
            if (cb_getGeometry == null)
                cb_getGeometry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGeometry);
            return cb_getGeometry;
        }

        static IntPtr n_GetGeometry (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the Java caller; the wrapper
            // looked up for it must not take ownership or delete it.
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed geometry goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.Geometry);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks Java's getGeometry for the value, so a Java or managed override of that method
        /// decides what is returned.
        /// </summary>
        public virtual unsafe Android.Gms.Maps.Utils.Data.IGeometry Geometry {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='getGeometry' and count(parameter)=0]"
            [Register ("getGeometry", "()Lcom/google/maps/android/data/Geometry;", "GetGetGeometryHandler")]
            get {
                try {
                    // The call string is the method name and its JNI signature joined by a dot; it
                    // must match the Java method exactly for the lookup to succeed.
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGeometry.()Lcom/google/maps/android/data/Geometry;", this, null);
                    // TransferLocalRef gives the returned reference to the wrapper GetObject
                    // returns, so no separate delete is needed.
                    return global::Java.Lang.Object.GetObject<Android.Gms.Maps.Utils.Data.IGeometry> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into hasGeometry, built on first request.
        /// </summary>
        static Delegate cb_hasGeometry;
#pragma warning disable 0169
        static Delegate GetHasGeometryHandler ()
        {
            if (cb_hasGeometry == null)
                cb_hasGeometry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasGeometry);
            return cb_hasGeometry;
        }

        static bool n_HasGeometry (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed answer, which may come from an override, is returned to the Java caller
            // as a JNI boolean.
            return __this.HasGeometry;
        }
#pragma warning restore 0169

        /// <summary>
        /// Answered by Java's hasGeometry; the result is a plain boolean, so there is no reference
        /// to release afterwards.
        /// </summary>
        public virtual unsafe bool HasGeometry {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='hasGeometry' and count(parameter)=0]"
            [Register ("hasGeometry", "()Z", "GetHasGeometryHandler")]
            get {
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasGeometry.()Z", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into hasProperties, built on first request.
        /// </summary>
        static Delegate cb_hasProperties;
#pragma warning disable 0169
        static Delegate GetHasPropertiesHandler ()
        {
            if (cb_hasProperties == null)
                cb_hasProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasProperties);
            return cb_hasProperties;
        }

        static bool n_HasProperties (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reports the managed HasProperties value back to Java.
            return __this.HasProperties;
        }
#pragma warning restore 0169

        /// <summary>
        /// Answered by Java's hasProperties; like HasGeometry it returns a boolean by value.
        /// </summary>
        public virtual unsafe bool HasProperties {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='hasProperties' and count(parameter)=0]"
            [Register ("hasProperties", "()Z", "GetHasPropertiesHandler")]
            get {
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasProperties.()Z", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into getId, built on first request.
        /// </summary>
        static Delegate cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
            return cb_getId;
        }

        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed id is copied into a new Java string, and that local reference is what
            // Java receives.
            return JNIEnv.NewString (__this.Id);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the id through getId, so an override of that method decides the result.
        /// </summary>
        public virtual unsafe string Id {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='getId' and count(parameter)=0]"
            [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
            get {
                try {
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null);
                    // GetString copies the Java string and, through TransferLocalRef, releases the
                    // returned local reference.
                    return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into getProperties, built on first request.
        /// </summary>
        static Delegate cb_getProperties;
#pragma warning disable 0169
        static Delegate GetGetPropertiesHandler ()
        {
            if (cb_getProperties == null)
                cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProperties);
            return cb_getProperties;
        }

        static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed Iterable is turned back into a local JNI reference for the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Properties);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java calls into getPropertyKeys, built on first request.
        /// </summary>
        static Delegate cb_getPropertyKeys;
#pragma warning disable 0169
        static Delegate GetGetPropertyKeysHandler ()
        {
            if (cb_getPropertyKeys == null)
                cb_getPropertyKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPropertyKeys);
            return cb_getPropertyKeys;
        }

        static IntPtr n_GetPropertyKeys (IntPtr jnienv, IntPtr native__this)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed key Iterable to Java as a local reference.
            return JNIEnv.ToLocalJniHandle (__this.PropertyKeys);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java field mId directly instead of calling getId, so any logic in
        /// getId or in an override of Id is skipped.
        /// </summary>
        [Register ("mId")]
        protected string MId {
            get {
                // Field ids are the field name and its JNI type joined by a dot.
                const string __id = "mId.Ljava/lang/String;";

                // The local reference from the field read is released by TransferLocalRef once the
                // string has been copied.
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            set {
                // Same field id as the getter; both must name the same Java field.
                const string __id = "mId.Ljava/lang/String;";

                // The value becomes a Java string local reference; once it has been stored, the
                // field holds its own reference, so the local one is deleted in finally.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>getProperties</java-name>
        public virtual unsafe global::Java.Lang.IIterable Properties {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='getProperties' and count(parameter)=0]"
            [Register ("getProperties", "()Ljava/lang/Iterable;", "GetGetPropertiesHandler")]
            get {
                try {
                    // Calls Java's getProperties, and the resulting Iterable wrapper takes
                    // ownership of the returned reference.
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getProperties.()Ljava/lang/Iterable;", this, null);
                    return global::Java.Lang.Object.GetObject<Java.Lang.IIterable> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        /// <summary>
        /// <para>Gets an Iterable, which can be used to iterate through all the keys in the properties HashMap</para>
        /// </summary>
        /// <returns>Iterable of property keys or null if no properties have been set</returns>
        /// <java-name>getPropertyKeys</java-name>
        public virtual unsafe global::Java.Lang.IIterable PropertyKeys {
            // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='getPropertyKeys' and count(parameter)=0]"
            [Register ("getPropertyKeys", "()Ljava/lang/Iterable;", "GetGetPropertyKeysHandler")]
            get {
                try {
                    // Calls Java's getPropertyKeys; per the summary above, the result may be null
                    // when no properties were set.
                    JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPropertyKeys.()Ljava/lang/Iterable;", this, null);
                    return global::Java.Lang.Object.GetObject<Java.Lang.IIterable> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into getProperty(String), built on first request.
        /// </summary>
        static Delegate cb_getProperty_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetProperty_Ljava_lang_String_Handler ()
        {
            if (cb_getProperty_Ljava_lang_String_ == null)
                cb_getProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetProperty_Ljava_lang_String_);
            return cb_getProperty_Ljava_lang_String_;
        }

        static IntPtr n_GetProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The key is a Java string owned by the caller, so it is copied without taking
            // ownership.
            string? property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
            // Whatever GetProperty returns, possibly from a managed override, goes back to Java as
            // a new string reference.
            IntPtr __ret = JNIEnv.NewString (__this.GetProperty (property));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='getProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetProperty_Ljava_lang_String_Handler")]
        public virtual unsafe string? GetProperty (string? property)
        {
            // The key becomes a Java string that is passed as the only argument and deleted in
            // finally, even when the call throws.
            IntPtr native_property = JNIEnv.NewString (property);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_property);
                JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("getProperty.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // The returned string reference is copied by GetString and released through
                // TransferLocalRef.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_property);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into hasProperty(String), built on first request.
        /// </summary>
        static Delegate cb_hasProperty_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetHasProperty_Ljava_lang_String_Handler ()
        {
            if (cb_hasProperty_Ljava_lang_String_ == null)
                cb_hasProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasProperty_Ljava_lang_String_);
            return cb_hasProperty_Ljava_lang_String_;
        }

        static bool n_HasProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
            // The managed HasProperty answer is returned to Java as a boolean.
            bool __ret = __this.HasProperty (property);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/package[@name='com.google.maps.android.data']/class[@name='Feature']/method[@name='hasProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("hasProperty", "(Ljava/lang/String;)Z", "GetHasProperty_Ljava_lang_String_Handler")]
        public virtual unsafe bool HasProperty (string? property)
        {
            // Same key conversion and cleanup as GetProperty; only the return type differs.
            IntPtr native_property = JNIEnv.NewString (property);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_property);
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasProperty.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_property);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into removeProperty(String), built on first request.
        /// </summary>
        static Delegate cb_removeProperty_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetRemoveProperty_Ljava_lang_String_Handler ()
        {
            if (cb_removeProperty_Ljava_lang_String_ == null)
                cb_removeProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveProperty_Ljava_lang_String_);
            return cb_removeProperty_Ljava_lang_String_;
        }

        static IntPtr n_RemoveProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
            // The previous value returned by the managed RemoveProperty is sent back to Java as a
            // new string.
            IntPtr __ret = JNIEnv.NewString (__this.RemoveProperty (property));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Removes a property and corresponding value.</para>
        /// </summary>
        /// <returns>Return previous value or null if no value</returns>
        /// <param name="property"></param>
        /// <java-name>removeProperty</java-name>
        [Register ("removeProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetRemoveProperty_Ljava_lang_String_Handler")]
        protected virtual unsafe string? RemoveProperty (string? property)
        {
            // Protected, so only this class and subclasses can remove a property; the key
            // reference is deleted in finally.
            IntPtr native_property = JNIEnv.NewString (property);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_property);
                JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeProperty.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // The previous value comes back as a string reference that is copied and released.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_property);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into setGeometry(Geometry), built on first request.
        /// </summary>
        static Delegate cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
#pragma warning disable 0169
        static Delegate GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler ()
        {
            if (cb_setGeometry_Lcom_google_maps_android_data_Geometry_ == null)
                cb_setGeometry_Lcom_google_maps_android_data_Geometry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGeometry_Lcom_google_maps_android_data_Geometry_);
            return cb_setGeometry_Lcom_google_maps_android_data_Geometry_;
        }

        static void n_SetGeometry_Lcom_google_maps_android_data_Geometry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The geometry argument is wrapped without taking ownership, because the Java caller
            // still holds that reference.
            global::Android.Gms.Maps.Utils.Data.IGeometry? geometry = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.IGeometry> (native_geometry, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed SetGeometry, so a managed subclass override receives the
            // call.
            __this.SetGeometry (geometry);
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Sets the geometry and associates it with this feature. Geometry has already been checked to be a suitable
        /// type in the white list of geometry classes</para>
        /// </summary>
        /// <param name="geometry">Geometry must be of type Point, LineString or Polygon</param>
        /// <java-name>setGeometry</java-name>
        [Register ("setGeometry", "(Lcom/google/maps/android/data/Geometry;)V", "GetSetGeometry_Lcom_google_maps_android_data_Geometry_Handler")]
        protected virtual unsafe void SetGeometry (Android.Gms.Maps.Utils.Data.IGeometry? geometry)
        {
            // No local reference is made here, so the finally block only keeps the geometry
            // wrapper alive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null geometry becomes a zero handle; a non-null one must be a Java.Lang.Object
                // for the cast to succeed.
                __args [0] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setGeometry.(Lcom/google/maps/android/data/Geometry;)V", this, __args);
            } finally {
                GC.KeepAlive (geometry);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls into setProperty(String, String), built on first request.
        /// </summary>
        static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_setProperty_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetProperty_Ljava_lang_String_Ljava_lang_String_);
            return cb_setProperty_Ljava_lang_String_Ljava_lang_String_;
        }

        static IntPtr n_SetProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_property, IntPtr native_propertyValue)
        {
            global::Android.Gms.Maps.Utils.Data.Feature __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Feature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? property = JNIEnv.GetString (native_property, JniHandleOwnership.DoNotTransfer);
            // Both key and value are copied from caller-owned Java strings without taking
            // ownership.
            string? propertyValue = JNIEnv.GetString (native_propertyValue, JniHandleOwnership.DoNotTransfer);
            // The old value returned by the managed SetProperty goes back to Java as a new string.
            IntPtr __ret = JNIEnv.NewString (__this.SetProperty (property, propertyValue));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Adds a property and corresponding value. Returns old value if one was set.
        /// Will throw a NullPointerException if the property or value is null.
        /// Property must also be a String</para>
        /// </summary>
        /// <returns>Old value of this property if it was set</returns>
        /// <param name="property">property key for set, must not be null</param>
        /// <param name="propertyValue">corresponding value to the property key, must not be null</param>
        /// <java-name>setProperty</java-name>
        [Register ("setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetSetProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
        protected virtual unsafe string? SetProperty (string? property, string? propertyValue)
        {
            // Both strings are created before the try, and both are deleted in finally, whether or
            // not Java throws.
            IntPtr native_property = JNIEnv.NewString (property);
            IntPtr native_propertyValue = JNIEnv.NewString (propertyValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_property);
                __args [1] = new JniArgumentValue (native_propertyValue);
                // Per the summary above, Java throws NullPointerException if either argument is
                // null, and the previous value, if any, is returned.
                JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_property);
                JNIEnv.DeleteLocalRef (native_propertyValue);
            }
        }
    }
}

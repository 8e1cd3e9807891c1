/*
 * Exposes the Java Style's setters for line width, marker hot spot, marker rotation, polygon fill
 * color and polygon stroke width, plus its rotation getter, to managed code over JNI. Each setter
 * packs its arguments into a stack-allocated JniArgumentValue array in the order of the Java
 * signature. It then invokes the Java method virtually through the shared _members table, so a
 * Java-side override runs; the Rotation getter does the same with no arguments. The reverse path
 * lets Java reach managed overrides: each Get...Handler lazily caches a delegate over an n_
 * method, which resolves the managed peer from the raw handle and calls the virtual member.
 * StyleInvoker gives the abstract Style a concrete managed type that can wrap an existing Java
 * Style handle.
 */
using Android.Runtime;
using Java.Interop;
using Android.Gms.Maps.Model;
using System;

namespace Android.Gms.Maps.Utils.Data
{
    [global::Android.Runtime.Register("com/google/maps/android/data/Style", DoNotGenerateAcw = true)]
    public abstract partial class Style
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setLineStringWidth' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register("setLineStringWidth", "(F)V", "GetSetLineStringWidth_FHandler")]
        public unsafe virtual void SetLineStringWidth(float width)
        {
            // The id is the Java method name and JNI signature joined by a dot; (F)V means one
            // float parameter and a void return, and it must match the Java declaration exactly or
            // the method lookup fails.
            const string __id = "setLineStringWidth.(F)V";
            try
            {
                // One slot per Java parameter; the stack buffer is only valid until this method
                // returns, so it must not be stored or handed to anything that outlives the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(width);
                // InvokeVirtualVoidMethod dispatches on the Java object's runtime class, so if a
                // Java subclass overrides setLineStringWidth, that override is the code that runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate; it stays null until the handler below is first asked for it,
        /// then the same instance is returned on each later request.
        /// </summary>
        static Delegate? cb_setLineStringWidth_F;
#pragma warning disable CS0169
        /// <summary>
        /// Found by the name given as the third argument of the Register attribute above; CS0169 is
        /// silenced around these members because no managed code references them directly.
        /// </summary>
        static Delegate GetSetLineStringWidth_FHandler()
        {
            // Creating the wrapper only once avoids allocating a new delegate each time the
            // handler is requested.
            if (cb_setLineStringWidth_F is null)
                cb_setLineStringWidth_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetLineStringWidth_F);
            return cb_setLineStringWidth_F;
        }

        /// <summary>
        /// Entry point that Java calls. GetObject finds or creates the managed peer for the raw
        /// handle, and DoNotTransfer leaves the reference with the JNI caller, so nothing is
        /// released here. Calling the virtual SetLineStringWidth then runs a managed subclass
        /// override if there is one.
        /// </summary>
        static void n_SetLineStringWidth_F(IntPtr jnienv, IntPtr native__this, float width)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetLineStringWidth(width);
        }
#pragma warning restore CS0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setMarkerHotSpot' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setMarkerHotSpot", "(FFLjava/lang/String;Ljava/lang/String;)V", "GetSetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_Handler")]
        public unsafe virtual void SetMarkerHotSpot(float x, float y, string? xUnits, string? yUnits)
        {
            // Two floats, then two java.lang.String objects, matching the order of the four
            // argument slots filled below.
            const string __id = "setMarkerHotSpot.(FFLjava/lang/String;Ljava/lang/String;)V";
            // Both strings become Java string local references up front; the finally block
            // releases them once the Java call returns or throws.
            IntPtr native_xUnits = JNIEnv.NewString(xUnits);
            IntPtr native_yUnits = JNIEnv.NewString(yUnits);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(x);
                __args[1] = new JniArgumentValue(y);
                // Strings travel as object references, the native handles made above, not as
                // managed strings.
                __args[2] = new JniArgumentValue(native_xUnits);
                __args[3] = new JniArgumentValue(native_yUnits);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Releases the two local references created before the call; the Java method no
                // longer needs them once it has returned.
                JNIEnv.DeleteLocalRef(native_xUnits);
                JNIEnv.DeleteLocalRef(native_yUnits);
            }
        }

        static Delegate? cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;
#pragma warning disable CS0169
        static Delegate GetSetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ is null)
                cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPFFLL_V)n_SetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_);
            return cb_setMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse of SetMarkerHotSpot: the two strings arrive as raw handles, and GetString builds
        /// managed strings from them without taking ownership, since those references belong to the
        /// Java caller.
        /// </summary>
        static void n_SetMarkerHotSpot_FFLjava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, float x, float y, IntPtr native_xUnits, IntPtr native_yUnits)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var xUnits = JNIEnv.GetString(native_xUnits, JniHandleOwnership.DoNotTransfer)!;
            var yUnits = JNIEnv.GetString(native_yUnits, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMarkerHotSpot(x, y, xUnits, yUnits);
        }
#pragma warning restore CS0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setMarkerRotation' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register("setMarkerRotation", "(F)V", "GetSetMarkerRotation_FHandler")]
        public unsafe virtual void SetMarkerRotation(float rotation)
        {
            // (F)V: a single float with a void return, the same shape as setLineStringWidth.
            const string __id = "setMarkerRotation.(F)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(rotation);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        static Delegate? cb_setMarkerRotation_F;
#pragma warning disable CS0169
        static Delegate GetSetMarkerRotation_FHandler()
        {
            if (cb_setMarkerRotation_F is null)
                cb_setMarkerRotation_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetMarkerRotation_F);
            return cb_setMarkerRotation_F;
        }

        static void n_SetMarkerRotation_F(IntPtr jnienv, IntPtr native__this, float rotation)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMarkerRotation(rotation);
        }
#pragma warning restore CS0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setPolygonFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setPolygonFillColor", "(I)V", "GetSetPolygonFillColor_IHandler")]
        public unsafe virtual void SetPolygonFillColor(int fillColor)
        {
            // (I)V: the value crosses as a 32-bit Java int with no conversion, so any managed int,
            // negative ones included, reaches Java as the same bit pattern.
            const string __id = "setPolygonFillColor.(I)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(fillColor);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        static Delegate? cb_setPolygonFillColor_I;
#pragma warning disable CS0169
        static Delegate GetSetPolygonFillColor_IHandler()
        {
            if (cb_setPolygonFillColor_I is null)
                cb_setPolygonFillColor_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetPolygonFillColor_I);
            return cb_setPolygonFillColor_I;
        }

        /// <summary>
        /// Java-to-managed path for setPolygonFillColor; the int arrives unchanged and goes to the
        /// virtual managed method.
        /// </summary>
        static void n_SetPolygonFillColor_I(IntPtr jnienv, IntPtr native__this, int fillColor)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPolygonFillColor(fillColor);
        }
#pragma warning restore CS0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='setPolygonStrokeWidth' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register("setPolygonStrokeWidth", "(F)V", "GetSetPolygonStrokeWidth_FHandler")]
        public unsafe virtual void SetPolygonStrokeWidth(float strokeWidth)
        {
            // (F)V: one float argument, marshalled like setLineStringWidth.
            const string __id = "setPolygonStrokeWidth.(F)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(strokeWidth);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        static Delegate? cb_setPolygonStrokeWidth_F;
#pragma warning disable CS0169
        static Delegate GetSetPolygonStrokeWidth_FHandler()
        {
            if (cb_setPolygonStrokeWidth_F is null)
                cb_setPolygonStrokeWidth_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetPolygonStrokeWidth_F);
            return cb_setPolygonStrokeWidth_F;
        }

        static void n_SetPolygonStrokeWidth_F(IntPtr jnienv, IntPtr native__this, float strokeWidth)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPolygonStrokeWidth(strokeWidth);
        }
#pragma warning restore CS0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']/method[@name='getRotation' and count(parameter)=0]"
        public unsafe virtual float Rotation
        {
            // The Register attribute sits on the getter rather than the property because the Java
            // side is the method getRotation, and the getter is what maps to it.
            [global::Android.Runtime.Register("getRotation", "()F", "GetGetRotationHandler")]
            get
            {
                const string __id = "getRotation.()F";
                try
                {
                    // InvokeVirtualSingleMethod returns the Java float as a System.Single; null is
                    // passed because getRotation takes no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_getRotation;
#pragma warning disable CS0169
        static Delegate GetGetRotationHandler()
        {
            if (cb_getRotation is null)
                cb_getRotation = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_F)n_GetRotation);
            return cb_getRotation;
        }

        /// <summary>
        /// Java-to-managed path for getRotation: resolves the peer and returns its Rotation, which
        /// a managed subclass can override.
        /// </summary>
        static float n_GetRotation(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Data.Style>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Rotation;
        }
#pragma warning restore CS0169
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.maps.android.data']/class[@name='Style']"
    [global::Android.Runtime.Register("com/google/maps/android/data/Style", DoNotGenerateAcw = true)]
    internal class StyleInvoker : Style
    {
        /// <summary>
        /// Wraps an existing Java Style reference; transfer says whether this wrapper takes over
        /// that reference or leaves it with the caller.
        /// </summary>
        public StyleInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// A separate member table keyed to StyleInvoker, so that JniPeerMembers and ThresholdType
        /// report the invoker as the managed peer type for the Java Style class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/google/maps/android/data/Style", typeof(StyleInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}

/*
 * Exposes the Java DefaultClusterRenderer class to C# as a peer object, so the rendering work
 * itself runs in Java. Each bound method and property packs its arguments into JNI values and
 * calls the matching Java method through the shared _members table. Calls also run the other way:
 * for a managed subclass, Java invokes the static n_ methods, which find the managed peer and call
 * its virtual member, so C# overrides can replace Java behavior. The Get…Handler methods create
 * and cache the delegates behind those callbacks on first use, and each Register attribute links a
 * member to its Java name, JNI signature and handler. Java's type parameter T has no C#
 * counterpart, so items travel as Java.Lang.Object, clusters as ICluster and sets as ICollection,
 * with every argument kept alive until its JNI call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Maps.Utils.Clustering.View {
	/// <summary>
	/// Binds this managed type to the Java class named here; DoNotGenerateAcw=true means no Java
	/// callable wrapper is produced for this class itself, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/maps/android/clustering/view/DefaultClusterRenderer", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.google.maps.android.clustering.ClusterItem"})]
	public class DefaultClusterRenderer : global::Java.Lang.Object, global::Android.Gms.Maps.Utils.Clustering.View.IClusterRenderer {
		// One table shared by all instances: it resolves the Java class once and caches JNI method
		// IDs keyed by the "name.signature" strings passed to InstanceMethods below, so each Java
		// method is looked up on its first use and reused afterwards.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/view/DefaultClusterRenderer", typeof (DefaultClusterRenderer));

		// Raw JNI handle of the Java class, read from _members; `new` hides the member of the same
		// name inherited from Java.Lang.Object so code in this assembly gets this class's handle.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Returns this class's _members so work routed through the Java.Lang.Object base uses the
		// table for DefaultClusterRenderer instead of the base class table.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Together with ThresholdType, reports the Java class and managed type this wrapper is
		// declared for, which the runtime compares against an instance's actual type to tell a
		// plain wrapper from a managed subclass.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// ManagedPeerType is the type _members was built with, DefaultClusterRenderer itself, not
		// the runtime type of a subclass instance.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used by the runtime to wrap a Java object that already exists, for example one Java
		// passes to C#; transfer decides whether this peer takes over the given reference or
		// leaves it with the caller.
		protected DefaultClusterRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Links this constructor to Java's constructor taking Context, GoogleMap and
		// ClusterManager; in the signature each L…; names a reference type and the trailing V is
		// JNI's void.
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", "")]
		public unsafe DefaultClusterRenderer (global::Android.Content.Context? context, global::Android.Gms.Maps.GoogleMap? map, global::Android.Gms.Maps.Utils.Clustering.ClusterManager? clusterManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the runtime has bound this peer to an existing Java
			// object before running the constructor body, as happens when Java itself creates a
			// managed subclass; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three argument slots on the stack, in the same order as the JNI signature; the
				// order must match that string or Java receives its values in the wrong
				// parameters.
				var __p = stackalloc JniArgumentValue [3];
				// A null context is sent as IntPtr.Zero, which Java sees as null; a non-null one
				// passes its existing handle with no new reference, which is why the finally block
				// must keep it alive.
				__p [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__p [1] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
				__p [2] = new JniArgumentValue ((clusterManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clusterManager).Handle);
				// Passing GetType() lets a managed subclass create an instance of its own Java
				// callable wrapper class rather than of the base Java class, so Java's virtual
				// calls on it reach the n_ handlers below.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", GetType (), __p);
				// TransferLocalRef gives this peer ownership of the returned local reference,
				// which it keeps as a reference of its own; from here on Handle is non-zero and
				// the early return above would fire on re-entry.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Creation is split around SetHandle so the managed peer is already attached to
				// the Java object when this final step runs with the same signature and argument
				// block.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/google/android/gms/maps/GoogleMap;Lcom/google/maps/android/clustering/ClusterManager;)V", this, __p);
			} finally {
				// The argument block held only raw handles, which do not keep the managed wrappers
				// reachable; KeepAlive holds all three until the JNI calls are done, also when one
				// of them throws.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (clusterManager);
			}
		}
		// Cached callback delegate for Java's getMinClusterSize; it stays null until the handler
		// below is first asked for it.
		static Delegate cb_getMinClusterSize;
#pragma warning disable 0169
		// Named in the getter's Register attribute; the runtime calls it while registering native
		// methods for a managed subclass, so that Java's getMinClusterSize on such an object lands
		// in n_GetMinClusterSize.
		static Delegate GetGetMinClusterSizeHandler ()
		{
			// Created once and reused; JNINativeWrapper wraps the static method so a managed
			// exception is handed back to Java instead of escaping across the native boundary.
			if (cb_getMinClusterSize == null)
				cb_getMinClusterSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinClusterSize);
			return cb_getMinClusterSize;
		}

		// Java-to-managed entry point: jnienv is the calling thread's JNI environment and
		// native__this is the Java object on which getMinClusterSize was invoked.
		static int n_GetMinClusterSize (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or makes the managed peer for that Java object; DoNotTransfer leaves the
			// reference owned by Java, which releases it when this native call returns.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a subclass override, not Java's own getter,
			// supplies the value Java receives.
			return __this.MinClusterSize;
		}

		// Cached delegate for the int-taking setter callback, filled in by the handler below on
		// first request.
		static Delegate cb_setMinClusterSize_I;
#pragma warning restore 0169

#pragma warning disable 0169
		// Found through the name in the setter's Register attribute; the delegate is built on
		// first call and the same instance is returned on later calls.
		static Delegate GetSetMinClusterSize_IHandler ()
		{
			if (cb_setMinClusterSize_I == null)
				cb_setMinClusterSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMinClusterSize_I);
			return cb_setMinClusterSize_I;
		}

		// Java hands the int over unchanged; no range check is made on this side, so any value,
		// zero or negative included, reaches the setter.
		static void n_SetMinClusterSize_I (IntPtr jnienv, IntPtr native__this, int minClusterSize)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning the virtual property sends the value to a subclass override when there is
			// one, rather than straight back to Java.
			__this.MinClusterSize = minClusterSize;
		}
#pragma warning restore 0169

		// Joins Java's getter and setter into one property; the Register on each accessor gives
		// Java the handler to reach when a subclass overrides that accessor.
		public virtual unsafe int MinClusterSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMinClusterSize' and count(parameter)=0]"
			[Register ("getMinClusterSize", "()I", "GetGetMinClusterSizeHandler")]
			get {
				try {
					// No parameters, so the argument block is null. When this object is exactly
					// DefaultClusterRenderer the call is an ordinary virtual Java call; for a
					// managed subclass it calls the Java implementation non-virtually, so an
					// override calling base.MinClusterSize gets Java's value instead of looping
					// back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getMinClusterSize.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setMinClusterSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMinClusterSize", "(I)V", "GetSetMinClusterSize_IHandler")]
			set {
				try {
					// One int slot; a JNI int is 32 bits like a C# int, so the value crosses
					// without conversion.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The lookup key must spell Java's method name and JNI signature exactly,
					// otherwise resolving the method ID fails at run time on the first call.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMinClusterSize.(I)V", this, __args);
				} finally {
				}
			}
		}

		// Cached delegate for getBucket(Cluster), a callback that takes one reference and returns
		// an int.
		static Delegate cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
		// Referenced from GetBucket's Register attribute; built on first request and reused after
		// that.
		static Delegate GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_getBucket_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetBucket_Lcom_google_maps_android_clustering_Cluster_);
			return cb_getBucket_Lcom_google_maps_android_clustering_Cluster_;
		}

		// native_cluster is the Java Cluster passed to getBucket; the reference belongs to Java
		// for the duration of the call.
		static int n_GetBucket_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java cluster as ICluster without taking its reference; the `!` only
			// silences the compiler's null warning and checks nothing at run time.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual GetBucket so a subclass can choose the bucket; its int
			// goes back to Java as the return value.
			int __ret = __this.GetBucket (cluster);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getBucket' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;']]"
		[Register ("getBucket", "(Lcom/google/maps/android/clustering/Cluster;)I", "GetGetBucket_Lcom_google_maps_android_clustering_Cluster_Handler")]
		protected virtual unsafe int GetBucket (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The cluster's existing handle is passed with no new reference created; a null
				// cluster becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				// The bucket number comes back from Java as a plain int; nothing on the managed
				// side checks or maps it.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getBucket.(Lcom/google/maps/android/clustering/Cluster;)I", this, __args);
				return __rm;
			} finally {
				// Keeps the cluster wrapper, and so the handle passed above, valid until getBucket
				// has returned.
				global::System.GC.KeepAlive (cluster);
			}
		}

		// Cached delegate for getCluster(Marker), whose callback must hand an object reference
		// back to Java.
		static Delegate cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler named by GetCluster's Register attribute, used when registering a managed
		// subclass with Java.
		static Delegate GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_getCluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCluster_Lcom_google_android_gms_maps_model_Marker_);
			return cb_getCluster_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Returns an IntPtr because Java expects a reference to a Cluster, not a managed object.
		static IntPtr n_GetCluster_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's Marker in the managed Marker type; the reference stays owned by Java.
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference to the cluster returned by the override
			// for Java to receive; a null result is sent as IntPtr.Zero, which Java sees as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCluster (marker));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getCluster' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("getCluster", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;", "GetGetCluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Utils.Clustering.ICluster? GetCluster (global::Android.Gms.Maps.Model.Marker? marker)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Reuses the marker's own handle; a null marker passes Java null.
				__args [0] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				// The result is a local reference to whatever Cluster Java returned, possibly a
				// null reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCluster.(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/Cluster;", this, __args);
				// TransferLocalRef lets GetObject consume that local reference while building the
				// ICluster wrapper, so it is not left behind in the thread's table; a Java null
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the marker wrapper alive until the Java call that used its raw handle has
				// finished.
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for getClusterItem(Marker), which returns an item reference to Java.
		static Delegate cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler named in GetClusterItem's Register attribute; created lazily on first
		// registration.
		static Delegate GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_);
			return cb_getClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Entry point for Java's getClusterItem on a managed subclass, receiving the marker to
		// look up.
		static IntPtr n_GetClusterItem_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// The item from GetClusterItem goes back as a fresh local reference, or as IntPtr.Zero
			// if the override returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetClusterItem (marker));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getClusterItem' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("getClusterItem", "(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;", "GetGetClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
		public virtual unsafe Java.Lang.Object? GetClusterItem (global::Android.Gms.Maps.Model.Marker? marker)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the marker's existing handle; null becomes Java null.
				__args [0] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				// The signature key names ClusterItem as the return type, the erased form of T in
				// Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClusterItem.(Lcom/google/android/gms/maps/model/Marker;)Lcom/google/maps/android/clustering/ClusterItem;", this, __args);
				// Typed Java.Lang.Object because T has no C# counterpart; GetObject returns the
				// registered managed peer if the item has one, otherwise a wrapper, and releases
				// the local reference either way.
				return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the marker wrapper until the call that used its handle is over.
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for getClusterText(int), which answers Java with a String reference.
		static Delegate cb_getClusterText_I;
#pragma warning disable 0169
		// Handler named by GetClusterText's Register attribute; built once and reused.
		static Delegate GetGetClusterText_IHandler ()
		{
			if (cb_getClusterText_I == null)
				cb_getClusterText_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetClusterText_I);
			return cb_getClusterText_I;
		}

		// The bucket arrives as a plain JNI int from Java's caller.
		static IntPtr n_GetClusterText_I (IntPtr jnienv, IntPtr native__this, int bucket)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString turns the managed string from the virtual GetClusterText into a new
			// Java String local reference, which Java receives as the method's result.
			return JNIEnv.NewString (__this.GetClusterText (bucket));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getClusterText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getClusterText", "(I)Ljava/lang/String;", "GetGetClusterText_IHandler")]
		protected virtual unsafe string? GetClusterText (int bucket)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The bucket int is passed on unchanged; nothing here limits its range.
				__args [0] = new JniArgumentValue (bucket);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClusterText.(I)Ljava/lang/String;", this, __args);
				// GetString turns the returned Java String into a managed string and, with
				// TransferLocalRef, deletes the local reference afterwards; a Java null gives
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Cached delegate for getColor(int), an int-in, int-out callback.
		static Delegate cb_getColor_I;
#pragma warning disable 0169
		// Handler named in GetColor's Register attribute, created on first request.
		static Delegate GetGetColor_IHandler ()
		{
			if (cb_getColor_I == null)
				cb_getColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetColor_I);
			return cb_getColor_I;
		}

		// Entry point where Java passes a cluster size and expects an int back.
		static int n_GetColor_I (IntPtr jnienv, IntPtr native__this, int clusterSize)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routed through the virtual GetColor so a subclass override decides the value Java
			// gets.
			return __this.GetColor (clusterSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getColor", "(I)I", "GetGetColor_IHandler")]
		protected virtual unsafe int GetColor (int clusterSize)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// clusterSize crosses as a 32-bit JNI int with no conversion.
				__args [0] = new JniArgumentValue (clusterSize);
				// The int from Java is returned as-is; the managed side gives it no meaning of its
				// own.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getColor.(I)I", this, __args);
				return __rm;
			} finally {
			}
		}

		// Cached delegate for getDescriptorForCluster(Cluster), which returns a BitmapDescriptor
		// reference.
		static Delegate cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
		// Handler referenced from GetDescriptorForCluster's Register attribute; lazily created.
		static Delegate GetGetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_);
			return cb_getDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_;
		}

		// Java-side call into a managed subclass asking for the descriptor of one cluster.
		static IntPtr n_GetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The cluster is wrapped as ICluster while Java keeps ownership of its reference.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// The descriptor goes back to Java as a new local reference; a null from the override
			// is sent as IntPtr.Zero.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDescriptorForCluster (cluster));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getDescriptorForCluster' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;']]"
		[Register ("getDescriptorForCluster", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/BitmapDescriptor;", "GetGetDescriptorForCluster_Lcom_google_maps_android_clustering_Cluster_Handler")]
		protected virtual unsafe global::Android.Gms.Maps.Model.BitmapDescriptor? GetDescriptorForCluster (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The cluster's own handle is passed directly, with no new reference to clean up
				// afterwards.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				// Java returns a local reference to a BitmapDescriptor, or a null reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDescriptorForCluster.(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/BitmapDescriptor;", this, __args);
				// Wrapping with TransferLocalRef consumes the local reference, so the managed
				// descriptor is all that remains of it.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.BitmapDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the cluster reachable until getDescriptorForCluster has used its handle.
				global::System.GC.KeepAlive (cluster);
			}
		}

		// Cached delegate for the getMarker overload that takes a Cluster; the overload taking a
		// ClusterItem has its own field below.
		static Delegate cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
		// Handler named in the Cluster overload's Register attribute, distinct from the
		// ClusterItem overload's handler.
		static Delegate GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_getMarker_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMarker_Lcom_google_maps_android_clustering_Cluster_);
			return cb_getMarker_Lcom_google_maps_android_clustering_Cluster_;
		}

		// Entered when Java calls getMarker with a Cluster on a managed subclass.
		static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapping as ICluster makes C# pick the ICluster overload of GetMarker on the next
			// line.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// The marker found by the override goes back as a new local reference, or IntPtr.Zero
			// for null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarker (cluster));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;']]"
		[Register ("getMarker", "(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_Cluster_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Marker? GetMarker (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the cluster's existing handle; C# picks this overload when the argument's
				// static type is ICluster.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				// The Cluster parameter in this key keeps its cached method ID separate from the
				// ClusterItem overload's.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMarker.(Lcom/google/maps/android/clustering/Cluster;)Lcom/google/android/gms/maps/model/Marker;", this, __args);
				// GetObject consumes the returned local reference and yields null when Java
				// returned null.
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the cluster wrapper alive through the Java call.
				global::System.GC.KeepAlive (cluster);
			}
		}

		// Cached delegate for the getMarker overload that takes a ClusterItem.
		static Delegate cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
#pragma warning disable 0169
		// Handler named in the Java.Lang.Object overload's Register attribute.
		static Delegate GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler ()
		{
			if (cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ == null)
				cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_);
			return cb_getMarker_Lcom_google_maps_android_clustering_ClusterItem_;
		}

		// Entered when Java calls getMarker with a cluster item on a managed subclass.
		static IntPtr n_GetMarker_Lcom_google_maps_android_clustering_ClusterItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The item arrives as Java.Lang.Object, the erased form of T, which selects the
			// Java.Lang.Object overload of GetMarker.
			var clusterItem = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_clusterItem, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's marker as a fresh local reference for Java, or IntPtr.Zero
			// for null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarker (clusterItem));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("getMarker", "(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;", "GetGetMarker_Lcom_google_maps_android_clustering_ClusterItem_Handler")]
		public virtual unsafe global::Android.Gms.Maps.Model.Marker? GetMarker (Java.Lang.Object? clusterItem)
		{
			// Unlike the ICluster overload, this one makes a new local reference for the item; it
			// is taken before the try so the finally block can delete it. C# picks this overload
			// when the argument's static type is Java.Lang.Object.
			var native_clusterItem = JNIEnv.ToLocalJniHandle (clusterItem);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clusterItem);
				// The ClusterItem parameter in this key selects the item overload on the Java
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMarker.(Lcom/google/maps/android/clustering/ClusterItem;)Lcom/google/android/gms/maps/model/Marker;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the local reference made before the try; skipping this would let
				// repeated calls on a long-running thread fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_clusterItem);
				// KeepAlive still matters, since the wrapper must outlive the reference made from
				// it until the call is done.
				global::System.GC.KeepAlive (clusterItem);
			}
		}

		// Cached delegate for onAdd, a callback with no arguments and no result.
		static Delegate cb_onAdd;
#pragma warning disable 0169
		// Handler named by OnAdd's Register attribute; created on first request.
		static Delegate GetOnAddHandler ()
		{
			if (cb_onAdd == null)
				cb_onAdd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAdd);
			return cb_onAdd;
		}

		// Only the peer lookup is needed here, since onAdd carries no arguments.
		static void n_OnAdd (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual OnAdd so a subclass can hook the moment Java invokes it.
			__this.OnAdd ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onAdd' and count(parameter)=0]"
		[Register ("onAdd", "()V", "GetOnAddHandler")]
		public virtual unsafe void OnAdd ()
		{
			try {
				// With no arguments the block is null; any effect comes from Java's implementation
				// or, for a subclass calling base, from Java's code reached non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdd.()V", this, null);
			} finally {
			}
		}

		// Cached delegate for onBeforeClusterItemRendered, a void callback with two references:
		// item and MarkerOptions.
		static Delegate cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
#pragma warning disable 0169
		// Handler referenced by OnBeforeClusterItemRendered's Register attribute.
		static Delegate GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler ()
		{
			if (cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
				cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_);
			return cb_onBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_;
		}

		// Receives the item and the MarkerOptions as two references owned by Java.
		static void n_OnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_markerOptions)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The item is wrapped as Java.Lang.Object because T is erased.
			var item = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer)!;
			// The MarkerOptions wrapper refers to the same Java object Java passed, so changes an
			// override makes through it reach that object.
			var markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_markerOptions, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual method so a subclass can adjust the options before Java
			// uses them.
			__this.OnBeforeClusterItemRendered (item, markerOptions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onBeforeClusterItemRendered' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='com.google.android.gms.maps.model.MarkerOptions']]"
		[Register ("onBeforeClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
		protected virtual unsafe void OnBeforeClusterItemRendered (Java.Lang.Object? item, global::Android.Gms.Maps.Model.MarkerOptions? markerOptions)
		{
			// A new local reference is made for the item, while markerOptions below passes its
			// existing handle; only the item's reference is deleted in finally.
			var native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_item);
				// A null markerOptions is sent as Java null.
				__args [1] = new JniArgumentValue ((markerOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerOptions).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBeforeClusterItemRendered.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/MarkerOptions;)V", this, __args);
			} finally {
				// Deletes the item's local reference made before the try, even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_item);
				global::System.GC.KeepAlive (item);
				// Both wrappers are kept alive, the options one because only its raw handle was
				// passed.
				global::System.GC.KeepAlive (markerOptions);
			}
		}

		// Cached delegate for onBeforeClusterRendered, taking a Cluster and MarkerOptions.
		static Delegate cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
#pragma warning disable 0169
		// Handler named in OnBeforeClusterRendered's Register attribute; lazily built.
		static Delegate GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler ()
		{
			if (cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ == null)
				cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_);
			return cb_onBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_;
		}

		// Entry point for Java's onBeforeClusterRendered on a managed subclass.
		static void n_OnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_markerOptions)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Cluster wrapped as ICluster, reference left with Java.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// The options wrapper points at Java's MarkerOptions object, not at a separate managed
			// copy of its settings.
			var markerOptions = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.MarkerOptions> (native_markerOptions, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override runs here with both wrappers.
			__this.OnBeforeClusterRendered (cluster, markerOptions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onBeforeClusterRendered' and count(parameter)=2 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.maps.model.MarkerOptions']]"
		[Register ("onBeforeClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V", "GetOnBeforeClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_MarkerOptions_Handler")]
		protected virtual unsafe void OnBeforeClusterRendered (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.MarkerOptions? markerOptions)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Both arguments pass their existing handles, so no local references need deleting
				// afterwards.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				__args [1] = new JniArgumentValue ((markerOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markerOptions).Handle);
				// Void Java call; when reached from an override's base call it runs Java's code
				// non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBeforeClusterRendered.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/MarkerOptions;)V", this, __args);
			} finally {
				// Keeps both wrappers reachable until the call has returned.
				global::System.GC.KeepAlive (cluster);
				global::System.GC.KeepAlive (markerOptions);
			}
		}

		// Cached delegate for onClusterItemRendered, taking an item and the Marker made for it.
		static Delegate cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler referenced from OnClusterItemRendered's Register attribute.
		static Delegate GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Java passes the item and its Marker as references it still owns.
		static void n_OnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusterItem, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as Java.Lang.Object since the item's type parameter is erased.
			var clusterItem = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_clusterItem, JniHandleOwnership.DoNotTransfer)!;
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets a subclass act on the marker once Java reports the item
			// rendered.
			__this.OnClusterItemRendered (clusterItem, marker);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterItemRendered' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterItemRendered", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterItemRendered_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterItemRendered (Java.Lang.Object? clusterItem, global::Android.Gms.Maps.Model.Marker? marker)
		{
			// The item gets a new local reference before the try; the marker below reuses its own
			// handle.
			var native_clusterItem = JNIEnv.ToLocalJniHandle (clusterItem);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_clusterItem);
				// A null marker is passed as Java null.
				__args [1] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClusterItemRendered.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
			} finally {
				// Deletes the item's local reference; only this one was created by the method.
				JNIEnv.DeleteLocalRef (native_clusterItem);
				global::System.GC.KeepAlive (clusterItem);
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for onClusterItemUpdated, taking an item and its Marker.
		static Delegate cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler named in OnClusterItemUpdated's Register attribute, created once.
		static Delegate GetOnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Entry point used when Java reports an item update to a managed subclass.
		static void n_OnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Item wrapped as Java.Lang.Object without taking Java's reference.
			var item = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer)!;
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual method so an override sees the item and marker.
			__this.OnClusterItemUpdated (item, marker);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterItemUpdated' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterItemUpdated", "(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterItemUpdated_Lcom_google_maps_android_clustering_ClusterItem_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterItemUpdated (Java.Lang.Object? item, global::Android.Gms.Maps.Model.Marker? marker)
		{
			// New local reference for the item, taken before the try so finally can release it.
			var native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_item);
				// The marker passes its existing handle, so nothing extra is released for it.
				__args [1] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClusterItemUpdated.(Lcom/google/maps/android/clustering/ClusterItem;Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
			} finally {
				// Releases the item's local reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_item);
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for onClusterRendered, taking a Cluster and its Marker.
		static Delegate cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler referenced by OnClusterRendered's Register attribute.
		static Delegate GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Entered when Java reports a rendered cluster to a managed subclass.
		static void n_OnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The cluster is wrapped as ICluster; Java still owns the reference.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual method so a subclass can act on the cluster's marker.
			__this.OnClusterRendered (cluster, marker);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterRendered' and count(parameter)=2 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterRendered", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterRendered_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterRendered (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.Marker? marker)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Cluster and marker both pass existing handles; null becomes Java null.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				__args [1] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				// Void call; the key's Cluster and Marker types must match Java's signature
				// exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClusterRendered.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
			} finally {
				// Holds both wrappers until Java has finished with their handles.
				global::System.GC.KeepAlive (cluster);
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for onClusterUpdated, taking a Cluster and its Marker.
		static Delegate cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
#pragma warning disable 0169
		// Handler named in OnClusterUpdated's Register attribute; built lazily.
		static Delegate GetOnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler ()
		{
			if (cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ == null)
				cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_);
			return cb_onClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_;
		}

		// Entry point for Java's onClusterUpdated on a managed subclass.
		static void n_OnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster, IntPtr native_marker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// The marker wrapper refers to Java's live Marker object.
			var marker = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Model.Marker> (native_marker, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override handles the update here.
			__this.OnClusterUpdated (cluster, marker);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClusterUpdated' and count(parameter)=2 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.maps.model.Marker']]"
		[Register ("onClusterUpdated", "(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", "GetOnClusterUpdated_Lcom_google_maps_android_clustering_Cluster_Lcom_google_android_gms_maps_model_Marker_Handler")]
		protected virtual unsafe void OnClusterUpdated (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster, global::Android.Gms.Maps.Model.Marker? marker)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Existing handles for both arguments; no local references are created, so the
				// finally block only keeps objects alive.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				__args [1] = new JniArgumentValue ((marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marker).Handle);
				// Void Java call routed through the cached method ID for this signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClusterUpdated.(Lcom/google/maps/android/clustering/Cluster;Lcom/google/android/gms/maps/model/Marker;)V", this, __args);
			} finally {
				// Keeps the cluster and marker wrappers reachable until the call completes.
				global::System.GC.KeepAlive (cluster);
				global::System.GC.KeepAlive (marker);
			}
		}

		// Cached delegate for onClustersChanged(Set), a void callback taking one set of clusters.
		static Delegate cb_onClustersChanged_Ljava_util_Set_;
#pragma warning disable 0169
		// Handler referenced from OnClustersChanged's Register attribute.
		static Delegate GetOnClustersChanged_Ljava_util_Set_Handler ()
		{
			if (cb_onClustersChanged_Ljava_util_Set_ == null)
				cb_onClustersChanged_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClustersChanged_Ljava_util_Set_);
			return cb_onClustersChanged_Ljava_util_Set_;
		}

		// Java passes its Set of clusters as one reference.
		static void n_OnClustersChanged_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clusters)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps Java's Set as a managed ICollection without taking ownership of
			// the reference.
			var clusters = global::Android.Runtime.JavaSet.FromJniHandle (native_clusters, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual method so a subclass override receives the new clusters.
			__this.OnClustersChanged (clusters);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onClustersChanged' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;? extends com.google.maps.android.clustering.Cluster&lt;T&gt;&gt;']]"
		[Register ("onClustersChanged", "(Ljava/util/Set;)V", "GetOnClustersChanged_Ljava_util_Set_Handler")]
		public virtual unsafe void OnClustersChanged (global::System.Collections.ICollection? clusters)
		{
			// JavaSet.ToLocalJniHandle turns the managed collection into a local reference usable
			// as a java.util.Set argument; it is taken before the try so the finally block can
			// delete it.
			var native_clusters = global::Android.Runtime.JavaSet.ToLocalJniHandle (clusters);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clusters);
				// The key names java.util.Set, so Java receives a Set whatever concrete collection
				// the caller passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClustersChanged.(Ljava/util/Set;)V", this, __args);
			} finally {
				// Deletes the set's local reference, including when the Java call throws.
				JNIEnv.DeleteLocalRef (native_clusters);
				global::System.GC.KeepAlive (clusters);
			}
		}

		// Cached delegate for onRemove, a no-argument void callback.
		static Delegate cb_onRemove;
#pragma warning disable 0169
		// Handler named in OnRemove's Register attribute; created on first request.
		static Delegate GetOnRemoveHandler ()
		{
			if (cb_onRemove == null)
				cb_onRemove = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRemove);
			return cb_onRemove;
		}

		// Peer lookup only, since onRemove carries no arguments.
		static void n_OnRemove (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override of OnRemove runs here.
			__this.OnRemove ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='onRemove' and count(parameter)=0]"
		[Register ("onRemove", "()V", "GetOnRemoveHandler")]
		public virtual unsafe void OnRemove ()
		{
			try {
				// No arguments; the null block tells InstanceMethods there is nothing to pass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRemove.()V", this, null);
			} finally {
			}
		}

		// Cached delegate for setAnimation(boolean).
		static Delegate cb_setAnimation_Z;
#pragma warning disable 0169
		// Handler referenced by SetAnimation's Register attribute.
		static Delegate GetSetAnimation_ZHandler ()
		{
			if (cb_setAnimation_Z == null)
				cb_setAnimation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAnimation_Z);
			return cb_setAnimation_Z;
		}

		// A JNI boolean (Z) arrives here as a C# bool.
		static void n_SetAnimation_Z (IntPtr jnienv, IntPtr native__this, bool animate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routed through the virtual method so a subclass can intercept the flag.
			__this.SetAnimation (animate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setAnimation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnimation", "(Z)V", "GetSetAnimation_ZHandler")]
		public virtual unsafe void SetAnimation (bool animate)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The bool fills a single JNI boolean slot.
				__args [0] = new JniArgumentValue (animate);
				// Z in the signature key is JNI's boolean, V its void return.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAnimation.(Z)V", this, __args);
			} finally {
			}
		}

		// Cached delegate for setAnimationDuration(long).
		static Delegate cb_setAnimationDuration_J;
#pragma warning disable 0169
		// Handler named in SetAnimationDuration's Register attribute.
		static Delegate GetSetAnimationDuration_JHandler ()
		{
			if (cb_setAnimationDuration_J == null)
				cb_setAnimationDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAnimationDuration_J);
			return cb_setAnimationDuration_J;
		}

		// J is JNI's 64-bit long, so the duration reaches C# with no narrowing.
		static void n_SetAnimationDuration_J (IntPtr jnienv, IntPtr native__this, long animationDurationMs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override receives the value unchecked; zero or negative values pass
			// straight through.
			__this.SetAnimationDuration (animationDurationMs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setAnimationDuration' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setAnimationDuration", "(J)V", "GetSetAnimationDuration_JHandler")]
		public virtual unsafe void SetAnimationDuration (long animationDurationMs)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The full 64-bit value is placed in the slot; no clamping happens on this side.
				__args [0] = new JniArgumentValue (animationDurationMs);
				// Void Java call keyed by the J (long) signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAnimationDuration.(J)V", this, __args);
			} finally {
			}
		}

		// Cached delegate for setOnClusterClickListener.
		static Delegate cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
#pragma warning disable 0169
		// Handler referenced by SetOnClusterClickListener's Register attribute.
		static Delegate GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler ()
		{
			if (cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ == null)
				cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_);
			return cb_setOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_;
		}

		// Java passes the listener as a reference it continues to own.
		static void n_SetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as the managed listener interface so an override can inspect or replace it.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual setter so a subclass sees the listener first.
			__this.SetOnClusterClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterClickListener&lt;T&gt;']]"
		[Register ("setOnClusterClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", "GetSetOnClusterClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterClickListener_Handler")]
		public virtual unsafe void SetOnClusterClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as Java null; how Java treats null is up to its
				// implementation.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Note the $ in the key: the listener is a nested Java type inside ClusterManager.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterClickListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper alive while Java receives its handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for setOnClusterInfoWindowClickListener.
		static Delegate cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
#pragma warning disable 0169
		// Handler named by the info-window click setter's Register attribute.
		static Delegate GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ == null)
				cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_);
			return cb_setOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_;
		}

		// Entry point for Java's setter on a managed subclass.
		static void n_SetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java listener as IOnClusterInfoWindowClickListener.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override is invoked here.
			__this.SetOnClusterInfoWindowClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowClickListener&lt;T&gt;']]"
		[Register ("setOnClusterInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", "GetSetOnClusterInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowClickListener_Handler")]
		public virtual unsafe void SetOnClusterInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the listener's own handle, or Java null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The nested ClusterManager$OnClusterInfoWindowClickListener type in the key must
				// match Java's exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterInfoWindowClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowClickListener;)V", this, __args);
			} finally {
				// Holds the wrapper until the call returns.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for setOnClusterInfoWindowLongClickListener.
		static Delegate cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
#pragma warning disable 0169
		// Handler named in the long-click setter's Register attribute.
		static Delegate GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler ()
		{
			if (cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ == null)
				cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_);
			return cb_setOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_;
		}

		// Java hands over the long-click listener reference.
		static void n_SetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as IOnClusterInfoWindowLongClickListener while Java keeps the reference.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call so a subclass can wrap or replace the listener.
			__this.SetOnClusterInfoWindowLongClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterInfoWindowLongClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterInfoWindowLongClickListener&lt;T&gt;']]"
		[Register ("setOnClusterInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V", "GetSetOnClusterInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterInfoWindowLongClickListener_Handler")]
		public virtual unsafe void SetOnClusterInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterInfoWindowLongClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Existing handle or Java null for the listener.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void call keyed by the nested long-click listener type.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterInfoWindowLongClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterInfoWindowLongClickListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper reachable during the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for setOnClusterItemClickListener.
		static Delegate cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
#pragma warning disable 0169
		// Handler named by SetOnClusterItemClickListener's Register attribute.
		static Delegate GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler ()
		{
			if (cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ == null)
				cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_);
			return cb_setOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_;
		}

		// Entry point when Java sets an item click listener on a managed subclass.
		static void n_SetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is wrapped as IOnClusterItemClickListener.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override gets the listener here.
			__this.SetOnClusterItemClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterItemClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemClickListener&lt;T&gt;']]"
		[Register ("setOnClusterItemClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", "GetSetOnClusterItemClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemClickListener_Handler")]
		public virtual unsafe void SetOnClusterItemClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the listener handle; null becomes Java null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void Java call for the item click listener setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterItemClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemClickListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has it.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for setOnClusterItemInfoWindowClickListener.
		static Delegate cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
#pragma warning disable 0169
		// Handler referenced by the item info-window click setter's Register attribute.
		static Delegate GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler ()
		{
			if (cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ == null)
				cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_);
			return cb_setOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_;
		}

		// Java supplies the item info-window click listener reference.
		static void n_SetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as IOnClusterItemInfoWindowClickListener without owning it.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual setter for subclass overrides.
			__this.SetOnClusterItemInfoWindowClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterItemInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowClickListener&lt;T&gt;']]"
		[Register ("setOnClusterItemInfoWindowClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", "GetSetOnClusterItemInfoWindowClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowClickListener_Handler")]
		public virtual unsafe void SetOnClusterItemInfoWindowClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Existing handle of the listener, or Java null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void call keyed by ClusterManager$OnClusterItemInfoWindowClickListener.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterItemInfoWindowClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowClickListener;)V", this, __args);
			} finally {
				// Holds the wrapper through the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for setOnClusterItemInfoWindowLongClickListener.
		static Delegate cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
#pragma warning disable 0169
		// Handler named in the item info-window long-click setter's Register attribute.
		static Delegate GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler ()
		{
			if (cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ == null)
				cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_);
			return cb_setOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_;
		}

		// Entry point for Java's item long-click setter on a managed subclass.
		static void n_SetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as IOnClusterItemInfoWindowLongClickListener.
			var listener = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			// A subclass override can act on the listener here.
			__this.SetOnClusterItemInfoWindowLongClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='setOnClusterItemInfoWindowLongClickListener' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.ClusterManager.OnClusterItemInfoWindowLongClickListener&lt;T&gt;']]"
		[Register ("setOnClusterItemInfoWindowLongClickListener", "(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V", "GetSetOnClusterItemInfoWindowLongClickListener_Lcom_google_maps_android_clustering_ClusterManager_OnClusterItemInfoWindowLongClickListener_Handler")]
		public virtual unsafe void SetOnClusterItemInfoWindowLongClickListener (global::Android.Gms.Maps.Utils.Clustering.ClusterManager.IOnClusterItemInfoWindowLongClickListener? listener)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Listener handle passed as-is; null becomes Java null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Void call whose key names the nested item long-click listener type.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClusterItemInfoWindowLongClickListener.(Lcom/google/maps/android/clustering/ClusterManager$OnClusterItemInfoWindowLongClickListener;)V", this, __args);
			} finally {
				// Keeps the listener reachable until the call completes.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Cached delegate for shouldRender(Set, Set), which returns a boolean to Java.
		static Delegate cb_shouldRender_Ljava_util_Set_Ljava_util_Set_;
#pragma warning disable 0169
		// Handler referenced from ShouldRender's Register attribute.
		static Delegate GetShouldRender_Ljava_util_Set_Ljava_util_Set_Handler ()
		{
			if (cb_shouldRender_Ljava_util_Set_Ljava_util_Set_ == null)
				cb_shouldRender_Ljava_util_Set_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_ShouldRender_Ljava_util_Set_Ljava_util_Set_);
			return cb_shouldRender_Ljava_util_Set_Ljava_util_Set_;
		}

		// Java passes the old and new cluster sets and expects a boolean answer.
		static bool n_ShouldRender_Ljava_util_Set_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldClusters, IntPtr native_newClusters)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Old set wrapped as ICollection; Java keeps the reference.
			var oldClusters = global::Android.Runtime.JavaSet.FromJniHandle (native_oldClusters, JniHandleOwnership.DoNotTransfer)!;
			// New set wrapped the same way, independently of the old one.
			var newClusters = global::Android.Runtime.JavaSet.FromJniHandle (native_newClusters, JniHandleOwnership.DoNotTransfer)!;
			// The override's decision is returned to Java as a JNI boolean.
			bool __ret = __this.ShouldRender (oldClusters, newClusters);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='shouldRender' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;? extends com.google.maps.android.clustering.Cluster&lt;T&gt;&gt;'] and parameter[2][@type='java.util.Set&lt;? extends com.google.maps.android.clustering.Cluster&lt;T&gt;&gt;']]"
		[Register ("shouldRender", "(Ljava/util/Set;Ljava/util/Set;)Z", "GetShouldRender_Ljava_util_Set_Ljava_util_Set_Handler")]
		protected virtual unsafe bool ShouldRender (global::System.Collections.ICollection? oldClusters, global::System.Collections.ICollection? newClusters)
		{
			// Both sets are turned into local references before the try, so the finally block can
			// delete each one.
			var native_oldClusters = global::Android.Runtime.JavaSet.ToLocalJniHandle (oldClusters);
			// Made the same way as the old set; the two references are separate and each is
			// released.
			var native_newClusters = global::Android.Runtime.JavaSet.ToLocalJniHandle (newClusters);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_oldClusters);
				__args [1] = new JniArgumentValue (native_newClusters);
				// Java's boolean result comes back as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldRender.(Ljava/util/Set;Ljava/util/Set;)Z", this, __args);
				return __rm;
			} finally {
				// Releases the old set's local reference.
				JNIEnv.DeleteLocalRef (native_oldClusters);
				// Releases the new set's local reference, even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_newClusters);
				global::System.GC.KeepAlive (oldClusters);
				global::System.GC.KeepAlive (newClusters);
			}
		}

		// Cached delegate for shouldRenderAsCluster(Cluster), a boolean-returning callback.
		static Delegate cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
#pragma warning disable 0169
		// Handler named by ShouldRenderAsCluster's Register attribute.
		static Delegate GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler ()
		{
			if (cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ == null)
				cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_);
			return cb_shouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_;
		}

		// Java asks, for one cluster, whether a managed subclass wants it drawn as a cluster.
		static bool n_ShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cluster)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.View.DefaultClusterRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Cluster wrapped as ICluster; Java keeps the reference.
			var cluster = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.ICluster> (native_cluster, JniHandleOwnership.DoNotTransfer)!;
			// The virtual method's answer goes straight back to Java.
			bool __ret = __this.ShouldRenderAsCluster (cluster);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.maps.android.clustering.view']/class[@name='DefaultClusterRenderer']/method[@name='shouldRenderAsCluster' and count(parameter)=1 and parameter[1][@type='com.google.maps.android.clustering.Cluster&lt;T&gt;']]"
		[Register ("shouldRenderAsCluster", "(Lcom/google/maps/android/clustering/Cluster;)Z", "GetShouldRenderAsCluster_Lcom_google_maps_android_clustering_Cluster_Handler")]
		protected virtual unsafe bool ShouldRenderAsCluster (global::Android.Gms.Maps.Utils.Clustering.ICluster? cluster)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the cluster's own handle; a null cluster becomes Java null.
				__args [0] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				// For a managed subclass this reaches Java's implementation non-virtually, which
				// lets an override call base and then adjust the answer.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldRenderAsCluster.(Lcom/google/maps/android/clustering/Cluster;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the cluster wrapper alive until the Java call has returned.
				global::System.GC.KeepAlive (cluster);
			}
		}
	}
}

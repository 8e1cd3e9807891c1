/*
 * Binds a Java clustering-algorithm base class to managed code in both directions. Managed calls
 * into Java go through the shared _members table, which also holds the type's JNI class. Java
 * reaches managed overrides through the n_ entry points: each Register attribute names a
 * Get...Handler method, which builds a delegate on first use and caches it in a static cb_ field.
 * That delegate finds the managed peer for the Java this and calls the abstract or virtual member.
 * Items and cluster sets cross the boundary as wrappers over Java collections or as new local
 * references.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using Java.Util;

namespace Android.Gms.Maps.Utils.Clustering.Algorithm
{
    /// <summary>
    /// DoNotGenerateAcw stops a Java callable wrapper from being made for this type, because the
    /// Java class already exists; managed subclasses still get their own. The type-parameter
    /// attribute only records the Java generic bound, so on the managed side items are plain
    /// Java.Lang.Object values.
    /// </summary>
    [global::Android.Runtime.Register("com/google/maps/android/clustering/algo/AbstractAlgorithm", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T extends com.google.maps.android.clustering.ClusterItem" })]
    public abstract class AbstractAlgorithm : global::Java.Lang.Object, IAlgorithm
    {
        // Single lookup table tying the JNI class name to this managed type. Every method,
        // constructor and class-handle lookup below goes through it, so both strings must match
        // the Java class exactly.
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/maps/android/clustering/algo/AbstractAlgorithm", typeof (AbstractAlgorithm));

        // Raw JNI handle of the Java class, read from the cached peer type in _members.
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Returns the same table so that the base Java.Lang.Object code resolves members against
        // this class and not against java.lang.Object.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        // Together with ThresholdType, this marks the class that declares the bound methods. The
        // invoke helpers use it to choose between a virtual and a non-virtual JNI call.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // When the runtime type is a managed subclass and not this type, calls such as Lock go
        // non-virtually to the Java implementation. This means base.Lock() in an override does not
        // loop back into n_Lock.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        // Used when the runtime wraps a Java object that already exists. transfer decides whether
        // the wrapper takes over the incoming reference or leaves it with the caller.
        protected AbstractAlgorithm(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AbstractAlgorithm () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The peer already has a handle, for example when it was activated from the Java side,
            // so no second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {

                global::Java.Interop.JniObjectReference o;
                // Passing GetType() means a managed subclass gets an instance of its own Java
                // wrapper class, not of this abstract Java class, which could not be instantiated.
                o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // TransferLocalRef hands the local reference to this wrapper, which turns it into
                // the handle it keeps.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor on the object that was just allocated. It
                // must follow SetHandle so that callbacks made during construction can find this
                // peer.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Cached callback delegates, one for each Java method a subclass may override. They are
        // static, shared by all instances, and stay null until the runtime first asks for that
        // method's handler.
        static Delegate cb_lock;
		static Delegate cb_unlock;
		static Delegate cb_addItem_Ljava_lang_Object_;
		static Delegate cb_addItems_Ljava_util_Collection_;
		static Delegate cb_clearItems;
		static Delegate cb_getClusters_F;
		static Delegate cb_removeItem_Ljava_lang_Object_;
		static Delegate cb_removeItems_Ljava_util_Collection_;
		static Delegate cb_updateItem_Ljava_lang_Object_;
		static Delegate cb_getItems;
		static Delegate cb_getMaxDistanceBetweenClusteredItems;
		static Delegate cb_setMaxDistanceBetweenClusteredItems_I;
		
		// Named by the Register attribute on Lock. The runtime calls it when it registers native
		// methods for a managed subclass. The cast picks the marshal delegate type whose signature
		// matches n_Lock.
		static Delegate GetLockHandler ()
		{
			if (cb_lock == null)
				cb_lock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Lock);
			return cb_lock;
		}

		// Entry point when Java calls lock() on a managed subclass. GetObject with DoNotTransfer
		// finds the existing managed peer without taking ownership of the reference, and the call
		// then dispatches to the override.
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Lock ();
		}

		// Lock and Unlock are virtual, not abstract: unless overridden, they simply forward to the
		// Java implementation.
		[global::Android.Runtime.Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("lock.()V", this, null);
			} finally {
			}
		}

		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock == null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unlock);
			return cb_unlock;
		}

		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unlock ();
		}

		[global::Android.Runtime.Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unlock.()V", this, null);
			} finally {
			}
		}

		static Delegate GetAddItem_Ljava_lang_Object_Handler ()
		{
			if (cb_addItem_Ljava_lang_Object_ == null)
				cb_addItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItem_Ljava_lang_Object_);
			return cb_addItem_Ljava_lang_Object_;
		}

		// The bool the override returns goes straight back to the Java caller.
		static bool n_AddItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// item is null when Java passes null, and the override receives that null unchanged.
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddItem (item);
			return __ret;
		}

		static Delegate GetAddItems_Ljava_util_Collection_Handler ()
		{
			if (cb_addItems_Ljava_util_Collection_ == null)
				cb_addItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddItems_Ljava_util_Collection_);
			return cb_addItems_Ljava_util_Collection_;
		}

		static bool n_AddItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java collection as an ICollection without copying its ownership, so the
			// override sees the Java-side items through the wrapper.
			global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddItems (items);
			return __ret;
		}

		static Delegate GetClearItemsHandler ()
		{
			if (cb_clearItems == null)
				cb_clearItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearItems);
			return cb_clearItems;
		}

		static void n_ClearItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearItems ();
		}

		static Delegate GetGetClusters_FHandler ()
		{
			if (cb_getClusters_F == null)
				cb_getClusters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_GetClusters_F);
			return cb_getClusters_F;
		}

		// zoom arrives as a JNI float and is handed to GetClusters unchanged.
		static IntPtr n_GetClusters_F (IntPtr jnienv, IntPtr native__this, float zoom)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java declares getClusters as returning java.util.Set, so the managed ICollection
			// result is converted to a Java set and returned as a local reference for the Java
			// caller.
			return global::Android.Runtime.JavaSet.ToLocalJniHandle (__this.GetClusters (zoom));
		}

		static Delegate GetRemoveItem_Ljava_lang_Object_Handler ()
		{
			if (cb_removeItem_Ljava_lang_Object_ == null)
				cb_removeItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItem_Ljava_lang_Object_);
			return cb_removeItem_Ljava_lang_Object_;
		}

		static bool n_RemoveItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveItem (item);
			return __ret;
		}

		static Delegate GetRemoveItems_Ljava_util_Collection_Handler ()
		{
			if (cb_removeItems_Ljava_util_Collection_ == null)
				cb_removeItems_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveItems_Ljava_util_Collection_);
			return cb_removeItems_Ljava_util_Collection_;
		}

		static bool n_RemoveItems_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.ICollection? items = global::Android.Runtime.JavaCollection.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveItems (items);
			return __ret;
		}

		static Delegate GetUpdateItem_Ljava_lang_Object_Handler ()
		{
			if (cb_updateItem_Ljava_lang_Object_ == null)
				cb_updateItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_UpdateItem_Ljava_lang_Object_);
			return cb_updateItem_Ljava_lang_Object_;
		}

		static bool n_UpdateItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateItem (item);
			return __ret;
		}

		static Delegate GetGetItemsHandler ()
		{
			if (cb_getItems == null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
			return cb_getItems;
		}

		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Items collection into a local reference to a
			// java.util.Collection, matching the getItems signature.
			return global::Android.Runtime.JavaCollection.ToLocalJniHandle (__this.Items);
		}

		static Delegate GetGetMaxDistanceBetweenClusteredItemsHandler ()
		{
			if (cb_getMaxDistanceBetweenClusteredItems == null)
				cb_getMaxDistanceBetweenClusteredItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxDistanceBetweenClusteredItems);
			return cb_getMaxDistanceBetweenClusteredItems;
		}

		// Reads the abstract property getter, so the value Java sees is whatever the managed
		// subclass stores.
		static int n_GetMaxDistanceBetweenClusteredItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxDistanceBetweenClusteredItems;
		}

		static Delegate GetSetMaxDistanceBetweenClusteredItems_IHandler ()
		{
			if (cb_setMaxDistanceBetweenClusteredItems_I == null)
				cb_setMaxDistanceBetweenClusteredItems_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxDistanceBetweenClusteredItems_I);
			return cb_setMaxDistanceBetweenClusteredItems_I;
		}

		static void n_SetMaxDistanceBetweenClusteredItems_I (IntPtr jnienv, IntPtr native__this, int maxDistance)
		{
			global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Maps.Utils.Clustering.Algorithm.AbstractAlgorithm> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's setter call becomes a managed property assignment; no range check is done
			// here.
			__this.MaxDistanceBetweenClusteredItems = maxDistance;
		}

		// Abstract members have no Java fallback here, so every managed subclass must implement
		// them. The Register data ties each one to its Java name, JNI signature and handler
		// method.
		[global::Android.Runtime.Register ("addItem", "(Ljava/lang/Object;)Z", "GetAddItem_Ljava_lang_Object_Handler")]
		public abstract bool AddItem (global::Java.Lang.Object? item);

		[global::Android.Runtime.Register ("addItems", "(Ljava/util/Collection;)Z", "GetAddItems_Ljava_util_Collection_Handler")]
		public abstract bool AddItems (global::System.Collections.ICollection? items);

		[global::Android.Runtime.Register ("clearItems", "()V", "GetClearItemsHandler")]
		public abstract void ClearItems ();

		// The return type is ICollection, but the Java signature promises a Set, so an override
		// should return set-like contents.
		[global::Android.Runtime.Register ("getClusters", "(F)Ljava/util/Set;", "GetGetClusters_FHandler")]
		public abstract global::System.Collections.ICollection? GetClusters (float zoom);

		[global::Android.Runtime.Register ("removeItem", "(Ljava/lang/Object;)Z", "GetRemoveItem_Ljava_lang_Object_Handler")]
		public abstract bool RemoveItem (global::Java.Lang.Object? item);

		[global::Android.Runtime.Register ("removeItems", "(Ljava/util/Collection;)Z", "GetRemoveItems_Ljava_util_Collection_Handler")]
		public abstract bool RemoveItems (global::System.Collections.ICollection? items);

		[global::Android.Runtime.Register ("updateItem", "(Ljava/lang/Object;)Z", "GetUpdateItem_Ljava_lang_Object_Handler")]
		public abstract bool UpdateItem (global::Java.Lang.Object? item);

		// The Register attribute sits on the getter, because the Java side exposes only
		// getItems().
		public abstract global::System.Collections.ICollection? Items {
			[global::Android.Runtime.Register ("getItems", "()Ljava/util/Collection;", "GetGetItemsHandler")]
			get;
		}

		// Each accessor is registered on its own, so Java can call the getter and the setter of a
		// managed override separately.
		public abstract int MaxDistanceBetweenClusteredItems {
			[global::Android.Runtime.Register ("getMaxDistanceBetweenClusteredItems", "()I", "GetGetMaxDistanceBetweenClusteredItemsHandler")]
			get;
			[global::Android.Runtime.Register ("setMaxDistanceBetweenClusteredItems", "(I)V", "GetSetMaxDistanceBetweenClusteredItems_IHandler")]
			set;
		}
	}
}

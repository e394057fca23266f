/*
 * Wraps three Windows Runtime cloud-files objects so managed code can create them, read and write
 * their fields, and pass them back to native code: a property definition, an item property and a
 * sync-root description. Each wrapper holds one object reference in _inner, narrowed to its
 * default interface in the internal constructor. The public constructor activates a fresh native
 * instance, chains into that constructor, then registers the wrapper against the native pointer.
 * Every property getter and setter passes _inner, or a lazily queried reference for a later
 * interface, to a static ABI helper, so each access is a native call. Equality, hashing and
 * interface queries all go through the native pointer held by _inner.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    /// <summary>
    /// Managed wrapper for a native property definition with a numeric Id and a display-name
    /// resource string. Apart from the object reference, it keeps only two lazily created
    /// dictionaries that the interop layer uses.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Storage.Provider.CloudFilesContract")]
    [global::WinRT.ProjectedRuntimeClass(nameof(_default))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Storage.Provider.CloudFilesContract), 65536u)]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    internal sealed class StorageProviderItemPropertyDefinition : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<StorageProviderItemPropertyDefinition>
    {
        /// <summary>
        /// The only link to the native object: the internal constructor assigns it, and every
        /// member below reads through it.
        /// </summary>
        private WinRT.IObjectReference _inner;
        private IStorageProviderItemPropertyDefinition _default => null;

        /// <summary>
        /// Activates a new native instance and chains into the internal constructor, so _inner is
        /// already narrowed to the default interface when this body runs. ThisPtr can only be read
        /// after that, which is why registration comes here and not earlier.
        /// RegisterObjectForInterface associates this wrapper with the native pointer for the
        /// interop layer.
        /// </summary>
        public StorageProviderItemPropertyDefinition() : this(WinRT.ActivationFactory<global::Windows.Storage.Provider.StorageProviderItemPropertyDefinition>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer maps to null without calling the marshaler. Any other pointer is handed
        /// to MarshalInspectable, which resolves it to a wrapper of this type.
        /// </summary>
        public static global::Windows.Storage.Provider.StorageProviderItemPropertyDefinition FromAbi(nint thisPtr) =>
            thisPtr == global::System.IntPtr.Zero ? null : WinRT.MarshalInspectable<global::Windows.Storage.Provider.StorageProviderItemPropertyDefinition>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the incoming reference by querying for the IID taken from the
        /// IStorageProviderItemPropertyDefinition helper type. All later calls use the narrowed
        /// reference stored here.
        /// </summary>
        internal StorageProviderItemPropertyDefinition(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderItemPropertyDefinition).GetHelperType()));
        }


        /// <summary>
        /// Identity is the native pointer, not the managed reference, so two distinct wrappers over
        /// the same native interface pointer compare equal. A null side counts as pointer zero:
        /// null == null is true, while null compared with a wrapper whose pointer is nonzero is
        /// false.
        /// </summary>
        public static bool operator ==(StorageProviderItemPropertyDefinition x, StorageProviderItemPropertyDefinition y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(StorageProviderItemPropertyDefinition x, StorageProviderItemPropertyDefinition y) => !(x == y);
        /// <summary>
        /// Both Equals overloads reuse the operator, so they always agree with it. The object
        /// overload returns false for any argument of another type, including null.
        /// </summary>
        public bool Equals(StorageProviderItemPropertyDefinition other) => this == other;
        public override bool Equals(object obj) => obj is StorageProviderItemPropertyDefinition other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Reports that the native object can be unwrapped and exposes _inner as that object;
        /// GetInterface below forwards queries to it.
        /// </summary>
        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Reads the native interface pointer from _inner; equality, hashing and constructor
        /// registration all depend on this value.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Per-instance cache of interface references keyed by managed type, exposed to the interop
        /// layer through IWinRTObject. It starts null and is created on first use.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Lazy creation without a lock: CompareExchange stores a new dictionary only if the field
        /// is still null, and returns the previous value. If another thread stored one first, that
        /// non-null value is returned and the new dictionary is dropped. If this call won, the
        /// result is null and the field is read back, now holding the dictionary just stored.
        /// Either way, every caller gets the same instance.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;

        /// <summary>
        /// Second lazily created dictionary, holding extra per-type data the interop layer attaches
        /// to this object. It uses the same CompareExchange pattern as the cache above.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null) ?? _additionalTypeData;

        /// <summary>
        /// The default interface is _inner itself, so these properties need no extra interface
        /// query.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderItemPropertyDefinition => _inner;

        /// <summary>
        /// Each access crosses into native code: the getter fetches the current string and the
        /// setter writes it. Nothing is cached on the managed side.
        /// </summary>
        public string DisplayNameResource
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyDefinitionMethods.get_DisplayNameResource(_objRef_global__Windows_Storage_Provider_IStorageProviderItemPropertyDefinition);
            set => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyDefinitionMethods.set_DisplayNameResource(_objRef_global__Windows_Storage_Provider_IStorageProviderItemPropertyDefinition, value);
        }
        /// <summary>
        /// Numeric identifier, forwarded through the same reference as DisplayNameResource.
        /// </summary>
        public int Id
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyDefinitionMethods.get_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderItemPropertyDefinition);
            set => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyDefinitionMethods.set_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderItemPropertyDefinition, value);
        }

        /// <summary>
        /// Returns false for every IID, so the check in GetInterface comes down to the IInspectable
        /// comparison alone.
        /// </summary>
        bool IsOverridableInterface(in global::System.Guid iid) =>
            false;

        /// <summary>
        /// Answers COM QueryInterface calls made on this managed object by forwarding them to the
        /// wrapped native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Zeroing ppv first means every NotHandled return leaves the out pointer defined.
            ppv = global::System.IntPtr.Zero;

            // Prevent infinite recursion in case of cast between Projected RCW and native object that QIs to the projected type
            if (IsOverridableInterface(iid) || WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                // NotHandled sends the IInspectable request back to the runtime's default handling
                // instead of answering it from the native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            
            // TryAs returns an HRESULT, and any non-negative value is a success code. On success
            // ppv holds the native interface pointer and the query is reported Handled. A negative
            // HRESULT, for example when the native object does not implement the IID, yields
            // NotHandled.
            return ((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ?
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled :
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Windows.Storage.Provider
{
    /// <summary>
    /// Managed wrapper for one native item property: an integer Id, a Value string and an icon
    /// resource string. It follows the same activation, equality and query rules as
    /// StorageProviderItemPropertyDefinition. It differs only in the interface _inner is narrowed
    /// to and in the properties it forwards.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Storage.Provider.CloudFilesContract")]
    [global::WinRT.ProjectedRuntimeClass(nameof(_default))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Storage.Provider.CloudFilesContract), 65536u)]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    internal sealed class StorageProviderItemProperty : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<StorageProviderItemProperty>
    {
        /// <summary>
        /// Holds the reference narrowed to IStorageProviderItemProperty; all three properties go
        /// through it.
        /// </summary>
        private WinRT.IObjectReference _inner;
        private IStorageProviderItemProperty _default => null;

        /// <summary>
        /// Activation precedes registration for the same reason as in the class above: the chained
        /// constructor must set _inner before ThisPtr can be read.
        /// </summary>
        public StorageProviderItemProperty() : this(WinRT.ActivationFactory<global::Windows.Storage.Provider.StorageProviderItemProperty>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer yields null; otherwise the marshaler resolves the pointer to a
        /// StorageProviderItemProperty wrapper.
        /// </summary>
        public static global::Windows.Storage.Provider.StorageProviderItemProperty FromAbi(nint thisPtr) =>
            thisPtr == global::System.IntPtr.Zero ? null : WinRT.MarshalInspectable<global::Windows.Storage.Provider.StorageProviderItemProperty>.FromAbi(thisPtr);
        internal StorageProviderItemProperty(WinRT.IObjectReference objRef)
        {
            // Queries for IStorageProviderItemProperty using the IID taken from its helper type.
            _inner = objRef.As(WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderItemProperty).GetHelperType()));
        }


        /// <summary>
        /// Pointer identity again: wrappers a and b over one native object give a == b as true,
        /// even though they are different managed objects.
        /// </summary>
        public static bool operator ==(StorageProviderItemProperty x, StorageProviderItemProperty y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(StorageProviderItemProperty x, StorageProviderItemProperty y) => !(x == y);
        public bool Equals(StorageProviderItemProperty other) => this == other;
        public override bool Equals(object obj) => obj is StorageProviderItemProperty other && this == other;
        /// <summary>
        /// Consistent with the operator, since both read ThisPtr.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same lock-free lazy creation: whichever thread's CompareExchange succeeds first supplies
        /// the dictionary every caller sees.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Mirrors MakeQueryInterfaceCache for the additional type data dictionary.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null) ?? _additionalTypeData;

        /// <summary>
        /// Alias for _inner, used by every property below.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty => _inner;

        public string IconResource
        {
            // Icon resource string, read and written through the native interface on each access.
            get => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.get_IconResource(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty);
            set => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.set_IconResource(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty, value);
        }
        public int Id
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.get_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty);
            set => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.set_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty, value);
        }
        /// <summary>
        /// Value text, read and written through the native interface on every access.
        /// </summary>
        public string Value
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.get_Value(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty);
            set => ABI.Windows.Storage.Provider.IStorageProviderItemPropertyMethods.set_Value(_objRef_global__Windows_Storage_Provider_IStorageProviderItemProperty, value);
        }

        /// <summary>
        /// Always false, which leaves IInspectable as the only IID refused before forwarding.
        /// </summary>
        bool IsOverridableInterface(in global::System.Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;

            // Prevent infinite recursion in case of cast between Projected RCW and native object that QIs to the projected type
            if (IsOverridableInterface(iid) || WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            
            // Whether the native query succeeds (a non-negative HRESULT) decides between Handled
            // and NotHandled.
            return ((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ?
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled :
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Windows.Storage.Provider
{
    /// <summary>
    /// Managed wrapper for a native sync-root description. Unlike the two classes above, it spans
    /// three interfaces: most properties use the default interface held in _inner. ProviderId needs
    /// IStorageProviderSyncRootInfo2 and FallbackFileTypeInfo needs IStorageProviderSyncRootInfo3.
    /// Each of those two references comes from a separate query the first time it is used.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Storage.Provider.CloudFilesContract")]
    [global::WinRT.ProjectedRuntimeClass(nameof(_default))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Storage.Provider.CloudFilesContract), 65536u)]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    internal sealed class StorageProviderSyncRootInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<StorageProviderSyncRootInfo>
    {
        /// <summary>
        /// Narrowed to IStorageProviderSyncRootInfo; the two additional interface references are
        /// queried from the native object this field exposes.
        /// </summary>
        private WinRT.IObjectReference _inner;
        private IStorageProviderSyncRootInfo _default => null;

        /// <summary>
        /// Same order as in the other classes: activate, narrow in the chained constructor, then
        /// register the pointer.
        /// </summary>
        public StorageProviderSyncRootInfo() : this(WinRT.ActivationFactory<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer yields null; any other pointer is resolved by MarshalInspectable.
        /// </summary>
        public static global::Windows.Storage.Provider.StorageProviderSyncRootInfo FromAbi(nint thisPtr) =>
            thisPtr == global::System.IntPtr.Zero ? null : WinRT.MarshalInspectable<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.FromAbi(thisPtr);
        internal StorageProviderSyncRootInfo(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderSyncRootInfo).GetHelperType()));
        }


        /// <summary>
        /// Equality compares native pointers, with null treated as pointer zero, exactly as in the
        /// two classes above.
        /// </summary>
        public static bool operator ==(StorageProviderSyncRootInfo x, StorageProviderSyncRootInfo y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(StorageProviderSyncRootInfo x, StorageProviderSyncRootInfo y) => !(x == y);
        public bool Equals(StorageProviderSyncRootInfo other) => this == other;
        public override bool Equals(object obj) => obj is StorageProviderSyncRootInfo other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Lock-free lazy creation: the first successful CompareExchange decides the shared
        /// dictionary, and losing threads read it back.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null) ?? _additionalTypeData;

        /// <summary>
        /// Holds the IStorageProviderSyncRootInfo2 reference once ProviderId has been used. It is
        /// volatile so that a reference stored by one thread is seen by others reading the field.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2; //cache
        /// <summary>
        /// Queries the native object for IStorageProviderSyncRootInfo2, then publishes the result
        /// only if the field is still null. The query runs before CompareExchange, so two racing
        /// threads may both query. The losing thread discards its own reference and returns the
        /// stored one, so all callers share a single reference.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2() =>
            global::System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2, 
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderSyncRootInfo2).GetHelperType())),
                null) ??
            ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2;
        /// <summary>
        /// Reads the cached reference and falls back to the query only while it is still null, so
        /// after the first call ProviderId costs no extra query.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2 => ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2 ?? Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2();
        /// <summary>
        /// Same lazy cache for IStorageProviderSyncRootInfo3, filled the first time
        /// FallbackFileTypeInfo is read.
        /// </summary>
        private volatile WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3; //cache
        /// <summary>
        /// Identical pattern to the IStorageProviderSyncRootInfo2 query above, with the IID taken
        /// from the IStorageProviderSyncRootInfo3 helper type.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3() =>
            global::System.Threading.Interlocked.CompareExchange(
                ref ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3, 
                ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderSyncRootInfo3).GetHelperType())),
                null) ??
            ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3;
        private WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3 => ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3 ?? Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3();

        /// <summary>
        /// The default interface needs no query; it is _inner itself.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo => _inner;

        /// <summary>
        /// Boolean flag forwarded through the default interface on each get and set.
        /// </summary>
        public bool AllowPinning
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_AllowPinning(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_AllowPinning(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        /// <summary>
        /// An IBuffer passed straight through to the native getter and setter; this class does not
        /// inspect its contents.
        /// </summary>
        public Windows.Storage.Streams.IBuffer Context
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_Context(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_Context(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public string DisplayNameResource
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_DisplayNameResource(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_DisplayNameResource(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        /// <summary>
        /// The attribute marks this getter as available only from the named platform version, so
        /// platform analyzers flag callers that target older versions. The value comes through the
        /// IStorageProviderSyncRootInfo3 reference, so the first read triggers that interface's
        /// one-time query.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public global::System.Collections.Generic.IList<StorageProviderFileTypeInfo> FallbackFileTypeInfo => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfo3Methods.get_FallbackFileTypeInfo(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo3);
        /// <summary>
        /// Enum-valued policy properties like this one are forwarded unchanged to the default
        /// interface. The managed side applies no range checks.
        /// </summary>
        public global::Windows.Storage.Provider.StorageProviderHardlinkPolicy HardlinkPolicy
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_HardlinkPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_HardlinkPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public global::Windows.Storage.Provider.StorageProviderHydrationPolicy HydrationPolicy
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_HydrationPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_HydrationPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public global::Windows.Storage.Provider.StorageProviderHydrationPolicyModifier HydrationPolicyModifier
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_HydrationPolicyModifier(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_HydrationPolicyModifier(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public string IconResource
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_IconResource(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_IconResource(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public string Id
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_Id(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public global::Windows.Storage.Provider.StorageProviderInSyncPolicy InSyncPolicy
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_InSyncPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_InSyncPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        /// <summary>
        /// Folder reference forwarded through the default interface; the wrapper adds no conversion
        /// of its own.
        /// </summary>
        public global::Windows.Storage.IStorageFolder Path
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_Path(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_Path(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public global::Windows.Storage.Provider.StorageProviderPopulationPolicy PopulationPolicy
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_PopulationPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_PopulationPolicy(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public global::Windows.Storage.Provider.StorageProviderProtectionMode ProtectionMode
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_ProtectionMode(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_ProtectionMode(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        /// <summary>
        /// The only property routed through IStorageProviderSyncRootInfo2. Its first get or set
        /// triggers the lazy query for that interface.
        /// </summary>
        public global::System.Guid ProviderId
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfo2Methods.get_ProviderId(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfo2Methods.set_ProviderId(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo2, value);
        }
        /// <summary>
        /// A System.Uri on the managed side, converted by the ABI helper in both directions.
        /// </summary>
        public global::System.Uri RecycleBinUri
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_RecycleBinUri(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_RecycleBinUri(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        public bool ShowSiblingsAsGroup
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_ShowSiblingsAsGroup(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_ShowSiblingsAsGroup(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }
        /// <summary>
        /// Get-only: callers receive the list from the native getter and cannot assign a new one.
        /// Its elements are StorageProviderItemPropertyDefinition wrappers of the first class here.
        /// </summary>
        public global::System.Collections.Generic.IList<StorageProviderItemPropertyDefinition> StorageProviderItemPropertyDefinitions => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_StorageProviderItemPropertyDefinitions(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
        /// <summary>
        /// Version string, forwarded through the default interface like the other text properties.
        /// </summary>
        public string Version
        {
            get => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.get_Version(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo);
            set => ABI.Windows.Storage.Provider.IStorageProviderSyncRootInfoMethods.set_Version(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootInfo, value);
        }

        /// <summary>
        /// Always false, so only the IInspectable check can refuse a query before it reaches the
        /// native object.
        /// </summary>
        bool IsOverridableInterface(in global::System.Guid iid) =>
            false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Ensures ppv is zero on every NotHandled path.
            ppv = global::System.IntPtr.Zero;

            // Prevent infinite recursion in case of cast between Projected RCW and native object that QIs to the projected type
            if (IsOverridableInterface(iid) || WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            
            // A non-negative HRESULT from TryAs means the native object supplied the interface,
            // reported as Handled. Any failure code becomes NotHandled.
            return ((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ?
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled :
                global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Four sealed classes wrap native Windows Runtime event-argument objects for package extension
 * install, status change, uninstall and update notifications. Each class holds one object
 * reference narrowed to its own event-args interface, and every public property reads its value
 * through static helper methods on that reference. Instances come either from FromAbi, which turns
 * a raw pointer into a wrapper, or from the internal constructor, which takes an existing object
 * reference. Equality and hashing compare native interface pointers rather than managed instances.
 * Two per-instance dictionaries that the interop layer uses are created lazily and safely under
 * concurrent access.
 */
namespace Windows.ApplicationModel.PackageExtensions{
    /// <summary>
    /// The attributes tie this class to its ABI helper type, its projected default interface, an
    /// RCW factory attribute and its API contract. The class holds no state of its own beyond the
    /// native reference and two lazily built caches.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgs))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgsRcwFactory]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 1114112u)]
    internal sealed class PackageExtensionPackageInstalledEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtensionPackageInstalledEventArgs>
    {
        /// <summary>
        /// Reference to the native object, already queried for the install event-args interface by
        /// the constructor. It is readonly, so one wrapper stays bound to one native interface for
        /// its whole life, and every property and identity check goes through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Native interface pointer that the equality operators and GetHashCode use as this
        /// wrapper's identity.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Alias of _inner under the interface name that the property getters pass to the ABI
        /// helpers, so each getter reads against the interface the constructor queried for.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageInstalledEventArgs => _inner;


        /// <summary>
        /// Wraps a raw native pointer. A zero pointer gives null rather than a wrapper around
        /// nothing. Any other pointer is resolved by MarshalInspectable, and the result is cast to
        /// this class.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return (global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs)global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Calls As with the interface IID, so _inner holds the interface these event args expose
        /// and not whatever interface objRef happened to carry.
        /// </summary>
        internal PackageExtensionPackageInstalledEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.IID);

        /// <summary>
        /// Two wrappers are equal when their native interface pointers are equal, even if they are
        /// different managed instances. A null side counts as pointer zero, so null == null is
        /// true, and null against a live wrapper with a nonzero pointer is false.
        /// </summary>
        public static bool operator ==(PackageExtensionPackageInstalledEventArgs x, PackageExtensionPackageInstalledEventArgs y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(PackageExtensionPackageInstalledEventArgs x, PackageExtensionPackageInstalledEventArgs y) => !(x == y);
        /// <summary>
        /// Both Equals overloads delegate to operator ==, so typed, object-based and operator
        /// comparisons always agree. The object overload returns false for any object of another
        /// type.
        /// </summary>
        public bool Equals(PackageExtensionPackageInstalledEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtensionPackageInstalledEventArgs that && this == that;
        /// <summary>
        /// The hash comes from the same pointer that == compares, so wrappers that compare equal
        /// also hash equally in dictionaries and sets.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the interop layer that this wrapper is backed by a native object it can unwrap to,
        /// which NativeObject exposes as _inner.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Per-instance cache of interface references keyed by managed type. It stays null until
        /// first use, and volatile makes a dictionary published by one thread visible to other
        /// threads.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// CompareExchange installs the new dictionary only if the field is still null. When two
        /// threads race, the loser's dictionary is discarded and both return the stored winner, so
        /// every caller shares one cache.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// The cache is built on first access only, so wrappers that are never queried by type
        /// never allocate it.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Second lazily created per-instance store, keyed by type handle and holding arbitrary
        /// objects for the interop layer. It follows the same volatile, publish-once pattern as the
        /// interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Lazy accessor for the store above. It returns the existing dictionary, or creates and
        /// publishes one the first time it is needed.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Each read calls the native getter again through the ABI helper. Nothing is cached on the
        /// managed side, so repeated reads make repeated native calls.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.ApplicationModel.PackageExtensions.PackageExtension> Extensions => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.get_Extensions(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageInstalledEventArgs);
        /// <summary>
        /// Returns the package the native event args report, again fetched from native code on
        /// every read.
        /// </summary>
        public global::Windows.ApplicationModel.Package Package => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.get_Package(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageInstalledEventArgs);
        /// <summary>
        /// Extension name string read from the native object on each access.
        /// </summary>
        public string PackageExtensionName => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.get_PackageExtensionName(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageInstalledEventArgs);
        /// <summary>
        /// Returns false for every IID, so in GetInterface only the IInspectable test can make the
        /// first condition true.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Answers interface queries made on this managed object by forwarding them to the wrapped
        /// native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv is cleared first, so every NotHandled path reports a zero pointer.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is not forwarded. NotHandled lets the runtime's default handling answer
            // that query.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and zero or any positive value means success. For example,
            // a zero result yields Handled with ppv pointing to the native interface, while a
            // negative failure code falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Windows.ApplicationModel.PackageExtensions{
    /// <summary>
    /// Wrapper for the status-changed event args. It follows the same pattern as the install
    /// wrapper above but exposes only Package and PackageExtensionName, with no Extensions list.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgs))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgsRcwFactory]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 1114112u)]
    internal sealed class PackageExtensionPackageStatusChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtensionPackageStatusChangedEventArgs>
    {
        /// <summary>
        /// Native reference narrowed by the constructor to the status-changed interface. It is the
        /// single source for properties, identity and query forwarding.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Identity pointer used by ==, != and GetHashCode.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageStatusChangedEventArgs => _inner;


        /// <summary>
        /// A zero pointer maps to null. Otherwise MarshalInspectable produces the wrapper, which is
        /// then cast to the status-changed type.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return (global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs)global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Queries objRef for the status-changed interface IID before storing it, so property calls
        /// reach that interface.
        /// </summary>
        internal PackageExtensionPackageStatusChangedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgsMethods.IID);

        /// <summary>
        /// Pointer comparison with null treated as zero. Two distinct wrappers over the same
        /// interface pointer compare equal.
        /// </summary>
        public static bool operator ==(PackageExtensionPackageStatusChangedEventArgs x, PackageExtensionPackageStatusChangedEventArgs y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(PackageExtensionPackageStatusChangedEventArgs x, PackageExtensionPackageStatusChangedEventArgs y) => !(x == y);
        public bool Equals(PackageExtensionPackageStatusChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtensionPackageStatusChangedEventArgs that && this == that;
        /// <summary>
        /// Hash derived from the compared pointer, consistent with operator ==.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Type-keyed interface cache, left null until first requested.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publish-once creation: only the first thread's dictionary is stored, and all threads
            // return that stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Type-keyed object store for the interop layer, also created lazily on first request.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same CompareExchange race handling as the interface cache, so all callers end up
            // sharing one store.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Native getter called on each read, with no managed-side caching.
        /// </summary>
        public global::Windows.ApplicationModel.Package Package => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgsMethods.get_Package(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageStatusChangedEventArgs);
        public string PackageExtensionName => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgsMethods.get_PackageExtensionName(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageStatusChangedEventArgs);
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Forwards every interface query except IInspectable to the native object, and reports
        /// Handled only when the native query succeeds.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT counts as success. The pointer obtained from the native
            // object is returned through ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Windows.ApplicationModel.PackageExtensions{
    /// <summary>
    /// Wrapper for the uninstalling event args. It exposes Package and PackageExtensionName but no
    /// Extensions list, and its identity, caching and query forwarding match the classes above.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgs))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgsRcwFactory]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 1114112u)]
    internal sealed class PackageExtensionPackageUninstallingEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtensionPackageUninstallingEventArgs>
    {
        /// <summary>
        /// Reference narrowed to the uninstalling interface by the constructor, and read by every
        /// member below.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUninstallingEventArgs => _inner;


        /// <summary>
        /// Null for a zero pointer. Otherwise the marshaled object is cast to the uninstalling
        /// wrapper type.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return (global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs)global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Stores the result of As, not objRef itself, so _inner refers to the uninstalling
        /// interface.
        /// </summary>
        internal PackageExtensionPackageUninstallingEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgsMethods.IID);

        /// <summary>
        /// Equality by native pointer, with null mapped to zero on either side.
        /// </summary>
        public static bool operator ==(PackageExtensionPackageUninstallingEventArgs x, PackageExtensionPackageUninstallingEventArgs y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(PackageExtensionPackageUninstallingEventArgs x, PackageExtensionPackageUninstallingEventArgs y) => !(x == y);
        public bool Equals(PackageExtensionPackageUninstallingEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtensionPackageUninstallingEventArgs that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Interface cache that the interop layer fills per managed type, built on first access.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // If another thread already stored a dictionary, this call's new instance is dropped
            // and the stored one is returned.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Object store for additional type data, built lazily with the same publish-once rule.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Reads the package from native code each time it is accessed.
        /// </summary>
        public global::Windows.ApplicationModel.Package Package => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgsMethods.get_Package(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUninstallingEventArgs);
        public string PackageExtensionName => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgsMethods.get_PackageExtensionName(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUninstallingEventArgs);
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // Only the IInspectable IID is left to the runtime, because IsOverridableInterface
            // never returns true.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Success is any HRESULT at or above zero. A failed native query leaves the method
            // returning NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Windows.ApplicationModel.PackageExtensions{
    /// <summary>
    /// Wrapper for the updated event args. It has the same member set as the install wrapper,
    /// including the Extensions list, and is bound to the update interface.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgs))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgsRcwFactory]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 1114112u)]
    internal sealed class PackageExtensionPackageUpdatedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtensionPackageUpdatedEventArgs>
    {
        /// <summary>
        /// Native reference narrowed to the update interface. Every getter and identity check reads
        /// through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUpdatedEventArgs => _inner;


        /// <summary>
        /// Maps a zero pointer to null, and otherwise casts the object MarshalInspectable returns
        /// to the updated wrapper type.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero) return null;
            return (global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs)global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.FromAbi(thisPtr);
        }
        /// <summary>
        /// As with the update interface IID, so later property calls target that interface.
        /// </summary>
        internal PackageExtensionPackageUpdatedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.IID);

        /// <summary>
        /// Wrappers over the same interface pointer compare equal. Null is compared as pointer
        /// zero.
        /// </summary>
        public static bool operator ==(PackageExtensionPackageUpdatedEventArgs x, PackageExtensionPackageUpdatedEventArgs y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(PackageExtensionPackageUpdatedEventArgs x, PackageExtensionPackageUpdatedEventArgs y) => !(x == y);
        public bool Equals(PackageExtensionPackageUpdatedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtensionPackageUpdatedEventArgs that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Lazily created interface cache, shared by all threads once published.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange against null keeps the first stored dictionary and discards any
            // later one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Additional type data store, created on first access like the interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Extensions list fetched from native code on each read. Callers that need a stable
        /// snapshot should keep the returned list rather than reading the property again.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.ApplicationModel.PackageExtensions.PackageExtension> Extensions => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.get_Extensions(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUpdatedEventArgs);
        public global::Windows.ApplicationModel.Package Package => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.get_Package(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUpdatedEventArgs);
        /// <summary>
        /// Extension name read from the native object every time.
        /// </summary>
        public string PackageExtensionName => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.get_PackageExtensionName(_objRef_Windows_ApplicationModel_PackageExtensions_IPackageExtensionPackageUpdatedEventArgs);
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // IInspectable queries go back to the runtime. All other IIDs are forwarded to the
            // native object below.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supplied the interface
            // through ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native options object whose one exposed setting, TrackChangeDetails, is read and written
 * through the options interface. Unlike the tracker wrapper, this class can be created from
 * managed code. The public constructor takes the class's activation factory from a static cache,
 * activates a new native instance and registers the wrapper for its pointer. Wrappers for existing
 * native objects come from FromAbi or the internal constructor. Equality, hashing and interface
 * queries follow the native pointer, with per-object caches created lazily.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using Windows.Foundation.Metadata;
using WinRT;

namespace Windows.Storage
{
    [WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Windows.Storage.StorageLibraryChangeTrackerOptions))]
    [global::ABI.Windows.Storage.StorageLibraryChangeTrackerOptionsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Storage.IStorageLibraryChangeTrackerOptions))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 720896u)]
    internal sealed class StorageLibraryChangeTrackerOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<StorageLibraryChangeTrackerOptions>
    {
        private readonly global::WinRT.IObjectReference _inner;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageLibraryChangeTrackerOptions
        {
            get => _inner;
        }
        /// <summary>
        /// Static, so all instances share one activation factory reference; it is replaced whenever
        /// it is unusable in the calling context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_StorageLibraryChangeTrackerOptions;
        private static global::WinRT.IObjectReference _objRef_global__Windows_Storage_StorageLibraryChangeTrackerOptions
        {
            get
            {
                // Copied to a local so the null check, the context check and the returned value
                // all use the same reference, even if another thread replaces the field meanwhile.
                var factory = ___objRef_global__Windows_Storage_StorageLibraryChangeTrackerOptions;
                // A factory fetched in another context is not reused. A fresh one is fetched for
                // the calling context and overwrites the cache.
                if (factory != null && factory.IsInCurrentContext)
                {
                    return factory;
                }
                return ___objRef_global__Windows_Storage_StorageLibraryChangeTrackerOptions = global::WinRT.ActivationFactory.Get("Windows.Storage.StorageLibraryChangeTrackerOptions");
            }
        }
        public StorageLibraryChangeTrackerOptions()
        {
            // Creates the native instance through the factory and returns a reference already cast
            // to the options interface.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Windows_Storage_StorageLibraryChangeTrackerOptions, ABI.Windows.Storage.IStorageLibraryChangeTrackerOptionsMethods.IID);
            // Must follow the assignment of _inner, because ThisPtr reads _inner to get the
            // pointer being registered.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Runs last, once _inner is set and the wrapper is registered.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static StorageLibraryChangeTrackerOptions FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<StorageLibraryChangeTrackerOptions>.FromAbi(thisPtr);
        }

        internal StorageLibraryChangeTrackerOptions(global::WinRT.IObjectReference objRef)
        {
            // Re-queries the given reference for the options interface, so _inner points at it
            // whatever interface objRef held.
            _inner = objRef.As(ABI.Windows.Storage.IStorageLibraryChangeTrackerOptionsMethods.IID);
        }
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Null operands count as pointer 0: two nulls compare equal, and null never matches a live
        /// wrapper.
        /// </summary>
        public static bool operator ==(StorageLibraryChangeTrackerOptions x, StorageLibraryChangeTrackerOptions y) => (x?.ThisPtr ?? 0) == (y?.ThisPtr ?? 0);
        public static bool operator !=(StorageLibraryChangeTrackerOptions x, StorageLibraryChangeTrackerOptions y) => !(x == y);
        public bool Equals(StorageLibraryChangeTrackerOptions other) => this == other;
        public override bool Equals(object obj) => obj is StorageLibraryChangeTrackerOptions && this == (StorageLibraryChangeTrackerOptions)obj;
        /// <summary>
        /// Uses the same pointer as ==, so equal wrappers share a hash code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary published is kept, and a later read returns that winner.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public bool TrackChangeDetails
        {
            // Neither accessor caches the flag: each get or set is a native call, so a read
            // reflects the native object's current state.
            get => ABI.Windows.Storage.IStorageLibraryChangeTrackerOptionsMethods.get_TrackChangeDetails(_objRef_global__Windows_Storage_IStorageLibraryChangeTrackerOptions);
            set => ABI.Windows.Storage.IStorageLibraryChangeTrackerOptionsMethods.set_TrackChangeDetails(_objRef_global__Windows_Storage_IStorageLibraryChangeTrackerOptions, value);
        }
        private bool IsOverridableInterface(in Guid iid)
        {
            // Always false, so only IInspectable requests bypass forwarding below.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means the native object supplied the interface in
            // ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

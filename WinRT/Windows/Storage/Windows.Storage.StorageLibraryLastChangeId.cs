/*
 * Wraps a native change-id object whose instances carry nothing but identity. The one value it
 * exposes, Unknown, is static and is read through a statics interface of the class's activation
 * factory. That factory reference is cached statically and fetched again when the cached one
 * belongs to another context. As<I> fetches the factory on every call without caching and casts it
 * to whatever interface the caller names. Instance wrappers come from FromAbi or the internal
 * constructor, and equality and hashing follow the native pointer.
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
    /// <summary>
    /// There is no public constructor, so instances can only be wrapped from existing native
    /// objects.
    /// </summary>
    [WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Windows.Storage.StorageLibraryLastChangeId))]
    [global::ABI.Windows.Storage.StorageLibraryLastChangeIdRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Storage.IStorageLibraryLastChangeId))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 720896u)]
    internal sealed class StorageLibraryLastChangeId : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<StorageLibraryLastChangeId>
    {
        private readonly global::WinRT.IObjectReference _inner;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageLibraryLastChangeId
        {
            get => _inner;
        }
        public static I As<I>()
        {
            // Nothing is cached here: each call fetches the activation factory again and casts it
            // to I. The caller must name an interface the factory supports.
            return global::WinRT.ActivationFactory.Get("Windows.Storage.StorageLibraryLastChangeId").AsInterface<I>();
        }

        /// <summary>
        /// Shared by every call to Unknown; it stays null until the first read.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics;
        private static global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics
        {
            get
            {
                // The cached factory is returned only when it is set and valid in the calling
                // context; otherwise it is fetched again below.
                if (___objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics != null && ___objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics.IsInCurrentContext)
                {
                    return ___objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics;
                }
                // The fetch asks for the statics interface by its IID, and the result overwrites
                // the cache for later reads in this context.
                return ___objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics = global::WinRT.ActivationFactory.Get("Windows.Storage.StorageLibraryLastChangeId", ABI.Windows.Storage.IStorageLibraryLastChangeIdStaticsMethods.IID);
            }
        }

        public static global::System.UInt64 Unknown
        {
            // Each read is a native call through the statics reference; the value is not stored on
            // the managed side.
            get => ABI.Windows.Storage.IStorageLibraryLastChangeIdStaticsMethods.get_Unknown(_objRef_global__Windows_Storage_IStorageLibraryLastChangeIdStatics);
        }
        public static StorageLibraryLastChangeId FromAbi(nint thisPtr)
        {
            // A zero pointer yields null rather than a wrapper.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<StorageLibraryLastChangeId>.FromAbi(thisPtr);
        }

        internal StorageLibraryLastChangeId(global::WinRT.IObjectReference objRef)
        {
            // Re-queries objRef for the change-id interface, so _inner always holds that
            // interface.
            _inner = objRef.As(ABI.Windows.Storage.IStorageLibraryLastChangeIdMethods.IID);
        }
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Null operands count as pointer 0, so two nulls are equal and null never equals a live
        /// wrapper.
        /// </summary>
        public static bool operator ==(StorageLibraryLastChangeId x, StorageLibraryLastChangeId y) => (x?.ThisPtr ?? 0) == (y?.ThisPtr ?? 0);
        public static bool operator !=(StorageLibraryLastChangeId x, StorageLibraryLastChangeId y) => !(x == y);
        public bool Equals(StorageLibraryLastChangeId other) => this == other;
        public override bool Equals(object obj) => obj is StorageLibraryLastChangeId && this == (StorageLibraryLastChangeId)obj;
        /// <summary>
        /// Hashes the pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes the first dictionary only, and returns whichever dictionary won.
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
        private bool IsOverridableInterface(in Guid iid)
        {
            // Always false, so only IInspectable requests are left to default handling.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT means the native object supplied the interface, and ppv holds
            // its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

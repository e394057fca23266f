/*
 * Wraps a native storage provider object. Its DisplayName and Id strings are read through the base
 * interface. A check of whether a named property is supported for partial files is made through a
 * second interface, which is queried on first use of that check and then cached. Every member
 * forwards to static ABI helpers and keeps no values on the managed side. Equality and hashing
 * compare native pointers, and two lazily created concurrent dictionaries hold per-object data for
 * the interop runtime.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.Versioning;
using System.Threading;
using Windows.Foundation.Metadata;
using WinRT;

namespace Windows.Storage
{
    /// <summary>
    /// There is no public constructor, so wrappers come only from FromAbi or the internal
    /// constructor.
    /// </summary>
    [WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Windows.Storage.StorageProvider))]
    [global::ABI.Windows.Storage.StorageProviderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Storage.IStorageProvider))]
    [System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    internal sealed class StorageProvider : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<StorageProvider>
    {
        /// <summary>
        /// Reference cast to the base provider interface, set once by the constructor and used by
        /// DisplayName and Id.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageProvider
        {
            get => _inner;
        }
        /// <summary>
        /// Cache for the second interface. It stays null until
        /// IsPropertySupportedForPartialFileAsync first runs.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_IStorageProvider2;
        /// <summary>
        /// If the field is still null, CompareExchange stores the new reference and returns null,
        /// so ?? reads back the stored one. If another thread stored one first, that reference is
        /// returned instead, so every caller sees one cached reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_IStorageProvider2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_IStorageProvider2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Storage.IStorageProvider2Methods.IID), null) ?? ___objRef_global__Windows_Storage_IStorageProvider2;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageProvider2
        {
            get => ___objRef_global__Windows_Storage_IStorageProvider2 ?? Make___objRef_global__Windows_Storage_IStorageProvider2();
        }
        /// <summary>
        /// Determines whether the specified property is supported for partially hydrated files via an asynchronous operation.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.16299.0")]
        public global::Windows.Foundation.IAsyncOperation<bool> IsPropertySupportedForPartialFileAsync(string propertyCanonicalName)
        {
            // The name is passed through unchanged, and the native async operation is returned as
            // is. The caller awaits it to get the bool.
            return ABI.Windows.Storage.IStorageProvider2Methods.IsPropertySupportedForPartialFileAsync(_objRef_global__Windows_Storage_IStorageProvider2, propertyCanonicalName);
        }
        public static StorageProvider FromAbi(nint thisPtr)
        {
            // A zero native pointer maps to null instead of a wrapper.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<StorageProvider>.FromAbi(thisPtr);
        }

        internal StorageProvider(global::WinRT.IObjectReference objRef)
        {
            // Re-queries objRef so _inner points at the base provider interface.
            _inner = objRef.As(ABI.Windows.Storage.IStorageProviderMethods.IID);
        }
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Null operands count as pointer 0: two nulls compare equal, and null never equals a
        /// wrapper with a live pointer.
        /// </summary>
        public static bool operator ==(StorageProvider x, StorageProvider y) => (x?.ThisPtr ?? 0) == (y?.ThisPtr ?? 0);
        public static bool operator !=(StorageProvider x, StorageProvider y) => !(x == y);
        public bool Equals(StorageProvider other) => this == other;
        public override bool Equals(object obj) => obj is StorageProvider && this == (StorageProvider)obj;
        /// <summary>
        /// Hashes the same pointer as ==, keeping equal wrappers' hash codes equal.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary published survives, and the read that follows returns it.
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
        public string DisplayName
        {
            // Each read is a native call, so repeated reads are not served from a managed copy.
            get => ABI.Windows.Storage.IStorageProviderMethods.get_DisplayName(_objRef_global__Windows_Storage_IStorageProvider);
        }
        public string Id
        {
            get => ABI.Windows.Storage.IStorageProviderMethods.get_Id(_objRef_global__Windows_Storage_IStorageProvider);
        }
        private bool IsOverridableInterface(in Guid iid)
        {
            // Always false, so only IInspectable is left to default handling.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means success, with the interface pointer left in
            // ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime change-tracker object so managed code can enable, disable and
 * reset tracking and get a reader for its change log. Each call goes to a static helper in the ABI
 * namespace and passes the object reference for the native interface that owns that call. The base
 * interface reference is fixed at construction. The second interface is only queried on the first
 * call to the options-taking Enable or to Disable, and is then cached. Equality and hashing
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
    /// Instances come from FromAbi or the internal constructor only; there is no public
    /// constructor, so managed code cannot create a tracker itself.
    /// </summary>
    [WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Windows.Storage.StorageLibraryChangeTracker))]
    [global::ABI.Windows.Storage.StorageLibraryChangeTrackerRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Storage.IStorageLibraryChangeTracker))]
    [System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.14393.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 196608u)]
    internal sealed class StorageLibraryChangeTracker : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<StorageLibraryChangeTracker>
    {
        /// <summary>
        /// Reference to the native object, already cast to the base tracker interface. It is the
        /// only field the constructor sets, and NativeObject, ThisPtr and the base-interface calls
        /// all read it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageLibraryChangeTracker
        {
            get => _inner;
        }
        /// <summary>
        /// Cache for the second interface. It stays null until a method that needs that interface
        /// first runs, and volatile makes a published reference visible to other threads.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2;
        /// <summary>
        /// CompareExchange stores the new reference only if the field is still null and returns the
        /// previous value. If this thread stored it, that value is null and ?? reads back the
        /// reference just stored. If another thread stored one first, its reference is returned, so
        /// every caller gets the single cached reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(ABI.Windows.Storage.IStorageLibraryChangeTracker2Methods.IID), null) ?? ___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_IStorageLibraryChangeTracker2
        {
            // Fast path: once the field is set, no further native query is made.
            get => ___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2 ?? Make___objRef_global__Windows_Storage_IStorageLibraryChangeTracker2();
        }
        public static StorageLibraryChangeTracker FromAbi(nint thisPtr)
        {
            // A zero native pointer maps to a null wrapper instead of a failed marshal.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<StorageLibraryChangeTracker>.FromAbi(thisPtr);
        }

        internal StorageLibraryChangeTracker(global::WinRT.IObjectReference objRef)
        {
            // The given reference is re-queried for the base tracker interface, so _inner always
            // points at that interface, whatever interface objRef held.
            _inner = objRef.As(ABI.Windows.Storage.IStorageLibraryChangeTrackerMethods.IID);
        }
        /// <summary>
        /// This pointer is the identity used by ==, Equals and GetHashCode.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// A null operand counts as pointer 0. So two nulls compare equal (0 == 0), and a null
        /// never equals a wrapper with a live pointer.
        /// </summary>
        public static bool operator ==(StorageLibraryChangeTracker x, StorageLibraryChangeTracker y) => (x?.ThisPtr ?? 0) == (y?.ThisPtr ?? 0);
        public static bool operator !=(StorageLibraryChangeTracker x, StorageLibraryChangeTracker y) => !(x == y);
        public bool Equals(StorageLibraryChangeTracker other) => this == other;
        /// <summary>
        /// Objects of any other type give false before the cast is reached.
        /// </summary>
        public override bool Equals(object obj) => obj is StorageLibraryChangeTracker && this == (StorageLibraryChangeTracker)obj;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary to reach the field is kept; a dictionary built by a losing
            // thread is dropped, and reading the field returns the winner.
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
        /// <summary>
        /// Retrieves the change tracker change reader object for reading the change log.
        /// </summary>
        /// <returns>The change reader object.</returns>
        public global::Windows.Storage.StorageLibraryChangeReader GetChangeReader()
        {
            return ABI.Windows.Storage.IStorageLibraryChangeTrackerMethods.GetChangeReader(_objRef_global__Windows_Storage_IStorageLibraryChangeTracker);
        }
        /// <summary>
        /// Enables change tracking for the change tracker.
        /// </summary>
        public void Enable()
        {
            ABI.Windows.Storage.IStorageLibraryChangeTrackerMethods.Enable(_objRef_global__Windows_Storage_IStorageLibraryChangeTracker);
        }
        /// <summary>
        /// Resets the change log of the change tracker.
        /// </summary>
        public void Reset()
        {
            ABI.Windows.Storage.IStorageLibraryChangeTrackerMethods.Reset(_objRef_global__Windows_Storage_IStorageLibraryChangeTracker);
        }
        public void Enable(global::Windows.Storage.StorageLibraryChangeTrackerOptions options)
        {
            // The first call here triggers the lazy query of the second interface, unlike the
            // parameterless Enable, which uses the base interface.
            ABI.Windows.Storage.IStorageLibraryChangeTracker2Methods.Enable(_objRef_global__Windows_Storage_IStorageLibraryChangeTracker2, options);
        }
        public void Disable()
        {
            ABI.Windows.Storage.IStorageLibraryChangeTracker2Methods.Disable(_objRef_global__Windows_Storage_IStorageLibraryChangeTracker2);
        }
        private bool IsOverridableInterface(in Guid iid)
        {
            // Always false, so IInspectable is the only interface left to default handling below.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            // Cleared first so that every NotHandled path starts from a zero pointer.
            ppv = default;
            if (IsOverridableInterface(in iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs gives an HRESULT; a value of zero or more means success under COM rules, and
            // ppv then holds the native interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native Windows Runtime object that gives a file provider update events and UI state, and
 * passes each member on to static ABI helper methods. The constructor queries the given reference
 * for the default interface and keeps it in _inner, which serves property reads, events and
 * native-object access. The second interface is queried on first use by GetDeferral or
 * UpdateRequest and then cached. Equality and hashing use the native pointer, and interface
 * queries are passed to the wrapped object, except for IInspectable.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.ProjectedRuntimeClass("_default")]
    [global::WinRT.ObjectReferenceWrapper("_inner")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536)]
    internal sealed class CachedFileUpdaterUI :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<CachedFileUpdaterUI>
    {
        /// <summary>
        /// Reference to the default interface, set once by the constructor; it backs ThisPtr,
        /// NativeObject and every call that uses the first interface.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Raw native pointer used only for identity; since NativeObject also returns _inner, both
        /// sides of the fallback yield the same reference.
        /// </summary>
        private nint ThisPtr => (_inner ?? ((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI => _inner;
        /// <summary>
        /// Cache for the second interface; it is volatile so that a reference published by one
        /// thread is seen by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2;
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2 => ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2 ?? Make___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2()
        {
            // The query runs before the exchange, and the exchange stores its result only if the
            // field is still null; if two threads race, the loser's result is dropped and both
            // return the stored winner, so every later read sees one reference.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.ICachedFileUpdaterUI2).GetHelperType())), null);
            return ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2;
        }

        private global::Windows.Storage.Provider.ICachedFileUpdaterUI _default => null;

        /// <summary>
        /// A zero pointer maps to null without touching the marshaler; any other pointer is turned
        /// into a managed wrapper by MarshalInspectable.
        /// </summary>
        public static global::Windows.Storage.Provider.CachedFileUpdaterUI FromAbi(nint thisPtr) => thisPtr == default? null : global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.CachedFileUpdaterUI>.FromAbi(thisPtr);

        /// <summary>
        /// Queries the incoming reference for the default interface rather than storing it as
        /// given, so _inner holds that interface.
        /// </summary>
        internal CachedFileUpdaterUI(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.ICachedFileUpdaterUI).GetHelperType()));
        /// <summary>
        /// Compares native pointers, with null mapped to zero: two wrappers over the same pointer
        /// are equal, two nulls are equal, and null never equals a wrapper whose pointer is
        /// non-zero.
        /// </summary>
        public static bool operator ==(CachedFileUpdaterUI x, CachedFileUpdaterUI y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CachedFileUpdaterUI x, CachedFileUpdaterUI y) => !(x == y);

        public bool Equals(CachedFileUpdaterUI other) => this == other;
        public override bool Equals(object obj) => obj is CachedFileUpdaterUI other && this == other;

        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;



        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Created on first access with the same compare-exchange pattern as the second-interface
        /// reference, so concurrent first reads share one dictionary.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs> FileUpdateRequested
        {
            // The helper returns a pair of delegates tied to this wrapper and its
            // default-interface reference; Item1 is used to add a handler and Item2 to remove one.
            add => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.Get_FileUpdateRequested(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI, this).Item1(value); 
            remove => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.Get_FileUpdateRequested(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI, this).Item2(value); 
        }
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object> UIRequested
        {
            // Same add and remove pairing as FileUpdateRequested, with an untyped object payload.
            add => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.Get_UIRequested(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI, this).Item1(value); 
            remove => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.Get_UIRequested(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI, this).Item2(value); 
        }

        /// <summary>
        /// Uses the second interface, so on a system without it the lazy lookup of
        /// ICachedFileUpdaterUI2 fails on this first call.
        /// </summary>
        public global::Windows.Storage.Provider.FileUpdateRequestDeferral GetDeferral()
        {
            return ABI.Windows.Storage.Provider.ICachedFileUpdaterUI2Methods.GetDeferral(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2);
        }
        public string Title
        {
            get => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.get_Title(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI);
            // Writes straight to the native object; nothing is cached here, so the getter re-reads
            // from native code on each access.
            set => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.set_Title(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI, value);
        }
        public global::Windows.Storage.Provider.UIStatus UIStatus
        {
            // Read-only; each read asks the native object for its current status.
            get => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.get_UIStatus(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI);
        }
        public global::Windows.Storage.Provider.FileUpdateRequest UpdateRequest
        {
            // Like GetDeferral, this getter reads through the second interface and shares the same
            // lazily created reference.
            get => ABI.Windows.Storage.Provider.ICachedFileUpdaterUI2Methods.get_UpdateRequest(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI2);
        }
        public global::Windows.Storage.Provider.CachedFileTarget UpdateTarget
        {
            get => ABI.Windows.Storage.Provider.ICachedFileUpdaterUIMethods.get_UpdateTarget(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterUI);
        }

        /// <summary>
        /// Constant false, so only the IInspectable check below can decline a query before it
        /// reaches the wrapped object.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is declined with NotHandled, so the runtime answers it through its
            // default handling instead of passing it to the native object.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the wrapped object supports the interface,
            // and ppv carries the pointer it returned.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native file update request, exposing its local file, content id, status and a user-input
 * message, and passes each member on to static ABI helpers. The constructor queries the default
 * interface and holds it in _inner. The second interface, needed only by UserInputNeededMessage,
 * is queried on first use and cached through a compare-exchange. A caller handling a request can
 * take a deferral, replace the local file and set Status, and each of these calls goes straight to
 * the native object. Identity and hashing rest on the native pointer.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.ProjectedRuntimeClass("_default")]
    [global::WinRT.ObjectReferenceWrapper("_inner")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536)]
    internal sealed class FileUpdateRequest :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<FileUpdateRequest>
    {
        /// <summary>
        /// Default-interface reference set once in the constructor; every member except
        /// UserInputNeededMessage calls through it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        private nint ThisPtr => (_inner ?? ((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IFileUpdateRequest => _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2;
        /// <summary>
        /// Reads the cache first and falls back to the factory method only while the cache is still
        /// null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IFileUpdateRequest2 => ___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2 ?? Make___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2()
        {
            // Stores the queried reference only if no other thread got there first; a racing
            // thread's query result is dropped, and both threads return the published value.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequest2).GetHelperType())), null);
            return ___objRef_global__Windows_Storage_Provider_IFileUpdateRequest2;
        }

        private global::Windows.Storage.Provider.IFileUpdateRequest _default => null;

        /// <summary>
        /// Zero becomes null; other pointers go through MarshalInspectable to obtain a managed
        /// wrapper.
        /// </summary>
        public static global::Windows.Storage.Provider.FileUpdateRequest FromAbi(nint thisPtr) => thisPtr == default? null : global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequest>.FromAbi(thisPtr);

        /// <summary>
        /// The incoming reference is re-queried for the default interface, so _inner holds exactly
        /// that interface.
        /// </summary>
        internal FileUpdateRequest(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequest).GetHelperType()));
        /// <summary>
        /// Null operands count as pointer zero, so two nulls compare equal and a null never matches
        /// a wrapper with a non-zero pointer.
        /// </summary>
        public static bool operator ==(FileUpdateRequest x, FileUpdateRequest y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(FileUpdateRequest x, FileUpdateRequest y) => !(x == y);

        public bool Equals(FileUpdateRequest other) => this == other;
        public override bool Equals(object obj) => obj is FileUpdateRequest other && this == other;

        /// <summary>
        /// Consistent with equality, since both read ThisPtr.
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
        /// Created on first read; concurrent first reads share whichever dictionary the
        /// compare-exchange published.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public global::Windows.Storage.Provider.FileUpdateRequestDeferral GetDeferral()
        {
            // Calls the native deferral method through the default interface; the returned object
            // exposes Complete.
            return ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.GetDeferral(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest);
        }
        public void UpdateLocalFile(global::Windows.Storage.IStorageFile value)
        {
            // Passes the caller's file to the native object as the request's new local file; this
            // wrapper keeps no reference to it.
            ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.UpdateLocalFile(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest, value);
        }
        public string ContentId
        {
            get => ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.get_ContentId(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest);
        }
        public global::Windows.Storage.StorageFile File
        {
            get => ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.get_File(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest);
        }
        public global::Windows.Storage.Provider.FileUpdateStatus Status
        {
            get => ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.get_Status(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest);
            // The setter writes to native code at once, and the getter re-reads on every access
            // instead of caching.
            set => ABI.Windows.Storage.Provider.IFileUpdateRequestMethods.set_Status(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest, value);
        }
        public string UserInputNeededMessage
        {
            // The first access of either accessor triggers the second-interface query, so a
            // failure of that query appears here rather than at construction.
            get => ABI.Windows.Storage.Provider.IFileUpdateRequest2Methods.get_UserInputNeededMessage(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest2);
            set => ABI.Windows.Storage.Provider.IFileUpdateRequest2Methods.set_UserInputNeededMessage(_objRef_global__Windows_Storage_Provider_IFileUpdateRequest2, value);
        }

        /// <summary>
        /// Always false, which leaves IInspectable as the only interface declined before the query
        /// is passed on.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is left to the runtime's default handling by returning NotHandled.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Success is any non-negative HRESULT; the pointer that TryAs returned is handed back
            // through ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

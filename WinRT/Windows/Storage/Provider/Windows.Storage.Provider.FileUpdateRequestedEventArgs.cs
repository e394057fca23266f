/*
 * Wraps the native event arguments that come with a file update request; its one member, Request,
 * reads the FileUpdateRequest through the default interface in _inner. The constructor queries
 * that interface from the given reference, FromAbi maps a zero pointer to null, and equality and
 * hashing compare native pointers. Other interface queries are passed to the wrapped object.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.ProjectedRuntimeClass("_default")]
    [global::WinRT.ObjectReferenceWrapper("_inner")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536)]
    internal sealed class FileUpdateRequestedEventArgs :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<FileUpdateRequestedEventArgs>
    {
        /// <summary>
        /// Set once by the constructor and returned by NativeObject and by the default-interface
        /// property.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Identity pointer shared by ==, Equals and GetHashCode.
        /// </summary>
        private nint ThisPtr => (_inner ?? ((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IFileUpdateRequestedEventArgs => _inner;

        private global::Windows.Storage.Provider.IFileUpdateRequestedEventArgs _default => null;

        /// <summary>
        /// A zero ABI pointer yields null; any other pointer goes to MarshalInspectable for a
        /// managed wrapper.
        /// </summary>
        public static global::Windows.Storage.Provider.FileUpdateRequestedEventArgs FromAbi(nint thisPtr) => thisPtr == default? null : global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.FromAbi(thisPtr);

        /// <summary>
        /// Queries objRef for the event-args interface, so every later call runs against that
        /// interface.
        /// </summary>
        internal FileUpdateRequestedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestedEventArgs).GetHelperType()));
        /// <summary>
        /// Example: two wrappers around pointer P compare equal even if they are different managed
        /// objects, while a wrapper and null compare unequal unless the wrapper's pointer is zero.
        /// </summary>
        public static bool operator ==(FileUpdateRequestedEventArgs x, FileUpdateRequestedEventArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(FileUpdateRequestedEventArgs x, FileUpdateRequestedEventArgs y) => !(x == y);

        public bool Equals(FileUpdateRequestedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is FileUpdateRequestedEventArgs other && this == other;

        /// <summary>
        /// Matches equality by hashing the same pointer.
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
        /// Built on first read; the compare-exchange keeps the first dictionary published, so
        /// racing threads share it.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Same lazy pattern for the per-type data dictionary exposed through IWinRTObject.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public global::Windows.Storage.Provider.FileUpdateRequest Request
        {
            // Each read calls into native code and produces a FileUpdateRequest wrapper; no result
            // is cached on this object.
            get => ABI.Windows.Storage.Provider.IFileUpdateRequestedEventArgsMethods.get_Request(_objRef_global__Windows_Storage_Provider_IFileUpdateRequestedEventArgs);
        }

        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // NotHandled for IInspectable hands that query back to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs succeeds on a non-negative HRESULT, and its pointer is returned in ppv
            // together with Handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Any other interface the native object rejects also reports NotHandled.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

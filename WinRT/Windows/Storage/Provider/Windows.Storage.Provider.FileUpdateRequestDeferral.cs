/*
 * Wraps a native deferral object that has one operation, Complete, sent through the default
 * interface held in _inner. The constructor queries the given reference for that interface.
 * Equality, hashing and FromAbi follow the same native-pointer rules as the other wrappers here,
 * and interface queries other than IInspectable are passed to the native object.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.ProjectedRuntimeClass("_default")]
    [global::WinRT.ObjectReferenceWrapper("_inner")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536)]
    internal sealed class FileUpdateRequestDeferral :
        global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<FileUpdateRequestDeferral>
    {
        /// <summary>
        /// Holds the default-interface reference queried in the constructor; it is the only
        /// interface this wrapper uses.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Pointer used only for equality and hashing.
        /// </summary>
        private nint ThisPtr => (_inner ?? ((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IFileUpdateRequestDeferral => _inner;

        private global::Windows.Storage.Provider.IFileUpdateRequestDeferral _default => null;

        /// <summary>
        /// Returns null for a zero pointer instead of creating a wrapper.
        /// </summary>
        public static global::Windows.Storage.Provider.FileUpdateRequestDeferral FromAbi(nint thisPtr) => thisPtr == default? null : global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.FromAbi(thisPtr);

        /// <summary>
        /// Re-queries objRef for the deferral interface rather than using the caller's reference as
        /// given.
        /// </summary>
        internal FileUpdateRequestDeferral(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestDeferral).GetHelperType()));
        /// <summary>
        /// Null operands are treated as pointer zero: two nulls give true, and one null gives false
        /// whenever the other wrapper's pointer is non-zero.
        /// </summary>
        public static bool operator ==(FileUpdateRequestDeferral x, FileUpdateRequestDeferral y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(FileUpdateRequestDeferral x, FileUpdateRequestDeferral y) => !(x == y);

        public bool Equals(FileUpdateRequestDeferral other) => this == other;
        /// <summary>
        /// Objects of any other type, and null, fail the pattern and return false.
        /// </summary>
        public override bool Equals(object obj) => obj is FileUpdateRequestDeferral other && this == other;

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
        /// The volatile field and the compare-exchange give one dictionary per wrapper, even when
        /// first reads race.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public void Complete()
        {
            // Calls the native method directly and keeps no local state; the wrapper does not
            // track whether Complete has already run, so repeated calls each reach the native
            // object.
            ABI.Windows.Storage.Provider.IFileUpdateRequestDeferralMethods.Complete(_objRef_global__Windows_Storage_Provider_IFileUpdateRequestDeferral);
        }

        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IsOverridableInterface is constant false, so this condition declines only
            // IInspectable, which the runtime then handles by default.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT means the native object supplied the interface through ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Unsupported interfaces fall through to NotHandled.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Marshals the projected StorageProviderGetContentInfoForPathResult class to and from native
 * Windows Runtime interface pointers. A single object goes through CreateMarshaler or
 * CreateMarshaler2, GetAbi reads its raw pointer, and the matching Dispose method releases it.
 * Arrays follow the same create, read and dispose order through MarshalInterfaceHelper. Every
 * outgoing path uses the IID computed from the helper type of
 * IStorageProviderGetContentInfoForPathResult, and a null object maps to a zero pointer.
 */
using WinRT;

namespace ABI.Windows.Storage.Provider
{
    /// <summary>
    /// Hidden from editor completion lists, because it is internal plumbing for the projection.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct StorageProviderGetContentInfoForPathResult
    {
        /// <summary>
        /// Returns null for a null object. GetAbi accepts that null and yields 0. Pair a non-null
        /// result with DisposeMarshaler.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderGetContentInfoForPathResult).GetHelperType()), true) : null;
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderGetContentInfoForPathResult).GetHelperType()), true);
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Wraps a native pointer by delegating to the projected class's own FromAbi. FromAbiArray
        /// reuses it for each element.
        /// </summary>
        public static unsafe global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult FromAbi(nint thisPtr) => global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult.FromAbi(thisPtr);
        /// <summary>
        /// A null object becomes 0 without creating a marshaler. Otherwise the pointer is detached
        /// from the temporary marshaler so it is not released along with that value, and the caller
        /// releases it with DisposeAbi.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is wrapped through CreateMarshaler2. Free the result with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Elements pass through FromManaged, so a null entry becomes a 0 pointer. Free the result
        /// with DisposeAbiArray.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.FromManagedArray(array, (o) => FromManaged(o));
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderGetContentInfoForPathResult>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

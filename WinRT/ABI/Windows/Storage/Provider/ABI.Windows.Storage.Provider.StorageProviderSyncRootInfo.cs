/*
 * Projects StorageProviderSyncRootInfo onto native interface pointers and back for calls into the
 * Windows Runtime. It offers two ownership styles, each with an array form. One is a marshaler
 * object read through GetAbi and released by DisposeMarshaler. The other is a detached pointer
 * from FromManaged, released by DisposeAbi. The IID is computed from the helper type of
 * IStorageProviderSyncRootInfo, and reading a pointer back defers to the projected class's
 * FromAbi.
 */
using WinRT;

namespace ABI.Windows.Storage.Provider
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct StorageProviderSyncRootInfo
    {
        /// <summary>
        /// Null in, null out. Otherwise the marshaler holds a reference until DisposeMarshaler
        /// runs.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.StorageProviderSyncRootInfo obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderSyncRootInfo).GetHelperType()), true) : null;
        public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.StorageProviderSyncRootInfo obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IStorageProviderSyncRootInfo).GetHelperType()), true);
        /// <summary>
        /// Gives 0 for a null marshaler, so the null from CreateMarshaler passes through as a null
        /// pointer.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static unsafe global::Windows.Storage.Provider.StorageProviderSyncRootInfo FromAbi(nint thisPtr) => global::Windows.Storage.Provider.StorageProviderSyncRootInfo.FromAbi(thisPtr);
        /// <summary>
        /// Skips marshaling for null and returns 0. Otherwise ownership of the detached pointer
        /// moves to the caller.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Storage.Provider.StorageProviderSyncRootInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is marshaled by CreateMarshaler2. DisposeMarshalerArray frees the set.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.StorageProviderSyncRootInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.Provider.StorageProviderSyncRootInfo[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Uses FromManaged for each element, so nulls become 0 entries. Free the result with
        /// DisposeAbiArray.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Storage.Provider.StorageProviderSyncRootInfo[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.StorageProviderSyncRootInfo>.DisposeMarshalerArray(array);
        /// <summary>
        /// Frees a pointer obtained from FromManaged.
        /// </summary>
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

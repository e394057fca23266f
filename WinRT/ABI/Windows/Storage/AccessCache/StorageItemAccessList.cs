/*
 * Converts StorageItemAccessList objects between managed and native WinRT forms, both alone and in
 * arrays. Unlike the other marshalers, this one creates its references through MarshalInterface on
 * the IStorageItemAccessList interface rather than through MarshalInspectable, and it passes no
 * unwrap flag. Reading, array handling and disposal still go through the shared object-typed
 * helpers.
 */
namespace ABI.Windows.Storage.AccessCache
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct StorageItemAccessList
    {
        /// <summary>
        /// Marshals through the IStorageItemAccessList interface helper with no explicit IID, and
        /// returns null for a null list.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.AccessCache.StorageItemAccessList obj) => obj is not null ? global::WinRT.MarshalInterface<global::Windows.Storage.AccessCache.IStorageItemAccessList>.CreateMarshaler(obj) : null;
        /// <summary>
        /// This path supplies IStorageItemAccessListMethods.IID explicitly, and FromManaged and
        /// CreateMarshalerArray both depend on it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.AccessCache.StorageItemAccessList obj) => global::WinRT.MarshalInterface<global::Windows.Storage.AccessCache.IStorageItemAccessList>.CreateMarshaler2(obj, ABI.Windows.Storage.AccessCache.IStorageItemAccessListMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Windows.Storage.AccessCache.StorageItemAccessList FromAbi(nint thisPtr) => global::Windows.Storage.AccessCache.StorageItemAccessList.FromAbi(thisPtr);
        /// <summary>
        /// Null yields a zero pointer; otherwise the value is detached, so releasing the pointer
        /// falls to the receiver through DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Windows.Storage.AccessCache.StorageItemAccessList obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.AccessCache.StorageItemAccessList[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.GetAbiArray(box);
        /// <summary>
        /// Each native element becomes a StorageItemAccessList through FromAbi.
        /// </summary>
        public static global::Windows.Storage.AccessCache.StorageItemAccessList[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Windows.Storage.AccessCache.StorageItemAccessList[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Windows.Storage.AccessCache.StorageItemAccessList[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Although creation goes through MarshalInterface, release goes through the
        /// MarshalInspectable helper.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemAccessList>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class StorageItemAccessListRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's ObjRef in a new projected StorageItemAccessList.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Storage.AccessCache.StorageItemAccessList(inspectable.ObjRef);
    }
}

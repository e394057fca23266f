/*
 * Marshals StorageItemMostRecentlyUsedList objects between managed code and WinRT, with
 * IStorageItemMostRecentlyUsedListMethods.IID as the interface to hand out. Outgoing objects
 * become either a held IObjectReference or an ObjectReferenceValue that FromManaged detaches,
 * while incoming pointers are rebuilt by the projected class's FromAbi. Array members run these
 * same conversions on each element, and every create or from-managed member has a dispose
 * counterpart that must be called to release what it returned.
 */
namespace ABI.Windows.Storage.AccessCache
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct StorageItemMostRecentlyUsedList
    {
        /// <summary>
        /// A non-null list is wrapped through the helper typed on this class with IUnknownVftbl; a
        /// null list gives a null reference and GetAbi later maps it to zero.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.Storage.AccessCache.IStorageItemMostRecentlyUsedListMethods.IID, unwrapIfInterfaceCCW: true) : null;
        /// <summary>
        /// Has no null guard of its own, so FromManaged checks for null before calling it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.Storage.AccessCache.IStorageItemMostRecentlyUsedListMethods.IID, unwrapIfInterfaceCCW: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList FromAbi(nint thisPtr) => global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList.FromAbi(thisPtr);
        public static nint FromManaged(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Pairs each element with a marshaler made by CreateMarshaler2; only DisposeMarshalerArray
        /// releases the whole set.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.GetAbiArray(box);
        /// <summary>
        /// Builds a new managed array from the boxed native data, converting each entry with
        /// FromAbi.
        /// </summary>
        public static global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Produces a length and data pair in which every pointer comes from FromManaged and
        /// belongs to the caller.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        /// <summary>
        /// Release for CreateMarshalerArray results, not for the pairs returned by
        /// FromManagedArray.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Frees a boxed native array through the object-typed helper.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class StorageItemMostRecentlyUsedListRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the projected StorageItemMostRecentlyUsedList around the native reference already
        /// held in the inspectable.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList(inspectable.ObjRef);
    }
}

/*
 * Converts the projected AppListEntry between its managed wrapper and raw interface pointers so it
 * can cross the Windows Runtime boundary, either singly or as whole arrays. The managed-to-native
 * paths build marshalers tied to the IAppListEntry interface IID, and the native-to-managed paths
 * pass the pointer on to the projected class's own FromAbi. Each method that creates a marshaler
 * or pointer has a matching Dispose method that releases it. The attribute class lets the runtime
 * build a managed wrapper around an inspectable object it already holds.
 */
namespace ABI.Windows.ApplicationModel.Core
{
    /// <summary>
    /// Kept out of editor completion lists, since the struct holds only static conversion helpers.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct AppListEntry
    {
        /// <summary>
        /// A null entry gives a null reference and no marshaler. Any other entry is wrapped for the
        /// IAppListEntry interface and exposed through its IUnknown vtable.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.Core.AppListEntry obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.Core.AppListEntry>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.Core.IAppListEntryMethods.IID, true) : null;

        /// <summary>
        /// Passes obj straight to the library with no null check here, and returns a value that
        /// holds the reference rather than an IObjectReference.
        /// </summary>
        unsafe public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.Core.AppListEntry obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.Core.IAppListEntryMethods.IID, true);

        /// <summary>
        /// A null reference maps to a zero pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        unsafe public static global::Windows.ApplicationModel.Core.AppListEntry FromAbi(nint thisPtr) => global::Windows.ApplicationModel.Core.AppListEntry.FromAbi(thisPtr);

        /// <summary>
        /// Null gives zero without creating a marshaler. Otherwise the pointer is detached from a
        /// fresh CreateMarshaler2 value and returned.
        /// </summary>
        unsafe public static nint FromManaged(global::Windows.ApplicationModel.Core.AppListEntry obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        /// <summary>
        /// Each element goes through CreateMarshaler2, and DisposeMarshalerArray is the matching
        /// release for the result.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.Core.AppListEntry[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.GetAbiArray(box);
        /// <summary>
        /// Rebuilds each element through FromAbi, just as a single pointer would be read back.
        /// </summary>
        public static unsafe global::Windows.ApplicationModel.Core.AppListEntry[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Writes into the caller's existing array instead of allocating a new one, using FromAbi
        /// for each element.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.Core.AppListEntry[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.Core.AppListEntry[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// All four release paths go through the object-typed inspectable helpers.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.Core.AppListEntry>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Builds the managed AppListEntry directly around the object reference of an inspectable the
    /// runtime already has.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    sealed class AppListEntryRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
            => new global::Windows.ApplicationModel.Core.AppListEntry(inspectable.ObjRef);
    }
}

/*
 * Bridges AutoUpdateSettingsOptions between managed code and WinRT, converting objects to native
 * pointers for the IAutoUpdateSettingsOptionsMethods.IID interface and back again. Two creation
 * paths exist: a heap IObjectReference for callers that hold the marshaler, and an
 * ObjectReferenceValue that FromManaged and the array marshaler detach or collect. Release follows
 * the same split, with DisposeMarshaler, DisposeMarshalerArray, DisposeAbi and DisposeAbiArray
 * each undoing one kind of result.
 */
namespace ABI.Windows.Management.Deployment
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct AutoUpdateSettingsOptions
    {
        /// <summary>
        /// Uses the helper typed on AutoUpdateSettingsOptions with IUnknownVftbl; a null object
        /// short-circuits to null.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.AutoUpdateSettingsOptions obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.IID, unwrapIfInterfaceCCW: true) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this member has no null check of its own and passes the object
        /// straight to the object-typed helper.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.AutoUpdateSettingsOptions obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.IID, unwrapIfInterfaceCCW: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Windows.Management.Deployment.AutoUpdateSettingsOptions FromAbi(nint thisPtr) => global::Windows.Management.Deployment.AutoUpdateSettingsOptions.FromAbi(thisPtr);
        /// <summary>
        /// A non-null object is marshaled and detached in one step, handing out an owned pointer;
        /// null maps to zero.
        /// </summary>
        public static nint FromManaged(global::Windows.Management.Deployment.AutoUpdateSettingsOptions obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.AutoUpdateSettingsOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.GetAbiArray(box);
        public static global::Windows.Management.Deployment.AutoUpdateSettingsOptions[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Writes into the caller's existing array instead of allocating, converting each native
        /// element with FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Windows.Management.Deployment.AutoUpdateSettingsOptions[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Converts each element with FromManaged and returns the array as a length and data
        /// pointer pair.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.AutoUpdateSettingsOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a pointer handed out by FromManaged; it goes through the object-typed helper,
        /// so nothing here depends on the element type.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class AutoUpdateSettingsOptionsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing ObjRef in a new projected AutoUpdateSettingsOptions.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.AutoUpdateSettingsOptions(inspectable.ObjRef);
    }
}

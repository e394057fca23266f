/*
 * Marshals AppInstallerManager instances across the WinRT boundary, turning managed objects into
 * interface pointers identified by IAppInstallerManagerMethods.IID and turning pointers back into
 * projected objects. Scalar members convert one value, and array members apply those same
 * conversions to each element through MarshalInterfaceHelper. The attribute class provides the
 * factory that builds the projected object around an existing native reference.
 */
namespace ABI.Windows.Management.Deployment
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct AppInstallerManager
    {
        /// <summary>
        /// Produces a typed object reference that the caller keeps until DisposeMarshaler; for null
        /// input it returns null and skips the helper.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.AppInstallerManager obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.AppInstallerManager>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.IID, unwrapIfInterfaceCCW: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.AppInstallerManager obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.IID, unwrapIfInterfaceCCW: true);
        /// <summary>
        /// Reads the native pointer out of a reference made by CreateMarshaler, giving zero when
        /// that reference is null.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        /// <summary>
        /// Construction from a pointer is left to the projected class's own FromAbi, which the
        /// array readers also use for each element.
        /// </summary>
        public static global::Windows.Management.Deployment.AppInstallerManager FromAbi(nint thisPtr) => global::Windows.Management.Deployment.AppInstallerManager.FromAbi(thisPtr);
        /// <summary>
        /// The detached pointer belongs to whoever receives it, so DisposeAbi has to be called on
        /// it once it is no longer needed.
        /// </summary>
        public static nint FromManaged(global::Windows.Management.Deployment.AppInstallerManager obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.AppInstallerManager[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.GetAbiArray(box);
        public static global::Windows.Management.Deployment.AppInstallerManager[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Windows.Management.Deployment.AppInstallerManager[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so null entries become zero pointers in the
        /// returned length and data pair.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.AppInstallerManager[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AppInstallerManager>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class AppInstallerManagerRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the projected AppInstallerManager directly on the inspectable's ObjRef.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.AppInstallerManager(inspectable.ObjRef);
    }
}

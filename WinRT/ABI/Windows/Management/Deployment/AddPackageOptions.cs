/*
 * Converts AddPackageOptions objects between their managed projection and raw WinRT interface
 * pointers, for single values and for arrays, and supplies the factory that wraps a native object
 * in a new projected instance. Each static member passes its work to the WinRT marshaling helpers,
 * with IAddPackageOptionsMethods.IID naming the interface to marshal through. Values produced by a
 * create or from-managed member are later released by the matching dispose member.
 */
namespace ABI.Windows.Management.Deployment
{
    /// <summary>
    /// Hidden from editor completion; the struct holds no instance state and serves only as a
    /// holder for static marshaling members.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct AddPackageOptions
    {
        /// <summary>
        /// A null object returns a null reference without calling the helper, and GetAbi turns such
        /// a null back into a zero pointer.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.AddPackageOptions obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.AddPackageOptions>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.Management.Deployment.IAddPackageOptionsMethods.IID, unwrapIfInterfaceCCW: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.AddPackageOptions obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.Management.Deployment.IAddPackageOptionsMethods.IID, unwrapIfInterfaceCCW: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Windows.Management.Deployment.AddPackageOptions FromAbi(nint thisPtr) => global::Windows.Management.Deployment.AddPackageOptions.FromAbi(thisPtr);
        /// <summary>
        /// Null gives a zero pointer; otherwise the pointer is detached from the CreateMarshaler2
        /// value, so it is not released here and the receiver frees it, for example through
        /// DisposeAbi.
        /// </summary>
        public static nint FromManaged(global::Windows.Management.Deployment.AddPackageOptions obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Every element is marshaled through CreateMarshaler2, and the resulting MarshalerArray is
        /// released as a whole with DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.AddPackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.GetAbiArray(box);
        public static global::Windows.Management.Deployment.AddPackageOptions[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Windows.Management.Deployment.AddPackageOptions[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.AddPackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.AddPackageOptions>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class AddPackageOptionsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the native reference already held by the inspectable in a fresh projected
        /// AddPackageOptions.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.AddPackageOptions(inspectable.ObjRef);
    }
}

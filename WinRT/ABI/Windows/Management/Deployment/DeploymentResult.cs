/*
 * Moves DeploymentResult objects in and out of native WinRT code, using
 * IDeploymentResultMethods.IID as the interface identity when a managed object is marshaled.
 * Incoming pointers and arrays are rebuilt through the projected class's FromAbi, and outgoing
 * objects go through CreateMarshaler2, either kept as a marshaler or detached into a raw pointer.
 * Each dispose member frees exactly the kind of value its create or from-managed partner returned.
 */
namespace ABI.Windows.Management.Deployment
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct DeploymentResult
    {
        /// <summary>
        /// Returns null for a null result so that no native reference is created; a non-null result
        /// gets a reference that DisposeMarshaler later releases.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.DeploymentResult obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.DeploymentResult>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.Management.Deployment.IDeploymentResultMethods.IID, unwrapIfInterfaceCCW: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.DeploymentResult obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.Management.Deployment.IDeploymentResultMethods.IID, unwrapIfInterfaceCCW: true);
        /// <summary>
        /// Turns a null reference into a zero pointer instead of passing it to the helper.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::Windows.Management.Deployment.DeploymentResult FromAbi(nint thisPtr) => global::Windows.Management.Deployment.DeploymentResult.FromAbi(thisPtr);
        public static nint FromManaged(global::Windows.Management.Deployment.DeploymentResult obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds per-element marshalers with CreateMarshaler2; DisposeMarshalerArray is the
        /// release for the array this returns.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.DeploymentResult[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.GetAbiArray(box);
        /// <summary>
        /// Unpacks the boxed native array and rebuilds every element through FromAbi into a new
        /// managed array.
        /// </summary>
        public static global::Windows.Management.Deployment.DeploymentResult[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Windows.Management.Deployment.DeploymentResult[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Elements pass through FromManaged, so each detached pointer in the result is owned by
        /// the receiver.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.DeploymentResult[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.DeploymentResult>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Frees a native array given as a box; the object-typed helper handles it without knowing
        /// the element type.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class DeploymentResultRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Creates the projected DeploymentResult around the inspectable's ObjRef.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.DeploymentResult(inspectable.ObjRef);
    }
}

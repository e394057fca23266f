/*
 * Marshaling helpers move the RemovePackageOptions and StagePackageOptions projected classes
 * between managed objects and raw interface pointers. Each class has a field-free struct of static
 * conversions keyed to its interface IID, plus an attribute that wraps an existing inspectable in
 * the managed class. The outbound methods (CreateMarshaler, CreateMarshaler2, FromManaged and
 * their array forms) each have a matching Dispose method. The inbound methods rely on the
 * projected class's own FromAbi.
 */
namespace ABI.Windows.Management.Deployment
{
    /// <summary>
    /// Static conversions for RemovePackageOptions, hidden from IntelliSense.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct RemovePackageOptions
    {
        /// <summary>
        /// Null gives a null reference without calling the runtime; any other object is wrapped
        /// against IRemovePackageOptionsMethods.IID and must be released with DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.RemovePackageOptions obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.RemovePackageOptions>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.IID, preferCurrentDomain: true) : null;
        /// <summary>
        /// This method has no null guard of its own, which is why FromManaged checks for null
        /// before calling it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.RemovePackageOptions obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.IID, preferCurrentDomain: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Windows.Management.Deployment.RemovePackageOptions FromAbi(nint thisPtr) => global::Windows.Management.Deployment.RemovePackageOptions.FromAbi(thisPtr);
        /// <summary>
        /// Non-null objects yield a pointer detached from the temporary marshaler value, which
        /// DisposeAbi releases.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Management.Deployment.RemovePackageOptions obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.RemovePackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.GetAbiArray(box);
        /// <summary>
        /// RemovePackageOptions.FromAbi converts each pointer in the box.
        /// </summary>
        public static unsafe global::Windows.Management.Deployment.RemovePackageOptions[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Windows.Management.Deployment.RemovePackageOptions[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Applies FromManaged per element, so a null entry becomes a zero pointer.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.RemovePackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Disposal goes through untyped helpers, except DisposeMarshalerArray, which needs the
        /// typed MarshalerArray.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.RemovePackageOptions>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Builds a RemovePackageOptions around an existing inspectable's object reference.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class RemovePackageOptionsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// A null inspectable throws here because ObjRef is read directly.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.RemovePackageOptions(inspectable.ObjRef);
    }

    /// <summary>
    /// Same conversions for StagePackageOptions, keyed to IStagePackageOptionsMethods.IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct StagePackageOptions
    {
        /// <summary>
        /// Returns null for a null argument; otherwise the typed reference needs DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Management.Deployment.StagePackageOptions obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.StagePackageOptions>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Management.Deployment.IStagePackageOptionsMethods.IID, preferCurrentDomain: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Management.Deployment.StagePackageOptions obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Management.Deployment.IStagePackageOptionsMethods.IID, preferCurrentDomain: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Windows.Management.Deployment.StagePackageOptions FromAbi(nint thisPtr) => global::Windows.Management.Deployment.StagePackageOptions.FromAbi(thisPtr);
        /// <summary>
        /// Null maps to zero; otherwise the result is a detached pointer for DisposeAbi.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Management.Deployment.StagePackageOptions obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Per-element CreateMarshaler2 results are collected; free them with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.MarshalerArray CreateMarshalerArray(global::Windows.Management.Deployment.StagePackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.GetAbiArray(box);
        public static unsafe global::Windows.Management.Deployment.StagePackageOptions[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the caller's array in place, using FromAbi for each element.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Windows.Management.Deployment.StagePackageOptions[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Management.Deployment.StagePackageOptions[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Management.Deployment.StagePackageOptions>.DisposeMarshalerArray(array);
        /// <summary>
        /// DisposeAbi releases single pointers from FromManaged, and DisposeAbiArray releases boxes
        /// from FromManagedArray.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an existing inspectable's object reference in a new StagePackageOptions.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class StagePackageOptionsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Management.Deployment.StagePackageOptions(inspectable.ObjRef);
    }
}

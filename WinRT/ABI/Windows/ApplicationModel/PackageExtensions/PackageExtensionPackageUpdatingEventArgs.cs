/*
 * Marshals the projected PackageExtensionPackageUpdatingEventArgs between managed wrappers and
 * native interface pointers, for single values and for arrays. Outgoing conversions create
 * marshalers keyed to the IPackageExtensionPackageUpdatingEventArgs IID. Incoming pointers are
 * handed to the projected class's FromAbi, and the array forms reuse those same single-element
 * paths. Each create step has a paired dispose step, so whatever a marshaler or detached pointer
 * holds is released through the inspectable helpers. The nested attribute supplies the runtime
 * with a way to wrap an existing inspectable in the managed event-args class.
 */
namespace ABI.Windows.ApplicationModel.PackageExtensions
{
    /// <summary>
    /// Hidden from editor completion lists because it is only a set of static conversion helpers.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct PackageExtensionPackageUpdatingEventArgs
    {
        /// <summary>
        /// Returns null for a null argument. Otherwise the object reference targets the event-args
        /// interface IID and uses the plain IUnknown vtable layout.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatingEventArgsMethods.IID, true) : null;

        /// <summary>
        /// Unlike CreateMarshaler, this passes the argument on without checking for null, and
        /// yields an ObjectReferenceValue instead of an IObjectReference.
        /// </summary>
        unsafe public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatingEventArgsMethods.IID, true);

        /// <summary>
        /// A null reference gives zero; any other reference has its raw pointer read by the generic
        /// helper.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);

        /// <summary>
        /// The conversion from a native pointer is done entirely by the projected event-args class.
        /// </summary>
        unsafe public static global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs.FromAbi(thisPtr);

        /// <summary>
        /// A null argument short-circuits to zero. For any other argument, a temporary marshaler is
        /// created and its pointer is detached, so the returned pointer carries the reference.
        /// </summary>
        unsafe public static nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        /// <summary>
        /// Each element is marshaled through CreateMarshaler2, and the resulting MarshalerArray
        /// must later go to DisposeMarshalerArray.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.GetAbiArray(box);
        /// <summary>
        /// Every element of the native array is turned back into a managed object through FromAbi.
        /// </summary>
        public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the supplied managed array from the boxed native array, converting each element
        /// with FromAbi.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element passes through FromManaged. For example, in a three-element array whose
        /// middle entry is null, that entry becomes a zero pointer while the other two get detached
        /// pointers.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Release of single marshalers, marshaler arrays, raw pointers and boxed native arrays all
        /// goes through the generic helpers.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps the object reference of an inspectable in a new managed event-args instance when the
    /// runtime needs a managed object for it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    sealed class PackageExtensionPackageUpdatingEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
            => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs(inspectable.ObjRef);
    }
}

/*
 * Converts five projected package-extension runtime classes (a catalog and four event-argument
 * types) between managed objects and raw native interface pointers. It also supplies, for each
 * class, a factory attribute that builds the managed wrapper from an inspectable object reference.
 * Each internal struct holds no fields, only static pass-through helpers. They add null checks and
 * pick that type's interface ID, then leave the real work to the WinRT MarshalInspectable and
 * MarshalInterfaceHelper classes. Values handed out by the create, FromManaged and array helpers
 * are released through the matching Dispose helper of the same struct.
 */
namespace ABI.Windows.ApplicationModel.PackageExtensions
{
/// <summary>
/// Marshaling helpers for the catalog class. EditorBrowsable Never keeps the struct out of
/// IntelliSense, and since it has no fields, every member is a stateless forward to the WinRT
/// helpers.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal struct PackageExtensionCatalog
{
    /// <summary>
    /// A null catalog returns null without calling the helper. Otherwise the typed
    /// MarshalInspectable wraps the object as an IUnknown-based reference for the catalog interface
    /// ID; GetAbi reads that reference and DisposeMarshaler releases it.
    /// </summary>
    public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog obj) => obj is not null ? (global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.IID)) : null;

    /// <summary>
    /// Unlike CreateMarshaler, there is no null check here, so the argument goes straight to the
    /// object-typed helper. The interface ID is the only catalog-specific input, and the result is
    /// an ObjectReferenceValue rather than a reference object.
    /// </summary>
    public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.IID);
    /// <summary>
    /// Reads the native pointer out of a reference made by CreateMarshaler. A null reference gives
    /// 0 without reaching the helper, matching the null that CreateMarshaler returns for a null
    /// catalog.
    /// </summary>
    public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

    /// <summary>
    /// The native-to-managed direction is left entirely to the projected class's own FromAbi, so
    /// any wrapping rules live there. This method is also the per-element converter for
    /// FromAbiArray and CopyAbiArray below.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog.FromAbi(thisPtr);
    /// <summary>
    /// A null catalog gives 0. Otherwise the pointer is detached from the temporary
    /// ObjectReferenceValue so it can be returned as a bare nint, and DisposeAbi is the counterpart
    /// that releases it.
    /// </summary>
    public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

    /// <summary>
    /// Builds one marshaler per element through CreateMarshaler2, so arrays use the same interface
    /// ID as the single-object path; DisposeMarshalerArray releases the whole set.
    /// </summary>
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    /// <summary>
    /// The box is untyped and passed through unchanged; the helper returns the element count
    /// together with the address of the native data.
    /// </summary>
    public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.GetAbiArray(box);
    /// <summary>
    /// Each native element is turned into a managed catalog by FromAbi above.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.FromAbiArray(box, FromAbi);
    /// <summary>
    /// Fills the caller's existing managed array from the box instead of allocating a new one,
    /// converting every element with FromAbi.
    /// </summary>
    public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.CopyAbiArray(array, box, FromAbi);

    /// <summary>
    /// Each element goes through FromManaged, so a null entry becomes a 0 pointer rather than a
    /// marshaler call. For elements {catalog, null}, for example, the converter returns a detached
    /// pointer for the first and 0 for the second.
    /// </summary>
    public static unsafe (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.FromManagedArray(array, (o) => FromManaged(o));
    /// <summary>
    /// Release does not depend on the catalog type: the object-typed helper disposes a reference
    /// made by CreateMarshaler.
    /// </summary>
    public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    /// <summary>
    /// Counterpart of CreateMarshalerArray; pass it the MarshalerArray that call returned.
    /// </summary>
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog>.DisposeMarshalerArray(array);

    /// <summary>
    /// Releases a pointer obtained from FromManaged; like the other disposers it needs no interface
    /// ID.
    /// </summary>
    public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    /// <summary>
    /// Releases native array data through the object-typed helper, again with no catalog-specific
    /// input.
    /// </summary>
    public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}

/// <summary>
/// Factory the WinRT runtime can use to turn an inspectable object into the managed catalog class.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class PackageExtensionCatalogRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <summary>
    /// Passes the inspectable's existing object reference to the catalog constructor, so no second
    /// marshaling step or interface query happens here.
    /// </summary>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog(inspectable.ObjRef);
}

/// <summary>
/// Same helper set for the installed-event arguments. Only the two create methods carry this type's
/// interface ID; GetAbi and the disposers match the catalog's exactly.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal struct PackageExtensionPackageInstalledEventArgs
{
    /// <summary>
    /// Null stays null. Otherwise the typed MarshalInspectable builds an IUnknown-based reference
    /// for the installed-event-arguments interface ID, to be read with GetAbi and released with
    /// DisposeMarshaler.
    /// </summary>
    public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs obj) => obj is not null ? (global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.IID)) : null;

    /// <summary>
    /// No null check before the object-typed helper; the interface ID is taken from
    /// IPackageExtensionPackageInstalledEventArgsMethods.
    /// </summary>
    public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageInstalledEventArgsMethods.IID);
    /// <summary>
    /// Returns 0 for a null reference, the value CreateMarshaler produces for null input.
    /// </summary>
    public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs.FromAbi(thisPtr);
    /// <summary>
    /// Null gives 0. Otherwise the pointer is detached from the CreateMarshaler2 result and should
    /// later go to DisposeAbi.
    /// </summary>
    public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

    /// <summary>
    /// Per-element marshalers come from CreateMarshaler2, keeping the interface ID consistent with
    /// the single-object path.
    /// </summary>
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.GetAbiArray(box);
    /// <summary>
    /// Elements are converted by this struct's FromAbi, which defers to the projected
    /// event-arguments class.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.FromAbiArray(box, FromAbi);
    /// <summary>
    /// Writes into the supplied array rather than creating a new one.
    /// </summary>
    public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.CopyAbiArray(array, box, FromAbi);

    /// <summary>
    /// Null elements become 0 through FromManaged's null check; other elements become detached
    /// pointers.
    /// </summary>
    public static unsafe (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
    public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>.DisposeMarshalerArray(array);

    /// <summary>
    /// Counterpart of FromManaged for a single pointer.
    /// </summary>
    public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}

/// <summary>
/// Runtime factory producing the managed installed-event-arguments wrapper from an inspectable.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class PackageExtensionPackageInstalledEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <summary>
    /// Reuses the inspectable's object reference directly as the constructor argument.
    /// </summary>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs(inspectable.ObjRef);
}

/// <summary>
/// Helpers for the status-changed event arguments, identical in shape to the others. The interface
/// ID comes from IPackageExtensionPackageStatusChangedEventArgsMethods in both create methods.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal struct PackageExtensionPackageStatusChangedEventArgs
{
    /// <summary>
    /// Returns null for null input. Otherwise the reference is built by the MarshalInspectable
    /// generic over this event-arguments type, not over object as in CreateMarshaler2.
    /// </summary>
    public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs obj) => obj is not null ? (global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgsMethods.IID)) : null;

    /// <summary>
    /// The argument reaches the object-typed helper without a null check here.
    /// </summary>
    public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageStatusChangedEventArgsMethods.IID);
    public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

    /// <summary>
    /// Delegates to the projected class's FromAbi; used as the element converter for the array
    /// readers below.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs.FromAbi(thisPtr);
    /// <summary>
    /// The null check yields 0. A non-null object's pointer is detached from the temporary value
    /// and returned for the caller to release with DisposeAbi.
    /// </summary>
    public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

    /// <summary>
    /// Release the returned MarshalerArray with DisposeMarshalerArray once the native side no
    /// longer needs it.
    /// </summary>
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.GetAbiArray(box);
    /// <summary>
    /// Builds a new managed array, converting each element with FromAbi.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.FromAbiArray(box, FromAbi);
    public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.CopyAbiArray(array, box, FromAbi);

    /// <summary>
    /// Goes element by element through FromManaged, so null entries yield 0.
    /// </summary>
    public static unsafe (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
    public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>.DisposeMarshalerArray(array);

    public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    /// <summary>
    /// Releases native array data without any type-specific input.
    /// </summary>
    public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}

/// <summary>
/// Runtime factory for the status-changed event-arguments wrapper.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class PackageExtensionPackageStatusChangedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <summary>
    /// Wraps the existing object reference of the inspectable, with no further interface lookup.
    /// </summary>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs(inspectable.ObjRef);
}

/// <summary>
/// Helpers for the uninstalling event arguments. Apart from the type and its interface ID, they
/// match the catalog struct member for member.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal struct PackageExtensionPackageUninstallingEventArgs
{
    /// <summary>
    /// Null input gives null; otherwise an IUnknown-based reference for the
    /// uninstalling-event-arguments interface ID.
    /// </summary>
    public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs obj) => obj is not null ? (global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgsMethods.IID)) : null;

    /// <summary>
    /// No null check; the interface ID is the only type-specific argument.
    /// </summary>
    public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUninstallingEventArgsMethods.IID);
    /// <summary>
    /// A null reference short-circuits to 0.
    /// </summary>
    public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs.FromAbi(thisPtr);
    /// <summary>
    /// Returns 0 for null; otherwise a pointer detached from CreateMarshaler2's result, paired with
    /// DisposeAbi.
    /// </summary>
    public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

    /// <summary>
    /// One marshaler per element via CreateMarshaler2, released together by DisposeMarshalerArray.
    /// </summary>
    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.GetAbiArray(box);
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.FromAbiArray(box, FromAbi);
    /// <summary>
    /// Fills the given array in place, converting each element with FromAbi.
    /// </summary>
    public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.CopyAbiArray(array, box, FromAbi);

    /// <summary>
    /// FromManaged is applied to every element, turning null entries into 0.
    /// </summary>
    public static unsafe (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
    public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>.DisposeMarshalerArray(array);

    public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}

/// <summary>
/// Runtime factory for the uninstalling event-arguments wrapper.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class PackageExtensionPackageUninstallingEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <summary>
    /// Constructs the wrapper from the inspectable's own object reference.
    /// </summary>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs(inspectable.ObjRef);
}

/// <summary>
/// Helpers for the updated event arguments, following the same pattern; the interface ID comes from
/// IPackageExtensionPackageUpdatedEventArgsMethods.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal struct PackageExtensionPackageUpdatedEventArgs
{
    /// <summary>
    /// Null returns null; otherwise the typed MarshalInspectable wraps the object for this type's
    /// interface ID.
    /// </summary>
    public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs obj) => obj is not null ? (global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.IID)) : null;

    /// <summary>
    /// Object-typed helper, no null check, same interface ID as CreateMarshaler.
    /// </summary>
    public static unsafe global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionPackageUpdatedEventArgsMethods.IID);
    public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs.FromAbi(thisPtr);
    /// <summary>
    /// Null yields 0; otherwise the detached pointer from CreateMarshaler2, to be released with
    /// DisposeAbi.
    /// </summary>
    public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

    public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
    public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.GetAbiArray(box);
    /// <summary>
    /// Each native element is converted through FromAbi into a new managed array.
    /// </summary>
    public static unsafe global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.FromAbiArray(box, FromAbi);
    public static unsafe void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.CopyAbiArray(array, box, FromAbi);

    /// <summary>
    /// Per-element FromManaged, so a null entry becomes 0 and the others become detached pointers.
    /// </summary>
    public static unsafe (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
    public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
    /// <summary>
    /// Releases every marshaler that CreateMarshalerArray created.
    /// </summary>
    public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>.DisposeMarshalerArray(array);

    public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
    /// <summary>
    /// Disposes native array data with the object-typed helper, as in the other structs.
    /// </summary>
    public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
}

/// <summary>
/// Runtime factory for the updated event-arguments wrapper.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class PackageExtensionPackageUpdatedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
{
    /// <summary>
    /// Builds the projected updated-event-arguments object around the inspectable's existing object
    /// reference.
    /// </summary>
    public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs(inspectable.ObjRef);
}
}

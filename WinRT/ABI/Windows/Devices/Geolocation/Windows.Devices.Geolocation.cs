/*
 * Marshaling helpers carry four projected geolocation classes (CivicAddress, GeoboundingBox,
 * Geocircle, Geocoordinate) between managed objects and raw interface pointers. Each class gets a
 * stateless struct of static conversions and an attribute that builds the managed wrapper. On the
 * outbound path, CreateMarshaler, CreateMarshaler2 and FromManaged wrap a managed object for the
 * interface named by that class's IID. On the inbound path, FromAbi and FromAbiArray turn pointers
 * back into projected objects. Array methods reuse the single-object methods as per-element
 * callbacks, and each kind of marshaler or pointer has a matching Dispose method in the same
 * struct.
 */
namespace ABI.Windows.Devices.Geolocation
{
    /// <summary>
    /// The struct has no fields and only static members, so it is just a named group of
    /// CivicAddress conversions; EditorBrowsable(Never) keeps it out of IntelliSense listings.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct CivicAddress
    {
        /// <summary>
        /// A null object returns a null reference without calling the runtime helper. Otherwise the
        /// object goes through the typed MarshalInspectable path against ICivicAddressMethods.IID,
        /// producing an IObjectReference that must later go to DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Devices.Geolocation.CivicAddress obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.CivicAddress>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Devices.Geolocation.ICivicAddressMethods.IID, preferCurrentDomain: true) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this has no null check of its own and uses the untyped
        /// MarshalInspectable&lt;object&gt; helper. It yields an ObjectReferenceValue, which
        /// FromManaged and CreateMarshalerArray both build on.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Devices.Geolocation.CivicAddress obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Devices.Geolocation.ICivicAddressMethods.IID, preferCurrentDomain: true);
        /// <summary>
        /// A null reference gives a zero pointer, so the null result of CreateMarshaler maps
        /// straight to a null ABI pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// The inbound path adds no logic here and defers entirely to the projected class's own
        /// FromAbi.
        /// </summary>
        public static global::Windows.Devices.Geolocation.CivicAddress FromAbi(nint thisPtr) => global::Windows.Devices.Geolocation.CivicAddress.FromAbi(thisPtr);
        /// <summary>
        /// Null yields zero before any marshaler is made; otherwise the pointer is detached from
        /// the temporary ObjectReferenceValue and returned. Pair the result with DisposeAbi.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Devices.Geolocation.CivicAddress obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is marshaled through CreateMarshaler2, so per-element handling matches the
        /// single-object path; release the result with DisposeMarshalerArray.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.MarshalerArray CreateMarshalerArray(global::Windows.Devices.Geolocation.CivicAddress[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// The box is passed unchanged to the helper; this struct does no checking of its own.
        /// </summary>
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.GetAbiArray(box);
        /// <summary>
        /// FromAbi is the per-element converter, so every pointer in the box becomes a CivicAddress
        /// through the projected class.
        /// </summary>
        public static unsafe global::Windows.Devices.Geolocation.CivicAddress[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills a caller-supplied array from the box instead of allocating one, converting each
        /// element with FromAbi.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Windows.Devices.Geolocation.CivicAddress[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// FromManaged runs per element, so a null element contributes zero and any other element a
        /// detached pointer; free the result with DisposeAbiArray.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Devices.Geolocation.CivicAddress[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// The release methods use the untyped MarshalInspectable&lt;object&gt; helpers. Only
        /// DisposeMarshalerArray uses the CivicAddress-specific helper, because it receives the
        /// typed MarshalerArray.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.CivicAddress>.DisposeMarshalerArray(array);
        /// <summary>
        /// DisposeAbi is the counterpart of FromManaged, and DisposeAbiArray the counterpart of
        /// FromManagedArray.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Builds a managed CivicAddress around an inspectable that already exists rather than creating
    /// a new native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class CivicAddressRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// ObjRef is read directly, so a null inspectable throws here; the reference is handed to
        /// the CivicAddress constructor as is.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Devices.Geolocation.CivicAddress(inspectable.ObjRef);
    }

    /// <summary>
    /// Same conversions as the CivicAddress struct, but bound to IGeoboundingBoxMethods.IID and the
    /// GeoboundingBox element type.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct GeoboundingBox
    {
        /// <summary>
        /// The null check comes first, so a null box never reaches the runtime helper and needs no
        /// DisposeMarshaler call.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Devices.Geolocation.GeoboundingBox obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.GeoboundingBox>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Devices.Geolocation.IGeoboundingBoxMethods.IID, preferCurrentDomain: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Devices.Geolocation.GeoboundingBox obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Devices.Geolocation.IGeoboundingBoxMethods.IID, preferCurrentDomain: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Windows.Devices.Geolocation.GeoboundingBox FromAbi(nint thisPtr) => global::Windows.Devices.Geolocation.GeoboundingBox.FromAbi(thisPtr);
        /// <summary>
        /// The guard is here because CreateMarshaler2 has none; a null GeoboundingBox yields a zero
        /// pointer.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Devices.Geolocation.GeoboundingBox obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.MarshalerArray CreateMarshalerArray(global::Windows.Devices.Geolocation.GeoboundingBox[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.GetAbiArray(box);
        /// <summary>
        /// Elements are rebuilt one by one through FromAbi, which defers to GeoboundingBox.FromAbi.
        /// </summary>
        public static unsafe global::Windows.Devices.Geolocation.GeoboundingBox[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Windows.Devices.Geolocation.GeoboundingBox[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Devices.Geolocation.GeoboundingBox[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.GeoboundingBox>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an existing inspectable's object reference in a new GeoboundingBox.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GeoboundingBoxRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Devices.Geolocation.GeoboundingBox(inspectable.ObjRef);
    }

    /// <summary>
    /// Geocircle counterpart of the same conversion set, keyed to IGeocircleMethods.IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct Geocircle
    {
        /// <summary>
        /// Returns null for a null circle; otherwise it returns a typed reference that
        /// DisposeMarshaler releases.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Devices.Geolocation.Geocircle obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.Geocircle>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Devices.Geolocation.IGeocircleMethods.IID, preferCurrentDomain: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Devices.Geolocation.Geocircle obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Devices.Geolocation.IGeocircleMethods.IID, preferCurrentDomain: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Windows.Devices.Geolocation.Geocircle FromAbi(nint thisPtr) => global::Windows.Devices.Geolocation.Geocircle.FromAbi(thisPtr);
        /// <summary>
        /// The pointer from Detach belongs to the caller and should go to DisposeAbi.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.Devices.Geolocation.Geocircle obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.MarshalerArray CreateMarshalerArray(global::Windows.Devices.Geolocation.Geocircle[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.GetAbiArray(box);
        public static unsafe global::Windows.Devices.Geolocation.Geocircle[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Windows.Devices.Geolocation.Geocircle[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// The per-element lambda calls FromManaged, so null entries are kept as zero pointers
        /// rather than skipped.
        /// </summary>
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Devices.Geolocation.Geocircle[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocircle>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an existing inspectable's object reference in a new Geocircle.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GeocircleRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Devices.Geolocation.Geocircle(inspectable.ObjRef);
    }

    /// <summary>
    /// Geocoordinate counterpart, using IGeocoordinateMethods.IID for every outbound conversion.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct Geocoordinate
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Devices.Geolocation.Geocoordinate obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.Geocoordinate>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.Devices.Geolocation.IGeocoordinateMethods.IID, preferCurrentDomain: true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Devices.Geolocation.Geocoordinate obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.Devices.Geolocation.IGeocoordinateMethods.IID, preferCurrentDomain: true);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::Windows.Devices.Geolocation.Geocoordinate FromAbi(nint thisPtr) => global::Windows.Devices.Geolocation.Geocoordinate.FromAbi(thisPtr);
        public static unsafe nint FromManaged(global::Windows.Devices.Geolocation.Geocoordinate obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Builds a MarshalerArray from CreateMarshaler2 results; DisposeMarshalerArray on this
        /// struct releases it.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.MarshalerArray CreateMarshalerArray(global::Windows.Devices.Geolocation.Geocoordinate[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.GetAbiArray(box);
        public static unsafe global::Windows.Devices.Geolocation.Geocoordinate[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Writes into the given array from the box, with Geocoordinate.FromAbi converting each
        /// element.
        /// </summary>
        public static unsafe void CopyAbiArray(global::Windows.Devices.Geolocation.Geocoordinate[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.CopyAbiArray(array, box, FromAbi);
        public static unsafe (int length, nint data) FromManagedArray(global::Windows.Devices.Geolocation.Geocoordinate[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Devices.Geolocation.Geocoordinate>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Frees a box produced by FromManagedArray through the untyped helper.
        /// </summary>
        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Wraps an existing inspectable's object reference in a new Geocoordinate.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GeocoordinateRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable) => new global::Windows.Devices.Geolocation.Geocoordinate(inspectable.ObjRef);
    }
}

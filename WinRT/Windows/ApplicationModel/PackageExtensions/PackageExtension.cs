/*
 * Wraps a native Windows Runtime package-extension object so managed code can read its id, display
 * text, owning package, property set and public folder. The constructor narrows the given object
 * reference to the IPackageExtension interface and stores it in _inner. Every public member then
 * passes _inner to a static helper in IPackageExtensionMethods and returns that helper's result
 * unchanged, so nothing is cached in this class. Equality and hashing rest on the native interface
 * pointer, not on any field values. The two lazily built dictionaries and GetInterface serve the
 * interop runtime, which uses them to reach further interfaces on the same native object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace Windows.ApplicationModel.PackageExtensions
{
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtension))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IPackageExtension))]
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
    internal sealed class PackageExtension : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtension>
    {
        /// <summary>
        /// Interface reference set once in the constructor. It is both the NativeObject handed to
        /// the runtime and the target of every forwarded call.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// A zero pointer yields null rather than a wrapper. Any other pointer goes to
        /// MarshalInspectable, which decides how it becomes a managed object.
        /// </summary>
        public static PackageExtension FromAbi(nint thisPtr) => thisPtr is not default(nint) ? global::WinRT.MarshalInspectable<PackageExtension>.FromAbi(thisPtr) : null;

        /// <summary>
        /// As(IID) queries the incoming reference for the IPackageExtension interface, so _inner
        /// holds that interface rather than whichever interface objRef carried.
        /// </summary>
        internal PackageExtension(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.IID);
        /// <summary>
        /// Two wrappers are equal when their interface pointers match, so separate wrappers around
        /// one native object compare equal. A null side counts as pointer zero, which makes null ==
        /// null true.
        /// </summary>
        public static bool operator ==(PackageExtension x, PackageExtension y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(PackageExtension x, PackageExtension y) => !(x == y);
        public bool Equals(PackageExtension other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtension that && this == that;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Creates the cache on first use. CompareExchange installs the new dictionary only while
        /// the field is still null. If two threads race, one dictionary is stored and the other
        /// thread's is dropped, and both return the stored one read back from the field.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Per-type data the runtime attaches to this object. It is created in the same lazy way as
        /// the query-interface cache, with a single stored winner.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Raw interface pointer behind _inner, read by both equality and GetHashCode.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension => _inner;
        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Foundation.Collections.IPropertySet GetExtensionProperties()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.GetExtensionProperties(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Foundation.IAsyncOperation<global::Windows.Foundation.Collections.IPropertySet> GetExtensionPropertiesAsync()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.GetExtensionPropertiesAsync(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public string GetPublicPath()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.GetPublicPath(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Storage.StorageFolder GetPublicFolder()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.GetPublicFolder(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> GetPublicFolderAsync()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.GetPublicFolderAsync(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public string Description
        {
            get => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.get_Description(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public string DisplayName
        {
            get => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.get_DisplayName(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public string Id
        {
            get => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.get_Id(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.ApplicationModel.Package Package
        {
            get => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.get_Package(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtension);
        }

        /// <summary>
        /// Returns false for every IID, so IInspectable is the only interface GetInterface declines
        /// on its own.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// The runtime calls this when native code queries this managed object for an interface.
        /// ppv is zeroed first, so the early NotHandled path reports no pointer. IInspectable is
        /// left to the runtime's default handling. Any other IID is forwarded to the native object,
        /// and TryAs's HRESULT decides the result: non-negative means success and gives Handled
        /// with ppv set, while negative gives NotHandled.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;

            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

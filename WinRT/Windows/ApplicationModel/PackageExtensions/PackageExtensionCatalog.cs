/*
 * Wraps the native package-extension catalog. The static Open obtains a catalog for a named
 * extension, and an instance lists that extension's entries, requests removal of a package, and
 * raises events as packages are installed, updated, uninstalled or change status. Static calls go
 * through an activation-factory reference kept in a static field, which is fetched again whenever
 * it is missing or belongs to another context. Instance calls go through _inner, set in the
 * constructor. Each event accessor asks IPackageExtensionCatalogMethods for an event source tied
 * to this wrapper and subscribes or unsubscribes the handler there, so this class keeps no handler
 * list. Equality and hashing compare native interface pointers, and GetInterface forwards
 * interface queries to the native object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace Windows.ApplicationModel.PackageExtensions
{
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog))]
    [global::ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalogRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IPackageExtensionCatalog))]
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
    internal sealed class PackageExtensionCatalog : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageExtensionCatalog>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Looks up the activation factory by class name on every call and casts it to the
        /// requested interface I. Unlike the statics reference below, nothing is cached here.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog").AsInterface<I>();

        /// <summary>
        /// Cached reference to the statics interface. It is volatile so that a reference stored by
        /// one thread is seen by other threads reading the property below.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalogStatics;
        /// <summary>
        /// Reuses the cached reference only when it exists and IsInCurrentContext is true.
        /// Otherwise it fetches the factory again for the statics IID and stores the result,
        /// replacing a reference made in another context. Concurrent first callers may each fetch
        /// one, and the last store remains.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalogStatics => ___objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalogStatics is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalogStatics = global::WinRT.ActivationFactory.Get("Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog", global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogStaticsMethods.IID);
        /// <summary>
        /// Static entry point: passes packageExtensionName to the statics interface and returns the
        /// catalog wrapper the helper produces.
        /// </summary>
        public static PackageExtensionCatalog Open(string packageExtensionName)
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogStaticsMethods.Open(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalogStatics, packageExtensionName);
        }
        /// <summary>
        /// Returns null for a zero pointer. Otherwise MarshalInspectable supplies the managed
        /// catalog for that native pointer.
        /// </summary>
        public static PackageExtensionCatalog FromAbi(nint thisPtr) => thisPtr is not default(nint) ? global::WinRT.MarshalInspectable<PackageExtensionCatalog>.FromAbi(thisPtr) : null;

        /// <summary>
        /// Queries objRef for IPackageExtensionCatalog, so every instance call below targets that
        /// interface.
        /// </summary>
        internal PackageExtensionCatalog(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.IID);
        /// <summary>
        /// Compares the interface pointers behind _inner, so two wrappers over the same native
        /// catalog are equal. A null wrapper counts as pointer zero, which makes two nulls equal.
        /// </summary>
        public static bool operator ==(PackageExtensionCatalog x, PackageExtensionCatalog y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(PackageExtensionCatalog x, PackageExtensionCatalog y) => !(x == y);
        public bool Equals(PackageExtensionCatalog other) => this == other;
        public override bool Equals(object obj) => obj is PackageExtensionCatalog that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Query-interface cache for the runtime, created on first access through
        /// MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// CompareExchange stores a new dictionary only while the field is null. A thread that
        /// loses the race discards its own dictionary and returns the stored one.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Same single-winner lazy creation as the query-interface cache, here for the runtime's
        /// per-type data.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog => _inner;
        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.ApplicationModel.PackageExtensions.PackageExtension> FindAll()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.FindAll(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Foundation.IAsyncOperation<global::System.Collections.Generic.IReadOnlyList<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>> FindAllAsync()
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.FindAllAsync(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public global::Windows.Foundation.IAsyncOperation<bool> RequestRemovePackageAsync(string packageFullName)
        {
            return global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.RequestRemovePackageAsync(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, packageFullName);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs> PackageInstalled
        {
            add => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageInstalled2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Subscribe(value);
            remove => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageInstalled2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Unsubscribe(value);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs> PackageStatusChanged
        {
            add => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageStatusChanged2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Subscribe(value);
            remove => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageStatusChanged2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Unsubscribe(value);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs> PackageUninstalling
        {
            add => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUninstalling2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Subscribe(value);
            remove => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUninstalling2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Unsubscribe(value);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs> PackageUpdated
        {
            add => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUpdated2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Subscribe(value);
            remove => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUpdated2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Unsubscribe(value);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x110000)]
        public event global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs> PackageUpdating
        {
            add => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUpdating2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Subscribe(value);
            remove => global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionCatalogMethods.Get_PackageUpdating2(_objRef_global__Windows_ApplicationModel_PackageExtensions_IPackageExtensionCatalog, this).Unsubscribe(value);
        }

        /// <summary>
        /// Returns false for every IID, which leaves IInspectable as the only interface
        /// GetInterface turns away before asking the native object.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Answers interface queries made against this wrapper. ppv starts at zero, and
        /// IInspectable falls through to the runtime's default handling. Other IIDs go to TryAs on
        /// the native object: a non-negative HRESULT gives Handled with ppv set, and a negative one
        /// gives NotHandled.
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

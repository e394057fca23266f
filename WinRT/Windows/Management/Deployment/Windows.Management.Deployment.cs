/*
 * Two sealed wrappers give managed code access to native Windows Runtime deployment option
 * objects, one for registering packages and one for removing them. Each wrapper holds a reference
 * to the native object's primary interface and passes every property get and set to static ABI
 * helper methods, so no option value is stored on the managed side. A second interface reference
 * is fetched lazily the first time a property needs it, then cached with a compare-exchange.
 * Equality and hashing use the native pointer rather than managed identity. Query-interface
 * requests from native callers are answered by the wrapped object, except IInspectable.
 */
namespace Windows.Management.Deployment
{
    /// <summary>
    /// Wraps one native RegisterPackageOptions object. Because every property reads or writes
    /// native state directly, two wrappers over the same native object always see the same
    /// settings.
    /// </summary>
    [WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 655360u)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Management.Deployment.RegisterPackageOptions))]
    [global::ABI.Windows.Management.Deployment.RegisterPackageOptionsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Management.Deployment.IRegisterPackageOptions))]
    internal sealed class RegisterPackageOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::WinRT.IWinRTObject, global::System.IEquatable<global::Windows.Management.Deployment.RegisterPackageOptions>
    {
        /// <summary>
        /// Primary interface reference, set once by either constructor. NativeObject returns it,
        /// and every property except ExpectedDigests calls through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Per-instance cache for the second interface. It stays null until ExpectedDigests is
        /// first read. It is volatile so that a reference published by one thread is visible to the
        /// others.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2;
        /// <summary>
        /// Activation factory shared by all instances of this class. It is used only by the public
        /// constructor.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Management_Deployment_RegisterPackageOptions;
        /// <summary>
        /// Native pointer of the primary interface reference. Equality, hashing and the
        /// constructor's registration step all use it, so it must not be read before _inner is
        /// assigned.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IRegisterPackageOptions => _inner;
        /// <summary>
        /// Queries the native object for the second interface and stores the result only if the
        /// field is still null. CompareExchange returns the field's earlier value. If another
        /// thread stored first, that non-null value is returned and this thread's result is
        /// discarded. If this thread won, null comes back and the ?? re-reads the property, which
        /// now finds the stored reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Management.Deployment.IRegisterPackageOptions2Methods.IID), null) ?? _objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2;
        /// <summary>
        /// The fast path returns the cached reference, so the native query runs only until one
        /// thread's result has been stored.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2 => ___objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2 ?? Make___objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2();
        /// <summary>
        /// The cached factory is reused only when it exists and belongs to the current context.
        /// Otherwise the factory is fetched again by class name and overwrites the static field, so
        /// a call from another context replaces the cache for all instances.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_RegisterPackageOptions { get => (___objRef_global__Windows_Management_Deployment_RegisterPackageOptions is not null && ___objRef_global__Windows_Management_Deployment_RegisterPackageOptions.IsInCurrentContext) ? ___objRef_global__Windows_Management_Deployment_RegisterPackageOptions : (___objRef_global__Windows_Management_Deployment_RegisterPackageOptions = global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.RegisterPackageOptions")); }

        /// <summary>Creates a new <see cref="global::Windows.Management.Deployment.RegisterPackageOptions"/> instance.</summary>
        public RegisterPackageOptions()
        {
            // Creates a fresh native instance through the factory and asks for the primary
            // interface by IID. _inner must be assigned here first, because ThisPtr on the next
            // line reads it.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Windows_Management_Deployment_RegisterPackageOptions, ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.IID);
            // Associates this managed wrapper with its native pointer. This only works after
            // _inner is set, which is why it follows the activation step.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>Creates a new <see cref="global::Windows.Management.Deployment.RegisterPackageOptions"/> instance from the provided pointer.</summary>
        /// <param name="thisPtr">A pointer to a native object.</param>
        /// <returns>An instance for the provided pointer.</returns>
        public static global::Windows.Management.Deployment.RegisterPackageOptions FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.RegisterPackageOptions>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object reference by casting it to the primary interface. Unlike
        /// the public constructor, it activates nothing and does not register the wrapper.
        /// </summary>
        internal RegisterPackageOptions(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.IID);
        /// <summary>
        /// Compares native pointers, with a null wrapper counting as pointer zero. Two nulls are
        /// equal. Two distinct wrappers built over the same native object are also equal, even
        /// though they are different managed objects.
        /// </summary>
        public static bool operator ==(RegisterPackageOptions x, RegisterPackageOptions y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(RegisterPackageOptions x, RegisterPackageOptions y) => !(x == y);
        /// <summary>
        /// Routes through ==, so a null argument is compared as pointer zero rather than rejected.
        /// </summary>
        public bool Equals(RegisterPackageOptions other) => this == other;
        /// <summary>
        /// Returns false for null and for any object of another type, because the pattern match
        /// fails before the pointer comparison.
        /// </summary>
        public override bool Equals(object obj) => obj is RegisterPackageOptions that && this == that;
        /// <summary>
        /// Hashes the same native pointer that == compares, so equal wrappers always produce equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        /// <summary>
        /// Lazily created cache keyed by type handle. It starts null, and the first access through
        /// the interface property builds it.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Uses the same race-safe pattern as the second interface reference. Only the first
        /// dictionary stored is ever kept, and any later one built by a losing thread is dropped.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Second lazily created per-instance dictionary. It holds arbitrary objects keyed by type
        /// handle.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// If two threads race here, both end up returning the single dictionary that
        /// CompareExchange installed.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;


        /// <summary>
        /// Each accessor calls the native object on every get and set. Reading a property right
        /// after setting it returns whatever the native side reports, not a managed copy.
        /// </summary>
        public bool AllowUnsigned { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_AllowUnsigned(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_AllowUnsigned(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public global::Windows.Management.Deployment.PackageVolume AppDataVolume { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_AppDataVolume(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_AppDataVolume(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public bool DeferRegistrationWhenPackagesAreInUse { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_DeferRegistrationWhenPackagesAreInUse(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_DeferRegistrationWhenPackagesAreInUse(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        /// <summary>
        /// Has no setter. The list object comes from the native side through the ABI helper on each
        /// read.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.Uri> DependencyPackageUris { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_DependencyPackageUris(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); }
        public bool DeveloperMode { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_DeveloperMode(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_DeveloperMode(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        /// <summary>
        /// The only member that uses the second interface. Reading it is what triggers the lazy
        /// query and caching of that reference.
        /// </summary>
        public global::System.Collections.Generic.IDictionary<global::System.Uri, string> ExpectedDigests { get => ABI.Windows.Management.Deployment.IRegisterPackageOptions2Methods.get_ExpectedDigests(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions2); }
        public global::System.Uri ExternalLocationUri { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_ExternalLocationUri(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_ExternalLocationUri(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public bool ForceAppShutdown { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_ForceAppShutdown(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_ForceAppShutdown(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public bool ForceTargetAppShutdown { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_ForceTargetAppShutdown(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_ForceTargetAppShutdown(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public bool ForceUpdateFromAnyVersion { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_ForceUpdateFromAnyVersion(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_ForceUpdateFromAnyVersion(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        public bool InstallAllResources { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_InstallAllResources(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_InstallAllResources(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }
        /// <summary>
        /// Also getter-only. The list is obtained from the native object each time the property is
        /// read.
        /// </summary>
        public global::System.Collections.Generic.IList<string> OptionalPackageFamilyNames { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_OptionalPackageFamilyNames(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); }
        public bool StageInPlace { get => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.get_StageInPlace(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions); set => ABI.Windows.Management.Deployment.IRegisterPackageOptionsMethods.set_StageInPlace(_objRef_global__Windows_Management_Deployment_IRegisterPackageOptions, value); }

        /// <summary>
        /// Always returns false, so IInspectable is the only IID that GetInterface declines before
        /// consulting the native object.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        /// <summary>
        /// Answers interface queries made against this wrapper by asking the wrapped native object
        /// for the requested IID.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Clears the output first, so every NotHandled return hands back a zero pointer.
            ppv = default;
            // IInspectable is declined here, leaving it to the default query handling instead of
            // the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns a status code where non-negative means success, and on success it
            // fills ppv. For example, a query for an interface the native object implements
            // returns Handled with that pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // Reached when the native query fails with a negative status. ppv carries whatever
            // TryAs wrote, and the default handling proceeds.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

namespace Windows.Management.Deployment
{
    /// <summary>
    /// Wraps one native RemovePackageOptions object. It uses the same lazy-reference,
    /// pointer-equality and query-forwarding scheme as the registration wrapper, with its own
    /// interface IDs and its own factory cache.
    /// </summary>
    [WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 1179648u)]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Management.Deployment.RemovePackageOptions))]
    [global::ABI.Windows.Management.Deployment.RemovePackageOptionsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Management.Deployment.IRemovePackageOptions))]
    internal sealed class RemovePackageOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::WinRT.IWinRTObject, global::System.IEquatable<global::Windows.Management.Deployment.RemovePackageOptions>
    {
        /// <summary>
        /// Holds the primary removal-options interface. Three of the four properties call through
        /// it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached second removal-options interface. DeferRemovalWhenPackagesAreInUse is the only
        /// member that fills and uses it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Management_Deployment_IRemovePackageOptions2;
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Management_Deployment_RemovePackageOptions;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IRemovePackageOptions => _inner;
        /// <summary>
        /// When threads race, the first stored reference wins and is returned to every caller.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Management_Deployment_IRemovePackageOptions2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Management_Deployment_IRemovePackageOptions2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Management.Deployment.IRemovePackageOptions2Methods.IID), null) ?? _objRef_global__Windows_Management_Deployment_IRemovePackageOptions2;
        private global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IRemovePackageOptions2 => ___objRef_global__Windows_Management_Deployment_IRemovePackageOptions2 ?? Make___objRef_global__Windows_Management_Deployment_IRemovePackageOptions2();
        /// <summary>
        /// Static and shared across instances. It is reused only while it belongs to the calling
        /// context, otherwise it is fetched again by class name and replaced.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_RemovePackageOptions { get => (___objRef_global__Windows_Management_Deployment_RemovePackageOptions is not null && ___objRef_global__Windows_Management_Deployment_RemovePackageOptions.IsInCurrentContext) ? ___objRef_global__Windows_Management_Deployment_RemovePackageOptions : (___objRef_global__Windows_Management_Deployment_RemovePackageOptions = global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.RemovePackageOptions")); }

        /// <summary>Creates a new <see cref="global::Windows.Management.Deployment.RemovePackageOptions"/> instance.</summary>
        public RemovePackageOptions()
        {
            // Activates a new native removal-options object and keeps its primary interface. The
            // next two steps depend on this assignment.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Windows_Management_Deployment_RemovePackageOptions, ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>Creates a new <see cref="global::Windows.Management.Deployment.RemovePackageOptions"/> instance from the provided pointer.</summary>
        /// <param name="thisPtr">A pointer to a native object.</param>
        /// <returns>An instance for the provided pointer.</returns>
        public static global::Windows.Management.Deployment.RemovePackageOptions FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.RemovePackageOptions>.FromAbi(thisPtr);
        /// <summary>
        /// Builds a wrapper over an already existing native object. No activation or registration
        /// takes place.
        /// </summary>
        internal RemovePackageOptions(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.IID);
        /// <summary>
        /// Null on either side is treated as pointer zero. Wrappers over the same native object
        /// compare equal regardless of how each was created.
        /// </summary>
        public static bool operator ==(RemovePackageOptions x, RemovePackageOptions y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(RemovePackageOptions x, RemovePackageOptions y) => !(x == y);
        public bool Equals(RemovePackageOptions other) => this == other;
        public override bool Equals(object obj) => obj is RemovePackageOptions that && this == that;
        /// <summary>
        /// Matches the pointer-based equality, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;


        /// <summary>
        /// Goes through the second interface. The first get or set of this property performs the
        /// lazy query, and later calls reuse the cached reference.
        /// </summary>
        public bool DeferRemovalWhenPackagesAreInUse { get => ABI.Windows.Management.Deployment.IRemovePackageOptions2Methods.get_DeferRemovalWhenPackagesAreInUse(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions2); set => ABI.Windows.Management.Deployment.IRemovePackageOptions2Methods.set_DeferRemovalWhenPackagesAreInUse(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions2, value); }
        /// <summary>
        /// Reads and writes the native flag directly on every call. No managed copy is kept.
        /// </summary>
        public bool PreserveApplicationData { get => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.get_PreserveApplicationData(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions); set => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.set_PreserveApplicationData(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions, value); }
        public bool PreserveRoamableApplicationData { get => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.get_PreserveRoamableApplicationData(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions); set => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.set_PreserveRoamableApplicationData(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions, value); }
        public bool RemoveForAllUsers { get => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.get_RemoveForAllUsers(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions); set => ABI.Windows.Management.Deployment.IRemovePackageOptionsMethods.set_RemoveForAllUsers(_objRef_global__Windows_Management_Deployment_IRemovePackageOptions, value); }

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Only IInspectable is excluded, because IsOverridableInterface always returns false.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative status means the native object supplied the requested interface in
            // ppv, and the query is reported as handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // The native object rejected the IID, so the request falls back to the default
            // handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

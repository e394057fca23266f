/*
 * Wraps a Windows Runtime AutoUpdateSettingsOptions object: the settings bag that
 * AppInstallerManager.SetAutoUpdateSettings takes. The public constructor activates a fresh native
 * instance through a cached activation factory, then registers and initializes the wrapper.
 * CreateFromAppInstallerInfo builds an instance from an existing AppInstallerInfo through a
 * separately cached statics factory. FromAbi and the internal constructor wrap a pointer that
 * already exists. Every property getter and setter calls the native object on each access, so no
 * setting is held in a managed field. The four list properties are get-only.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using ABI.Windows.Management.Deployment;
using ABI.WinRT.Interop;
using Windows.ApplicationModel;
using System.Runtime.Versioning;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using WinRT;
using WinRT.Interop;
namespace Windows.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Management.Deployment.AutoUpdateSettingsOptions))]
    [global::ABI.Windows.Management.Deployment.AutoUpdateSettingsOptionsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Management.Deployment.IAutoUpdateSettingsOptions))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 851968u)]
    internal sealed class AutoUpdateSettingsOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>
    {
        /// <summary>
        /// Reference to the IAutoUpdateSettingsOptions interface, set by one of the two
        /// constructors. Every property access and the native pointer depend on it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Cache for the plain activation factory used by the public constructor. It is kept apart
        /// from the statics cache because it is fetched without an interface IID.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Management_Deployment_AutoUpdateSettingsOptions;

        /// <summary>
        /// Native pointer used by equality, hashing and registration in the public constructor. It
        /// is read through the IWinRTObject view when _inner is null.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference? _objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions => _inner;
        /// <summary>
        /// Reuses the cached factory while it is valid in the current COM context, otherwise
        /// refetches it. It is requested without an IID because activation goes through the plain
        /// IActivationFactory.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_AutoUpdateSettingsOptions => (___objRef_global__Windows_Management_Deployment_AutoUpdateSettingsOptions is global::WinRT.IObjectReference objRef) && objRef.IsInCurrentContext ? objRef :
            (___objRef_global__Windows_Management_Deployment_AutoUpdateSettingsOptions = global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.AutoUpdateSettingsOptions"));
        public AutoUpdateSettingsOptions()
        {
            // Activates a new native instance and asks for the IAutoUpdateSettingsOptions
            // interface in a single step, so _inner holds that interface from the start.
            _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Windows_Management_Deployment_AutoUpdateSettingsOptions, global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.IID);
            // Must come after _inner is assigned, because ThisPtr reads _inner. It registers this
            // managed wrapper against the new native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Runs last, after the wrapper has been registered for its pointer, to complete setup
            // of the freshly activated reference.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Looks up the factory by class name on every call and converts it to T. This result is
        /// not cached, unlike the two factory references in this class.
        /// </summary>
        public static T As<T>() => global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.AutoUpdateSettingsOptions").AsInterface<T>();
        /// <summary>
        /// Separate cache because the statics factory is requested with the statics interface IID,
        /// unlike the plain factory above.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptionsStatics;
        /// <summary>
        /// Same context check as the activation factory: the cached reference is reused only while
        /// valid in the current COM context, and the last write wins on a race.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptionsStatics => (___objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptionsStatics is global::WinRT.IObjectReference objRef) && objRef.IsInCurrentContext ? objRef :
            (___objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptionsStatics = global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.AutoUpdateSettingsOptions", global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsStaticsMethods.IID));
        /// <summary>
        /// Builds options from an AppInstallerInfo through the statics interface. Unlike FromAbi,
        /// the return type is not nullable.
        /// </summary>
        public static global::Windows.Management.Deployment.AutoUpdateSettingsOptions CreateFromAppInstallerInfo(global::Windows.ApplicationModel.AppInstallerInfo appInstallerInfo) => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsStaticsMethods.CreateFromAppInstallerInfo(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptionsStatics, appInstallerInfo);
        /// <summary>
        /// A zero pointer yields null directly; any other pointer goes to MarshalInspectable.
        /// </summary>
        public static global::Windows.Management.Deployment.AutoUpdateSettingsOptions? FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.AutoUpdateSettingsOptions>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the supplied reference to IAutoUpdateSettingsOptions, so _inner always holds
        /// that interface.
        /// </summary>
        internal AutoUpdateSettingsOptions(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.IID);
        /// <summary>
        /// Compares native pointers, with null treated as zero. Two wrappers over one native
        /// pointer are equal, and two nulls are equal.
        /// </summary>
        public static bool operator ==(AutoUpdateSettingsOptions x, AutoUpdateSettingsOptions y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(AutoUpdateSettingsOptions x, AutoUpdateSettingsOptions y) => !(x == y);
        public bool Equals(AutoUpdateSettingsOptions other) => this == other;
        public override bool Equals(object obj) => obj is AutoUpdateSettingsOptions that && this == that;
        /// <summary>
        /// Uses the same pointer as ==, so hashing agrees with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner!;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first non-null dictionary is kept; every racing caller returns that stored
            // instance.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        /// <summary>
        /// Created lazily on first access through IWinRTObject.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same compare-and-swap pattern as the query-interface cache, so all callers share a
            // single dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each get and set crosses to the native object on every access. Two reads can therefore
        /// differ if the native object changes in between, and a set takes effect without a
        /// separate save step in this wrapper.
        /// </summary>
        public global::System.Uri AppInstallerUri
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_AppInstallerUri(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_AppInstallerUri(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        public bool AutomaticBackgroundTask
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_AutomaticBackgroundTask(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_AutomaticBackgroundTask(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        /// <summary>
        /// Get-only, so this property offers no way to swap in a different list. Each read calls
        /// the ABI helper again rather than returning a stored field.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.Uri> DependencyPackageUris => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_DependencyPackageUris(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
        public bool ForceUpdateFromAnyVersion
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_ForceUpdateFromAnyVersion(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_ForceUpdateFromAnyVersion(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        /// <summary>
        /// Unsigned 32-bit, so values run from 0 to 4294967295. The wrapper checks no range before
        /// handing the value on.
        /// </summary>
        public uint HoursBetweenUpdateChecks
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_HoursBetweenUpdateChecks(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_HoursBetweenUpdateChecks(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        public bool IsAutoRepairEnabled
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_IsAutoRepairEnabled(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_IsAutoRepairEnabled(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        public bool OnLaunch
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_OnLaunch(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_OnLaunch(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        /// <summary>
        /// Like DependencyPackageUris, this list cannot be replaced through the property, and each
        /// read goes back through the ABI helper.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.Uri> OptionalPackageUris => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_OptionalPackageUris(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
        public global::System.Collections.Generic.IList<global::System.Uri> RepairUris => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_RepairUris(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
        public bool ShowPrompt
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_ShowPrompt(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_ShowPrompt(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        public bool UpdateBlocksActivation
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_UpdateBlocksActivation(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_UpdateBlocksActivation(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        public global::System.Collections.Generic.IList<global::System.Uri> UpdateUris => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_UpdateUris(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
        /// <summary>
        /// PackageVersion is a struct, so the getter returns a copy. Changing a field of that copy
        /// alters nothing until the whole value is assigned back through the setter.
        /// </summary>
        public global::Windows.ApplicationModel.PackageVersion Version
        {
            get => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.get_Version(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions);
            set => global::ABI.Windows.Management.Deployment.IAutoUpdateSettingsOptionsMethods.set_Version(_objRef_global__Windows_Management_Deployment_IAutoUpdateSettingsOptions, value);
        }
        /// <summary>
        /// Always false, so only the IInspectable check below can skip the native query.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is returned as NotHandled so the runtime's default handling answers it
            // instead of this wrapper.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs are queried on the native object. A non-negative HRESULT means success,
            // and ppv carries the pointer TryAs produced.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

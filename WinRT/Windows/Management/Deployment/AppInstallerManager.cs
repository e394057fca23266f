/*
 * Wraps a Windows Runtime AppInstallerManager object so managed code can call its three
 * package-family auto-update methods. Instances come from GetDefault or GetForSystem, which call
 * through an activation factory that is fetched lazily and cached per COM context. They can also
 * come from FromAbi and the internal constructor, which wrap a native pointer that already exists.
 * Each instance method hands the interface reference held in _inner to an ABI helper, and the
 * wrapper's only other state is two dictionaries the WinRT runtime fills lazily. Equality and
 * hashing compare native pointers, not managed identity.
 */
using System;
using System.Collections.Concurrent;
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
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Management.Deployment.AppInstallerManager))]
    [global::ABI.Windows.Management.Deployment.AppInstallerManagerRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Management.Deployment.IAppInstallerManager))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 851968u)]
    internal sealed class AppInstallerManager : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Windows.Management.Deployment.AppInstallerManager>
    {
        /// <summary>
        /// Interface reference to the native object. The internal constructor has already narrowed
        /// it to IAppInstallerManager, and every instance call and pointer comparison reads it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Raw native pointer behind equality and hashing. It comes from _inner directly, or
        /// through the IWinRTObject view when _inner is null.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference? _objRef_global__Windows_Management_Deployment_IAppInstallerManager => _inner;
        /// <summary>
        /// Looks up the activation factory by class name on every call and converts it to T. Unlike
        /// the statics reference below, the result is not kept.
        /// </summary>
        public static T As<T>() => global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.AppInstallerManager").AsInterface<T>();
        /// <summary>
        /// Cache for the statics factory reference. It is volatile, so a value written by one
        /// thread is visible to readers on other threads without a lock.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics;
        /// <summary>
        /// Reuses the cached reference only while it is valid in the calling thread's COM context.
        /// Otherwise it fetches the factory for the statics interface again and overwrites the
        /// cache; if threads race here, each may fetch, and the last write stays.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics => (___objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics is global::WinRT.IObjectReference objRef) && objRef.IsInCurrentContext ? objRef :
            (___objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics = global::WinRT.ActivationFactory.Get("Windows.Management.Deployment.AppInstallerManager", global::ABI.Windows.Management.Deployment.IAppInstallerManagerStaticsMethods.IID));
        /// <summary>
        /// Asks the statics interface for the default manager; the return type allows null.
        /// </summary>
        public static global::Windows.Management.Deployment.AppInstallerManager? GetDefault() => global::ABI.Windows.Management.Deployment.IAppInstallerManagerStaticsMethods.GetDefault(_objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics);
        /// <summary>
        /// Same path as GetDefault, but asks the statics interface for the system-wide manager
        /// instead.
        /// </summary>
        public static global::Windows.Management.Deployment.AppInstallerManager? GetForSystem() => global::ABI.Windows.Management.Deployment.IAppInstallerManagerStaticsMethods.GetForSystem(_objRef_global__Windows_Management_Deployment_IAppInstallerManagerStatics);
        /// <summary>
        /// A zero pointer becomes null without reaching the marshaler; any other pointer goes to
        /// MarshalInspectable to obtain a wrapper.
        /// </summary>
        public static global::Windows.Management.Deployment.AppInstallerManager? FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.AppInstallerManager>.FromAbi(thisPtr);
        /// <summary>
        /// Queries objRef for the IAppInstallerManager interface, so _inner holds that interface
        /// whatever interface objRef itself referred to.
        /// </summary>
        internal AppInstallerManager(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.IID);
        /// <summary>
        /// Treats a null wrapper as pointer zero. Two nulls are equal, and two distinct managed
        /// wrappers over the same native pointer also compare equal.
        /// </summary>
        public static bool operator ==(AppInstallerManager x, AppInstallerManager y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(AppInstallerManager x, AppInstallerManager y) => !(x == y);
        public bool Equals(AppInstallerManager other) => this == other;
        public override bool Equals(object obj) => obj is AppInstallerManager that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner!;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs a new dictionary only if the field is still null. Concurrent first callers
            // therefore all return the same instance, and any extra dictionary built in the race
            // is dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        /// <summary>
        /// Built on first access through the IWinRTObject interface; later reads return the stored
        /// dictionary.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Applies the given options to the package family named by the string. The options object
        /// is marshaled by the ABI helper along with the manager reference.
        /// </summary>
        public void SetAutoUpdateSettings(string packageFamilyName, global::Windows.Management.Deployment.AutoUpdateSettingsOptions appInstallerInfo) => global::ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.SetAutoUpdateSettings(_objRef_global__Windows_Management_Deployment_IAppInstallerManager, packageFamilyName, appInstallerInfo);
        public void ClearAutoUpdateSettings(string packageFamilyName) => global::ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.ClearAutoUpdateSettings(_objRef_global__Windows_Management_Deployment_IAppInstallerManager, packageFamilyName);
        public void PauseAutoUpdatesUntil(string packageFamilyName, global::System.DateTimeOffset dateTime) => global::ABI.Windows.Management.Deployment.IAppInstallerManagerMethods.PauseAutoUpdatesUntil(_objRef_global__Windows_Management_Deployment_IAppInstallerManager, packageFamilyName, dateTime);
        /// <summary>
        /// Always false, so the first test in GetInterface comes down to the IInspectable check
        /// alone.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is returned as NotHandled so the runtime's default handling answers it
            // rather than this wrapper.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other IID is queried on the native object. A non-negative HRESULT from TryAs
            // counts as success, and the pointer it wrote to ppv goes back to the caller.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

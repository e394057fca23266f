/*
 * Wraps a Windows Runtime DeploymentResult object, exposing a deployment's activity id, error text
 * and extended error, plus whether the package was registered. The first three properties read
 * through the IDeploymentResult reference held in _inner. IsRegistered needs a second interface,
 * IDeploymentResult2, which is queried from the native object on first use and then cached per
 * instance. Managed code never creates instances here: only FromAbi and the internal constructor
 * wrap an existing native pointer. Equality and hashing compare that pointer.
 */
using System;
using ABI.Windows.Management.Deployment;
using Windows.ApplicationModel;
using System.Runtime.Versioning;
using System.Runtime.InteropServices.Marshalling;
using System.Collections.Concurrent;
using System.Threading;
using WinRT.Interop;
using WinRT;
namespace Windows.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Management.Deployment.DeploymentResult))]
    [global::ABI.Windows.Management.Deployment.DeploymentResultRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Management.Deployment.IDeploymentResult))]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    internal sealed class DeploymentResult : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Windows.Management.Deployment.DeploymentResult>
    {
        /// <summary>
        /// Reference to the IDeploymentResult interface, set by the internal constructor and read
        /// by the first three properties.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference? _objRef_global__Windows_Management_Deployment_IDeploymentResult => _inner;
        /// <summary>
        /// Per-instance cache for the IDeploymentResult2 reference. It stays null until
        /// IsRegistered is first read, and is volatile so other threads see it once set.
        /// </summary>
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_Management_Deployment_IDeploymentResult2;
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Management_Deployment_IDeploymentResult2()
        {
            // Queries the native object for IDeploymentResult2 and stores the result only if the
            // cache is still null. If two threads race, both query, but both return the single
            // stored reference.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Management_Deployment_IDeploymentResult2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Management.Deployment.IDeploymentResult2Methods.IID), null);
            return ___objRef_global__Windows_Management_Deployment_IDeploymentResult2;
        }
        /// <summary>
        /// Returns the cached reference, or builds it on the first call.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_Management_Deployment_IDeploymentResult2 => ___objRef_global__Windows_Management_Deployment_IDeploymentResult2 ?? Make___objRef_global__Windows_Management_Deployment_IDeploymentResult2();
        public static global::Windows.Management.Deployment.DeploymentResult? FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Windows.Management.Deployment.DeploymentResult>.FromAbi(thisPtr);
        /// <summary>
        /// Narrows the supplied reference to IDeploymentResult, so _inner always holds that
        /// interface.
        /// </summary>
        internal DeploymentResult(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.Management.Deployment.IDeploymentResultMethods.IID);
        /// <summary>
        /// Compares native pointers, with a null wrapper counted as zero, so distinct wrappers over
        /// one pointer are equal.
        /// </summary>
        public static bool operator ==(DeploymentResult x, DeploymentResult y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(DeploymentResult x, DeploymentResult y) => !(x == y);
        public bool Equals(DeploymentResult other) => this == other;
        public override bool Equals(object obj) => obj is DeploymentResult that && this == that;
        /// <summary>
        /// Hashes the pointer that == compares, keeping hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner!;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Keeps only the first dictionary installed; every concurrent caller returns that one.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same compare-and-swap pattern, so all callers share a single dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public global::System.Guid ActivityId => global::ABI.Windows.Management.Deployment.IDeploymentResultMethods.get_ActivityId(_objRef_global__Windows_Management_Deployment_IDeploymentResult);
        public string ErrorText => global::ABI.Windows.Management.Deployment.IDeploymentResultMethods.get_ErrorText(_objRef_global__Windows_Management_Deployment_IDeploymentResult);
        /// <summary>
        /// The ABI helper delivers the extended error as an Exception rather than a raw error code.
        /// </summary>
        public global::System.Exception ExtendedErrorCode => global::ABI.Windows.Management.Deployment.IDeploymentResultMethods.get_ExtendedErrorCode(_objRef_global__Windows_Management_Deployment_IDeploymentResult);
        /// <summary>
        /// Marked for Windows 10.0.15063.0 and later because it reads through IDeploymentResult2.
        /// The first read is what triggers the query for that interface.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.15063.0")]
        public bool IsRegistered => global::ABI.Windows.Management.Deployment.IDeploymentResult2Methods.get_IsRegistered(_objRef_global__Windows_Management_Deployment_IDeploymentResult2);
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is returned as NotHandled so the runtime's default handling answers it;
            // IsOverridableInterface is always false.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs are queried on the native object, and a non-negative HRESULT from TryAs
            // means ppv holds the resulting pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}

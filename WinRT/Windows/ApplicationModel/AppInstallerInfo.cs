/*
 * Wraps a native app-installer settings object in a sealed managed class with read-only
 * properties. Only Uri reads through the base interface fixed in the constructor; every other
 * property reads through a second interface queried from the same native object on first use and
 * cached. Each property get calls into native code through an ABI helper and stores nothing.
 * Equality and hashing use the native interface pointer, and custom query-interface calls are
 * passed on to the wrapped object.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using WinRT;
using ABI.Windows.ApplicationModel;
using Windows.Foundation.Metadata;
using System.Runtime.Versioning;
#nullable enable

namespace Windows.ApplicationModel
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(ABI.Windows.ApplicationModel.AppInstallerInfo))]
    [global::ABI.Windows.ApplicationModel.AppInstallerInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.IAppInstallerInfo))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 458752u)]
    [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("Windows10.0.17763.0")]
    internal sealed class AppInstallerInfo :

        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider,
        global::System.IEquatable<global::Windows.ApplicationModel.AppInstallerInfo>
    {
        /// <summary>
        /// Base interface reference from the constructor; it is the source for both Uri and the
        /// lazy second-interface query.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Pointer used for equality and hashing, so wrappers around one native interface compare
        /// equal.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner == null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInstallerInfo => _inner;

        /// <summary>
        /// Queries the second interface and publishes it with CompareExchange; if threads race,
        /// each runs the query but all return the first reference stored.
        /// </summary>
        private global::WinRT.IObjectReference? Make___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2() { System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::ABI.WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.IID), null); return ___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2; }
        /// <summary>
        /// Volatile so other threads see a published reference in its final state.
        /// </summary>
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2;
        /// <summary>
        /// Every property except Uri goes through this accessor, so the first such get pays for the
        /// interface query and later gets read the cached field.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInstallerInfo2 => ___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2 ?? Make___objRef_global__Windows_ApplicationModel_IAppInstallerInfo2();



        public static unsafe global::Windows.ApplicationModel.AppInstallerInfo? FromAbi(global::System.IntPtr thisPtr)
        {
            // A zero pointer returns null at once; other pointers are wrapped by
            // MarshalInspectable.
            if (thisPtr == default) return null;
            return global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.AppInstallerInfo>.FromAbi(thisPtr);
        }


        /// <summary>
        /// Casts the given reference to the base interface, so _inner never holds some other
        /// interface of the object.
        /// </summary>
        internal AppInstallerInfo(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.IAppInstallerInfoMethods.IID);

        // Equality and hashing operators use ABI type to help ensure varied projected types can be considered equal if they refer to the same ABI type instance.
        public static bool operator ==(global::Windows.ApplicationModel.AppInstallerInfo? x, global::Windows.ApplicationModel.AppInstallerInfo? y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Negation of ==, sharing its pointer comparison.
        /// </summary>
        public static bool operator !=(global::Windows.ApplicationModel.AppInstallerInfo? x, global::Windows.ApplicationModel.AppInstallerInfo? y) => !(x == y);
        /// <summary>
        /// Routes through ==, so a null argument is equal only when this wrapper's pointer is also
        /// zero.
        /// </summary>
        public bool Equals(global::Windows.ApplicationModel.AppInstallerInfo? other) => this == other;
        /// <summary>
        /// Returns false for any object that is not an AppInstallerInfo, including null.
        /// </summary>
        public override bool Equals(object? obj) => obj is global::Windows.ApplicationModel.AppInstallerInfo other && this == other;
        /// <summary>
        /// Same pointer as ==, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();


        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// NativeObject is the base interface reference, so the second interface is queried from
        /// it.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Lazily created cache of interface references keyed by managed type.
        /// </summary>
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? __queryInterfaceCache = null;
        /// <summary>
        /// Only the first dictionary passed to CompareExchange is kept; concurrent creators get
        /// that same instance back.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref __queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null); return __queryInterfaceCache; }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => __queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Second lazily created per-instance dictionary, published the same way.
        /// </summary>
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? __additionalTypeData = null;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref __additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null); return __additionalTypeData; }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => __additionalTypeData ?? MakeAdditionalTypeData();

        public bool AutomaticBackgroundTask
        {
            get
            {
                // Reads a bool through the second interface; the value is fetched from native code
                // on every get.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_AutomaticBackgroundTask(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<global::System.Uri> DependencyPackageUris
        {
            get
            {
                // Returns a read-only list of Uri values marshaled from native code on each get;
                // RepairUris, UpdateUris and OptionalPackageUris follow the same path.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_DependencyPackageUris(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public bool ForceUpdateFromAnyVersion
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_ForceUpdateFromAnyVersion(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public uint HoursBetweenUpdateChecks
        {
            get
            {
                // Unsigned, so the marshaled value can never be negative.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_HoursBetweenUpdateChecks(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public bool IsAutoRepairEnabled
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_IsAutoRepairEnabled(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.DateTimeOffset LastChecked
        {
            get
            {
                // The native time value is converted to a DateTimeOffset by the ABI helper.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_LastChecked(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public bool OnLaunch
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_OnLaunch(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<global::System.Uri> OptionalPackageUris
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_OptionalPackageUris(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Nullable<global::System.DateTimeOffset> PausedUntil
        {
            get
            {
                // Nullable, so a value that is not set on the native side arrives as null rather
                // than a default date.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_PausedUntil(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::Windows.ApplicationModel.AppInstallerPolicySource PolicySource
        {
            get
            {
                // Returns an enum value of AppInstallerPolicySource marshaled through the second
                // interface.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_PolicySource(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<global::System.Uri> RepairUris
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_RepairUris(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public bool ShowPrompt
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_ShowPrompt(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public bool UpdateBlocksActivation
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_UpdateBlocksActivation(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<global::System.Uri> UpdateUris
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_UpdateUris(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        public global::System.Uri Uri
        {
            get
            {
                // The only property read through the base interface, so it works without the
                // second-interface query.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfoMethods.get_Uri(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo);
            }
        }

        public global::Windows.ApplicationModel.PackageVersion Version
        {
            get
            {
                // Returns a PackageVersion value read through the second interface.
                return global::ABI.Windows.ApplicationModel.IAppInstallerInfo2Methods.get_Version(_objRef_global__Windows_ApplicationModel_IAppInstallerInfo2);
            }
        }

        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // No interface is overridable here, so only IInspectable is exempted in GetInterface.
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Set before any branch so every return leaves the out value defined.
            ppv = default;
            // IInspectable is left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT; a negative one means the interface is unavailable and the
            // request falls back as NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // Reached only when TryAs succeeded, with ppv holding the native interface pointer.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }

    }
}

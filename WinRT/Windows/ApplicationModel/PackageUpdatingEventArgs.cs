/*
 * Wraps the native event arguments delivered while a package update is under way. They expose the
 * source and target packages, progress, a completion flag, an error and an activity id. The
 * constructor narrows the object reference to IPackageUpdatingEventArgs and stores it in _inner.
 * Each property getter passes _inner to a static helper in IPackageUpdatingEventArgsMethods and
 * returns its result, so every read goes back to the native object and nothing is cached here.
 * Equality and hashing compare native pointers, and GetInterface passes any interface query other
 * than IInspectable to the native object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace Windows.ApplicationModel
{
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.ApplicationModel.PackageUpdatingEventArgs))]
    [global::ABI.Windows.ApplicationModel.PackageUpdatingEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IPackageUpdatingEventArgs))]
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.14393.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
    internal sealed class PackageUpdatingEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<PackageUpdatingEventArgs>
    {
        /// <summary>
        /// Reference to the IPackageUpdatingEventArgs interface. The runtime reaches it as
        /// NativeObject, and every getter reads through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Returns null for a zero pointer. Otherwise MarshalInspectable builds or finds the
        /// managed wrapper.
        /// </summary>
        public static PackageUpdatingEventArgs FromAbi(nint thisPtr) => thisPtr is not default(nint) ? global::WinRT.MarshalInspectable<PackageUpdatingEventArgs>.FromAbi(thisPtr) : null;

        /// <summary>
        /// As(IID) narrows objRef to the interface whose methods the getters below call.
        /// </summary>
        internal PackageUpdatingEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.IID);
        /// <summary>
        /// Compares interface pointers and treats a null wrapper as pointer zero, so two nulls are
        /// equal and wrappers over one native object are equal.
        /// </summary>
        public static bool operator ==(PackageUpdatingEventArgs x, PackageUpdatingEventArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(PackageUpdatingEventArgs x, PackageUpdatingEventArgs y) => !(x == y);
        public bool Equals(PackageUpdatingEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is PackageUpdatingEventArgs that && this == that;
        /// <summary>
        /// Hashes the pointer that equality compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Stores the cache at most once. CompareExchange keeps whichever dictionary is stored
        /// first, and every caller gets that one back.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Lazy, single-winner creation of the runtime's per-type data, built the same way as the
        /// query-interface cache.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Pointer read from _inner, used by equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs => _inner;
        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public global::System.Guid ActivityId
        {
            // Like every getter here, this is read from the native object on each access, with no
            // copy kept in the wrapper.
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_ActivityId(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public global::System.Exception ErrorCode
        {
            // The native error reaches callers as a System.Exception object rather than a numeric
            // code, converted by the helper.
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_ErrorCode(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public bool IsComplete
        {
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_IsComplete(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public double Progress
        {
            // A double taken as-is from the native object; this class neither checks nor clamps
            // its range.
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_Progress(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public global::Windows.ApplicationModel.Package SourcePackage
        {
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_SourcePackage(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x30000)]
        public global::Windows.ApplicationModel.Package TargetPackage
        {
            get => global::ABI.Windows.ApplicationModel.IPackageUpdatingEventArgsMethods.get_TargetPackage(_objRef_global__Windows_ApplicationModel_IPackageUpdatingEventArgs);
        }

        /// <summary>
        /// Always false, so GetInterface declines only IInspectable before forwarding a query.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// ppv is zeroed, IInspectable is left to the runtime, and every other IID is tried on the
        /// native object. A non-negative HRESULT from TryAs gives Handled with ppv set, and
        /// otherwise the result is NotHandled.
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

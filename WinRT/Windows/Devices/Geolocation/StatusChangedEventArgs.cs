/*
 * Wraps a native status-change event argument object and exposes its single value, the position
 * status. Instances come only from existing native references, through FromAbi or the internal
 * constructor, because the class has no public constructor and no activation factory. Equality,
 * hashing and interface queries all go through the native reference kept in _inner.
 */
namespace Windows.Devices.Geolocation
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.Versioning;
    
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Devices.Geolocation.StatusChangedEventArgs))]
    [global::ABI.Windows.Devices.Geolocation.StatusChangedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Devices.Geolocation.IStatusChangedEventArgs))]
    [Windows.Foundation.Metadata.ContractVersion(typeof(Windows.Foundation.UniversalApiContract), 65536)]
    [SupportedOSPlatform("Windows10.0.10240.0")]
    internal sealed class StatusChangedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.IEquatable<StatusChangedEventArgs>
    {
        /// <summary>
        /// The only native reference, typed to IStatusChangedEventArgs and assigned once by the
        /// internal constructor.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_IStatusChangedEventArgs => _inner;
        /// <summary>
        /// A zero pointer yields null, so a missing native argument becomes a null wrapper rather
        /// than an error.
        /// </summary>
        public static global::Windows.Devices.Geolocation.StatusChangedEventArgs FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.StatusChangedEventArgs>.FromAbi(thisPtr);
        }
        
        /// <summary>
        /// Queries the given reference for IStatusChangedEventArgs; this wrapper is not registered
        /// against the pointer, unlike in classes created through a factory.
        /// </summary>
        internal StatusChangedEventArgs(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Windows.Devices.Geolocation.IStatusChangedEventArgsMethods.IID);
        }
        
        /// <summary>
        /// Compares native pointers, with null counted as zero, so wrappers over the same pointer
        /// are equal even when they are separate managed objects.
        /// </summary>
        public static bool operator ==(StatusChangedEventArgs x, StatusChangedEventArgs y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);

        public static bool operator !=(StatusChangedEventArgs x, StatusChangedEventArgs y) => !(x == y);

        public bool Equals(StatusChangedEventArgs other) => this == other;

        public override bool Equals(object obj) => obj is StatusChangedEventArgs that && this == that;

        /// <summary>
        /// Hashes the pointer used by equality, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Interface reference cache keyed by managed type, created on first use.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The compare-exchange keeps only the first dictionary installed, so every caller sees
            // one shared cache.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new (), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same first-installed-wins pattern for the per-type data dictionary.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Reads the status from the native object on each access; nothing is stored in the
        /// wrapper.
        /// </summary>
        public global::Windows.Devices.Geolocation.PositionStatus Status => global::ABI.Windows.Devices.Geolocation.IStatusChangedEventArgsMethods.get_Status(_objRef_global__Windows_Devices_Geolocation_IStatusChangedEventArgs);
    
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            ppv = default;
            // IInspectable is left to default handling; any other IID is forwarded to the native
            // object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            else if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}

/*
 * Wraps a native venue data object and exposes its identifier and level as strings. Instances are
 * only built around existing native references, through FromAbi or the internal constructor,
 * because there is no public constructor or factory. Each property call goes through the reference
 * kept in _inner, and equality and hashing compare that native pointer.
 */
namespace Windows.Devices.Geolocation
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.Versioning;
    
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Devices.Geolocation.VenueData))]
    [global::ABI.Windows.Devices.Geolocation.VenueDataRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Devices.Geolocation.IVenueData))]
    [Windows.Foundation.Metadata.ContractVersion(typeof(Windows.Foundation.UniversalApiContract), 65536)]
    [SupportedOSPlatform("Windows10.0.10240.0")]
    internal sealed class VenueData : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.IEquatable<VenueData>
    {
        /// <summary>
        /// The only native reference, typed to IVenueData and set once in the internal constructor.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_IVenueData => _inner;
        /// <summary>
        /// Maps a zero pointer to null; any other pointer is handed to the marshaler to get its
        /// wrapper.
        /// </summary>
        public static global::Windows.Devices.Geolocation.VenueData FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.VenueData>.FromAbi(thisPtr);
        }
        
        /// <summary>
        /// Queries the supplied reference for IVenueData and keeps the result; it does no
        /// activation and no registration.
        /// </summary>
        internal VenueData(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Windows.Devices.Geolocation.IVenueDataMethods.IID);
        }
        
        /// <summary>
        /// Pointer equality with null treated as zero; two null operands compare equal, and
        /// wrappers over the same native pointer compare equal.
        /// </summary>
        public static bool operator ==(VenueData x, VenueData y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);

        public static bool operator !=(VenueData x, VenueData y) => !(x == y);

        public bool Equals(VenueData other) => this == other;

        public override bool Equals(object obj) => obj is VenueData that && this == that;

        /// <summary>
        /// Hashes the pointer that equality compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Interface reference cache, created lazily by MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Keeps whichever dictionary is installed first, so concurrent first accesses share
            // one instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new (), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same compare-exchange pattern for the additional type data.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each read makes a native call; the strings are not cached, so repeated reads repeat the
        /// call.
        /// </summary>
        public string Id => global::ABI.Windows.Devices.Geolocation.IVenueDataMethods.get_Id(_objRef_global__Windows_Devices_Geolocation_IVenueData);
        public string Level => global::ABI.Windows.Devices.Geolocation.IVenueDataMethods.get_Level(_objRef_global__Windows_Devices_Geolocation_IVenueData);
    
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }
        
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            ppv = default;
            // IInspectable always returns NotHandled so default handling applies; other IIDs are
            // tried on the native object.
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

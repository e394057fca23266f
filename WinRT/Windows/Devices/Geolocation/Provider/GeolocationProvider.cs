/*
 * Wraps a native geolocation provider that sets or clears an overriding position and reports
 * whether an override is active. The parameterless constructor activates an instance through a
 * cached, context-checked activation factory and stores the resulting reference in _inner. The two
 * override methods, the event and the property then all call through that reference. Equality and
 * hashing go by the native pointer, and interface queries other than IInspectable are forwarded to
 * the native object.
 */
namespace Windows.Devices.Geolocation.Provider
{
    using global::System;
    using global::System.Runtime.InteropServices;
    
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Devices.Geolocation.Provider.GeolocationProvider))]
    [global::ABI.Windows.Devices.Geolocation.Provider.GeolocationProviderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Devices.Geolocation.Provider.IGeolocationProvider))]
    [Windows.Foundation.Metadata.ContractVersion(typeof(Windows.Foundation.UniversalApiContract), 983040)]
    internal sealed class GeolocationProvider : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.IEquatable<GeolocationProvider>
    {
        /// <summary>
        /// Reference to the native instance, typed to IGeolocationProvider; every member that
        /// reaches the native object uses it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Shared, volatile cache of the activation factory; it is refreshed whenever the stored
        /// reference belongs to another context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Devices_Geolocation_Provider_GeolocationProvider;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider => _inner;
        private static global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_Provider_GeolocationProvider
        {
            get
            {
                // Reads the volatile field once, so the check and the return see the same
                // reference.
                var __localRef = ___objRef_global__Windows_Devices_Geolocation_Provider_GeolocationProvider;
                // The cached factory is reused only in the context it was obtained in; a null
                // cache also triggers a lookup.
                if (__localRef?.IsInCurrentContext == true)
                {
                    return __localRef;
                }
                // Looks the factory up by class name alone, with no factory interface IID; racing
                // threads may each store a result, and the last one stays.
                return ___objRef_global__Windows_Devices_Geolocation_Provider_GeolocationProvider = global::WinRT.ActivationFactory.Get("Windows.Devices.Geolocation.Provider.GeolocationProvider");
            }
        }
        public GeolocationProvider()
        {
            // Activation returns an object reference that is already typed to
            // IGeolocationProvider, so no raw pointer has to be released as it would be after a
            // factory Create call.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Windows_Devices_Geolocation_Provider_GeolocationProvider, global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.IID);
            // Comes after _inner is set, because ThisPtr reads it to get the pointer this wrapper
            // is registered under.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        
        /// <summary>
        /// Returns null for a zero pointer; otherwise the marshaler supplies the wrapper for that
        /// pointer.
        /// </summary>
        public static global::Windows.Devices.Geolocation.Provider.GeolocationProvider FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.Provider.GeolocationProvider>.FromAbi(thisPtr);
        }
        
        /// <summary>
        /// Wraps an existing reference by querying it for IGeolocationProvider, without activation
        /// or registration.
        /// </summary>
        internal GeolocationProvider(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.IID);
        }
        
        /// <summary>
        /// Equality is by native pointer, with null counted as zero; both operands null gives true,
        /// and one null with one live object gives false.
        /// </summary>
        public static bool operator ==(GeolocationProvider x, GeolocationProvider y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);

        public static bool operator !=(GeolocationProvider x, GeolocationProvider y) => !(x == y);

        public bool Equals(GeolocationProvider other) => this == other;

        public override bool Equals(object obj) => obj is GeolocationProvider that && this == that;

        /// <summary>
        /// Hashes the pointer that equality compares, which keeps Equals and GetHashCode
        /// consistent.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary to be installed is kept, so concurrent first calls all
            // return the same cache.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new (), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new (), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Passes the position, its source and the accuracy in metres straight to the native method
        /// and returns the status it reports; the accuracy value is not checked here.
        /// </summary>
        public global::Windows.Devices.Geolocation.Provider.LocationOverrideStatus SetOverridePosition(global::Windows.Devices.Geolocation.BasicGeoposition newPosition, global::Windows.Devices.Geolocation.PositionSource positionSource, double accuracyInMeters) => global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.SetOverridePosition(_objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider, newPosition, positionSource, accuracyInMeters);
        /// <summary>
        /// Asks the native object to drop any overriding position; nothing is cached here that
        /// would need resetting.
        /// </summary>
        public void ClearOverridePosition() => global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.ClearOverridePosition(_objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider);
        public event global::System.EventHandler<object> IsOverriddenChanged
        {
            // Each add or remove gets the event source for this object through _inner, passing
            // this wrapper along, and subscribes or unsubscribes the handler on that source.
            add => global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.Get_IsOverriddenChanged2(_objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider, this).Subscribe(value);
            remove => global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.Get_IsOverriddenChanged2(_objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider, this).Unsubscribe(value);
        }
        /// <summary>
        /// Read from the native object on every access, so it reflects changes made outside this
        /// wrapper.
        /// </summary>
        public bool IsOverridden => global::ABI.Windows.Devices.Geolocation.Provider.IGeolocationProviderMethods.get_IsOverridden(_objRef_global__Windows_Devices_Geolocation_Provider_IGeolocationProvider);
    
        private bool IsOverridableInterface(Guid iid)
        {
            // Always false, so the check that follows depends only on whether the IID is
            // IInspectable.
            return false;
        }
        
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            ppv = default;
            // IInspectable goes to default handling; other IIDs are Handled only if the native
            // object supplies them with a non-negative HRESULT.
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

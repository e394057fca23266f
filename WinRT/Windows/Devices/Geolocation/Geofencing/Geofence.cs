/*
 * Wraps a native Windows Runtime geofence object so managed code can create one and read its
 * settings. Each public constructor first gets the class's activation factory through a cached
 * static reference. It then asks the factory for a new native instance, wraps the returned pointer
 * in an object reference kept in _inner, releases the raw pointer, and registers this wrapper
 * against the native pointer. Every property reads through _inner. Equality, hashing and interface
 * queries all go by the native pointer rather than by managed identity, and two dictionaries
 * created on first use hold per-object interop data.
 */
namespace Windows.Devices.Geolocation.Geofencing
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.Versioning;
    
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Windows.Devices.Geolocation.Geofencing.Geofence))]
    [global::ABI.Windows.Devices.Geolocation.Geofencing.GeofenceRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.Devices.Geolocation.Geofencing.IGeofence))]
    [Windows.Foundation.Metadata.ContractVersion(typeof(Windows.Foundation.UniversalApiContract), 65536)]
    [SupportedOSPlatform("Windows10.0.10240.0")]
    internal sealed partial class Geofence : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.IEquatable<Geofence>
    {
        /// <summary>
        /// Reference to the native instance, typed to the IGeofence interface; it is set once in a
        /// constructor and then used by every property and by NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Shared cache of the factory reference; volatile so that a reference stored by one thread
        /// is seen by others, and it is replaced whenever the stored one does not belong to the
        /// caller's context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory;
        /// <summary>
        /// Raw native interface pointer; the equality operators and GetHashCode compare and hash
        /// this value.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence => _inner;
        private static global::WinRT.IObjectReference _objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory
        {
            get
            {
                // Reads the volatile field once into a local, so the context check and the return
                // act on the same reference even if another thread replaces the field meanwhile.
                var __localRef = ___objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory;
                // A cached factory is reused only when it was obtained in the current context; a
                // null cache or one from another context falls through to a fresh lookup.
                if (__localRef?.IsInCurrentContext == true)
                {
                    return __localRef;
                }
                // Looks up the factory by runtime class name and factory interface IID, then
                // stores it; threads that race here may each do the lookup, and the last write
                // stays in the field.
                return ___objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory = global::WinRT.ActivationFactory.Get("Windows.Devices.Geolocation.Geofencing.Geofence", global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Creates a native geofence from only an id and a shape, using the factory's Create
        /// method.
        /// </summary>
        public Geofence(string id, global::Windows.Devices.Geolocation.IGeoshape geoshape)
        {
            // The factory hands back a raw pointer, which must be released in the finally block
            // below once it has been wrapped.
            nint __retval = Geofence._IGeofenceFactoryMethods.Create(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory, id, geoshape);
            try
            {
                // Builds an object reference for the IGeofence interface from the returned pointer
                // and stores it as the wrapper's only native reference.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.IID, false);
            }
            finally
            {
                // Runs in finally, so the factory's pointer is released even if wrapping it
                // throws.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
            // Must come after _inner is assigned, because ThisPtr reads _inner to get the pointer
            // this wrapper is registered under.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        
        /// <summary>
        /// Same create, wrap and release sequence as the first constructor, but it also passes
        /// which states to monitor and whether the fence is single use.
        /// </summary>
        public Geofence(string id, global::Windows.Devices.Geolocation.IGeoshape geoshape, global::Windows.Devices.Geolocation.Geofencing.MonitoredGeofenceStates monitoredStates, bool singleUse)
        {
            nint __retval = Geofence._IGeofenceFactoryMethods.CreateWithMonitorStates(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory, id, geoshape, monitoredStates, singleUse);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        
        /// <summary>
        /// Adds a dwell time to the previous overload's arguments and calls the matching factory
        /// method.
        /// </summary>
        public Geofence(string id, global::Windows.Devices.Geolocation.IGeoshape geoshape, global::Windows.Devices.Geolocation.Geofencing.MonitoredGeofenceStates monitoredStates, bool singleUse, global::System.TimeSpan dwellTime)
        {
            nint __retval = Geofence._IGeofenceFactoryMethods.CreateWithMonitorStatesAndDwellTime(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory, id, geoshape, monitoredStates, singleUse, dwellTime);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        
        /// <summary>
        /// Passes all seven settings, including start time and duration, in one factory call, then
        /// wraps the result as the other constructors do.
        /// </summary>
        public Geofence(string id, global::Windows.Devices.Geolocation.IGeoshape geoshape, global::Windows.Devices.Geolocation.Geofencing.MonitoredGeofenceStates monitoredStates, bool singleUse, global::System.TimeSpan dwellTime, global::System.DateTimeOffset startTime, global::System.TimeSpan duration)
        {
            nint __retval = Geofence._IGeofenceFactoryMethods.CreateWithMonitorStatesDwellTimeStartTimeAndDuration(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofenceFactory, id, geoshape, monitoredStates, singleUse, dwellTime, startTime, duration);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        
        /// <summary>
        /// A zero pointer maps to null instead of being marshaled; any other pointer goes to the
        /// marshaler, which returns a Geofence wrapper for it.
        /// </summary>
        public static global::Windows.Devices.Geolocation.Geofencing.Geofence FromAbi(nint thisPtr)
        {
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Windows.Devices.Geolocation.Geofencing.Geofence>.FromAbi(thisPtr);
        }
        
        /// <summary>
        /// Wraps an existing reference by querying it for IGeofence; unlike the public
        /// constructors, it neither calls the factory nor registers the wrapper.
        /// </summary>
        internal Geofence(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.IID);
        }
        
        /// <summary>
        /// Compares native pointers and treats null as zero, so two null operands are equal and two
        /// separate wrappers over the same pointer are equal; for example x = null and y = null
        /// gives 0 == 0, which is true.
        /// </summary>
        public static bool operator ==(Geofence x, Geofence y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);

        public static bool operator !=(Geofence x, Geofence y) => !(x == y);

        public bool Equals(Geofence other) => this == other;

        public override bool Equals(object obj) => obj is Geofence that && this == that;

        /// <summary>
        /// Hashes the same pointer that equality compares, so instances that compare equal also
        /// hash the same.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Interface references keyed by managed type, created on first access through
        /// MakeQueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Extra per-type data kept for the interop layer, also created on first access.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs a new dictionary only if the field is still null, so threads racing here
            // all return the same instance and any losing thread's dictionary is discarded.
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
        /// Each property makes a native call through _inner on every read; no value is cached on
        /// the managed side.
        /// </summary>
        public global::System.TimeSpan Duration => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_Duration(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public global::System.TimeSpan DwellTime => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_DwellTime(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public global::Windows.Devices.Geolocation.IGeoshape Geoshape => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_Geoshape(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public string Id => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_Id(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public global::Windows.Devices.Geolocation.Geofencing.MonitoredGeofenceStates MonitoredStates => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_MonitoredStates(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public bool SingleUse => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_SingleUse(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
        public global::System.DateTimeOffset StartTime => global::ABI.Windows.Devices.Geolocation.Geofencing.IGeofenceMethods.get_StartTime(_objRef_global__Windows_Devices_Geolocation_Geofencing_IGeofence);
    
        private bool IsOverridableInterface(Guid iid)
        {
            // Returns false for every IID, so no interface is treated as overridable.
            return false;
        }
        
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Cleared first, so the IInspectable path returns NotHandled with a zero pointer.
            ppv = default;
            // IInspectable is always left to default handling; any other IID is tried on the
            // native object, and the method reports Handled only when TryAs returns a non-negative
            // HRESULT, with the interface pointer in ppv.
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

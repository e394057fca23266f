/*
 * EnsureInitialized reads Initialized, forcing the type initializer to run Init once for the
 * GeofenceStateChangeReport read-only vector.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IVectorView_1_Windows_Devices_Geolocation_Geofencing_GeofenceStateChangeReport
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

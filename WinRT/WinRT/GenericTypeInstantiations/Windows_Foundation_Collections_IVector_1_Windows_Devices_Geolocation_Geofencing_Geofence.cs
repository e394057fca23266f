/*
 * EnsureInitialized reads Initialized, making Init run once for the Geofence vector type.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IVector_1_Windows_Devices_Geolocation_Geofencing_Geofence
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

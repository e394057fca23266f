/*
 * Prepares, once, the async operation returning a GeolocationAccessStatus; Init passes
 * put_Completed, get_Completed and GetResults to IAsyncOperationMethods, whose second type
 * argument is the enum itself, so results cross as the enum rather than as nint.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Devices_Geolocation_GeolocationAccessStatus
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Devices.Geolocation.GeolocationAccessStatus, Windows.Devices.Geolocation.GeolocationAccessStatus>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

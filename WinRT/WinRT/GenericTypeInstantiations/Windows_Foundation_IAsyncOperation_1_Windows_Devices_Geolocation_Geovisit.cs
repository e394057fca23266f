/*
 * Prepares, once, the async operation returning a Geovisit by passing put_Completed, get_Completed
 * and GetResults to IAsyncOperationMethods, with nint as the ABI form.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Devices_Geolocation_Geovisit
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Devices.Geolocation.Geovisit, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

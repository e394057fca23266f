/*
 * Prepares, once, the WinRT async operation that yields a
 * PackageCatalogRemoveResourcePackagesResult: Init hands the addresses of put_Completed,
 * get_Completed and GetResults to IAsyncOperationMethods, with nint as the result's raw ABI form.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_ApplicationModel_PackageCatalogRemoveResourcePackagesResult
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.ApplicationModel.PackageCatalogRemoveResourcePackagesResult, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

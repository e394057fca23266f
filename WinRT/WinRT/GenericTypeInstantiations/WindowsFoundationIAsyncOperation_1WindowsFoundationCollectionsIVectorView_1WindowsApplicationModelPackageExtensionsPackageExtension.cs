/*
 * Prepares, once, the async operation whose result is a read-only list of PackageExtension: Init
 * hands put_Completed, get_Completed and GetResults to IAsyncOperationMethods, typing the list as
 * IReadOnlyList in managed code and nint at the ABI.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Foundation_Collections_IVectorView_1_Windows_ApplicationModel_PackageExtensions_PackageExtension_
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<System.Collections.Generic.IReadOnlyList<Windows.ApplicationModel.PackageExtensions.PackageExtension>, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

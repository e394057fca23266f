/*
 * Prepares, once, the async operation returning BasicProperties: Init passes put_Completed,
 * get_Completed and GetResults to IAsyncOperationMethods, with nint as the result's ABI form.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Storage_FileProperties_BasicProperties
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Storage.FileProperties.BasicProperties, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

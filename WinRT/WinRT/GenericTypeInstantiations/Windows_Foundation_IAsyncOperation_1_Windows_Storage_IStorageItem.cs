/*
 * Prepares, once, the async operation returning an IStorageItem by passing put_Completed,
 * get_Completed and GetResults to IAsyncOperationMethods, with nint at the ABI.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Storage_IStorageItem
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Storage.IStorageItem, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

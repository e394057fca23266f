/*
 * Prepares, once, the async operation returning a StorageStreamTransaction by passing
 * put_Completed, get_Completed and GetResults to IAsyncOperationMethods, with nint as its ABI
 * form.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageStreamTransaction
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Storage.StorageStreamTransaction, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

/*
 * Prepares, once, the async operation returning an IndexedState; the enum is also the second type
 * argument, so results cross as the enum value, and Init registers put_Completed, get_Completed
 * and GetResults.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Storage_Search_IndexedState
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Storage.Search.IndexedState, Windows.Storage.Search.IndexedState>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

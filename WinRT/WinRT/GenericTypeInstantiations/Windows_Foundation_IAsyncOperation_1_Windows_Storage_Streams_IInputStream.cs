/*
 * Prepares, once, the async operation returning an IInputStream by passing put_Completed,
 * get_Completed and GetResults to IAsyncOperationMethods, with nint as its ABI form.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Storage_Streams_IInputStream
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.Storage.Streams.IInputStream, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

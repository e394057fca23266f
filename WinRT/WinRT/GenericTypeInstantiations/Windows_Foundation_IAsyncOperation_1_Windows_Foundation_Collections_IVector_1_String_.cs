/*
 * Prepares, once, the async operation returning a string vector, typed as IList of string in
 * managed code and nint at the ABI, by registering put_Completed, get_Completed and GetResults.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_Foundation_Collections_IVector_1_String_
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<System.Collections.Generic.IList<string>, nint>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

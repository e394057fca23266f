/*
 * Prepares, once, the async operation returning a UserAgeConsentResult; the enum is also the
 * second type argument, so results cross as the enum value, and Init registers put_Completed,
 * get_Completed and GetResults.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_IAsyncOperation_1_Windows_System_UserAgeConsentResult
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.Windows.Foundation.IAsyncOperationMethods<Windows.System.UserAgeConsentResult, Windows.System.UserAgeConsentResult>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }
    }
}

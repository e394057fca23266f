/*
 * EnsureInitialized reads Initialized, making Init run once for the read-only vector of Uri.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IVectorView_1_Windows_Foundation_Uri
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

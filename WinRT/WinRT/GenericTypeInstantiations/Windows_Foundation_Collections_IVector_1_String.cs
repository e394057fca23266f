/*
 * EnsureInitialized reads Initialized, so Init runs once for the string vector.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IVector_1_String
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

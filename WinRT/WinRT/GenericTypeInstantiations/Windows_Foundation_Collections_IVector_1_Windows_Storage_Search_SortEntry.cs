/*
 * EnsureInitialized reads Initialized, making Init run once for the SortEntry vector type.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IVector_1_Windows_Storage_Search_SortEntry
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

/*
 * EnsureInitialized reads Initialized, making Init run once for the
 * string-to-ApplicationDataContainer map view.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IMapView_2_String__Windows_Storage_ApplicationDataContainer
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
    }
}

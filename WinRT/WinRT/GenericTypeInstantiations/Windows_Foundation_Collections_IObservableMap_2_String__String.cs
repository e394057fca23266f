/*
 * Initializes, once, the observable string-to-string map: Init sets up IObservableMapMethods,
 * which takes no function pointers here, then initializes the base map type and its map-changed
 * handler type.
 */
namespace WinRT.GenericTypeInstantiations
{
    static class Windows_Foundation_Collections_IObservableMap_2_String__String
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        private static bool Init()
        {
            ABI.Windows.Foundation.Collections.IObservableMapMethods<string, nint, string, nint>.InitRcwHelper();
            Windows_Foundation_Collections_IMap_2_String__String.EnsureInitialized();
            Windows_Foundation_Collections_MapChangedEventHandler_2_String__String.EnsureInitialized();
            return true;
        }
    }
}

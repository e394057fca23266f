/*
 * Sets up, once, the function pointers behind a WinRT map from string keys to read-only lists of
 * TextSegment values; EnsureInitialized reads Initialized, whose initializer runs Init.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IMap_2_String__Windows_Foundation_Collections_IVectorView_1_Windows_Data_Text_TextSegment_
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.System.Collections.Generic.IDictionaryMethods<string, nint, System.Collections.Generic.IReadOnlyList<Windows.Data.Text.TextSegment>, nint>.InitRcwHelper(&Lookup, &HasKey, &GetView, &Insert, &Remove);
            // Also initializes the iterable of this map's key-value pairs, so both are ready
            // together.
            Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__Windows_Foundation_Collections_IVectorView_1_Windows_Data_Text_TextSegment__.EnsureInitialized();
            return true;
        }
    }
}

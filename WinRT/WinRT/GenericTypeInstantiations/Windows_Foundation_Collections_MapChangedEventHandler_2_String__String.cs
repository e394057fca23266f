/*
 * Native callback for a change event on an observable string-to-string map: Do_Abi_Invoke first
 * initializes the change-args and observable-map types, then wraps sender and event as interfaces
 * and forwards them to MapChangedEventHandlerMethods.Abi_Invoke, returning 0 or the exception's
 * HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_MapChangedEventHandler_2_String__String
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint @event)
        {
            // Done before marshaling so the sender and event interfaces have their helpers ready
            // when FromAbi wraps them.
            Windows_Foundation_Collections_IMapChangedEventArgs_1_String.EnsureInitialized();
            Windows_Foundation_Collections_IObservableMap_2_String__String.EnsureInitialized();
            try
            {
                // Sender is wrapped as IObservableMap of string to string and event as
                // IMapChangedEventArgs of string, both through MarshalInterface rather than a
                // concrete class.
                ABI.Windows.Foundation.Collections.MapChangedEventHandlerMethods<string, nint, string, nint>.Abi_Invoke(thisPtr, MarshalInterface<Windows.Foundation.Collections.IObservableMap<string, string>>.FromAbi(sender), MarshalInterface<Windows.Foundation.Collections.IMapChangedEventArgs<string>>.FromAbi(@event));
            }
            catch (global::System.Exception __exception__)
            {
                // Exceptions are converted, not rethrown, because none may leave an
                // UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

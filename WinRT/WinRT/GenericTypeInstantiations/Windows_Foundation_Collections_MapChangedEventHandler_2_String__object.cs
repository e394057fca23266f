/*
 * Native callback for a change event on an observable map from string to object: Do_Abi_Invoke
 * initializes the observable-map and change-args types, wraps sender and event as interfaces,
 * forwards them to MapChangedEventHandlerMethods.Abi_Invoke, and returns an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_MapChangedEventHandler_2_String__object
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint @event)
        {
            // Runs before marshaling so both interface types are set up by the time FromAbi wraps
            // the raw pointers.
            Windows_Foundation_Collections_IObservableMap_2_String__object.EnsureInitialized();
            Windows_Foundation_Collections_IMapChangedEventArgs_1_String.EnsureInitialized();
            try
            {
                // Values are typed as object here, so the map is wrapped as IObservableMap of
                // string to object.
                ABI.Windows.Foundation.Collections.MapChangedEventHandlerMethods<string, nint, object, nint>.Abi_Invoke(thisPtr, MarshalInterface<Windows.Foundation.Collections.IObservableMap<string, object>>.FromAbi(sender), MarshalInterface<Windows.Foundation.Collections.IMapChangedEventArgs<string>>.FromAbi(@event));
            }
            catch (global::System.Exception __exception__)
            {
                // Any exception becomes error info plus a failing HRESULT, since none may leave an
                // UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

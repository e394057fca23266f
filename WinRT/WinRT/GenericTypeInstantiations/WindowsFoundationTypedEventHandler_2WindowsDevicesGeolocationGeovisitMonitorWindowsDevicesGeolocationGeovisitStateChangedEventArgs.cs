/*
 * Native callback for a typed event sent by a GeovisitMonitor with GeovisitStateChangedEventArgs:
 * Do_Abi_Invoke converts both raw pointers into managed objects, passes them with the handler
 * pointer to TypedEventHandlerMethods.Abi_Invoke, and reports the outcome as an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_Devices_Geolocation_GeovisitMonitor__Windows_Devices_Geolocation_GeovisitStateChangedEventArgs
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            // FromAbi runs inside the try, so a failure converting either pointer is caught like a
            // handler exception.
            try
            {
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.Devices.Geolocation.GeovisitMonitor, nint, Windows.Devices.Geolocation.GeovisitStateChangedEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.Devices.Geolocation.GeovisitMonitor.FromAbi(sender), ABI.Windows.Devices.Geolocation.GeovisitStateChangedEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // Stores error info and returns the exception's HRESULT, because no exception may
                // unwind out of an UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

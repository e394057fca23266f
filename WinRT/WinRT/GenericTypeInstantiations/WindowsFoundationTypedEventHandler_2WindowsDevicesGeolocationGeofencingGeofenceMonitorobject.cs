/*
 * Native callback for a typed event raised by a GeofenceMonitor with an untyped argument:
 * Do_Abi_Invoke converts sender and args, forwards them to TypedEventHandlerMethods.Abi_Invoke,
 * and returns an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_Devices_Geolocation_Geofencing_GeofenceMonitor__object
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            try
            {
                // The args pointer is marshaled as a plain inspectable object, matching the object
                // type argument of this handler.
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.Devices.Geolocation.Geofencing.GeofenceMonitor, nint, object, nint>.Abi_Invoke(thisPtr, ABI.Windows.Devices.Geolocation.Geofencing.GeofenceMonitor.FromAbi(sender), MarshalInspectable<object>.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // Exceptions become error info and a failing HRESULT, since none may leave an
                // UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

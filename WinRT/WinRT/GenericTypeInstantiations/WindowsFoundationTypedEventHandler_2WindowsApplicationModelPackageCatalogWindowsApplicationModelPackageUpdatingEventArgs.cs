/*
 * Native callback for a typed event sent by a PackageCatalog with PackageUpdatingEventArgs:
 * Do_Abi_Invoke converts sender and args from raw pointers, forwards them with the handler pointer
 * to TypedEventHandlerMethods.Abi_Invoke, and returns an HRESULT to the native caller.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_ApplicationModel_PackageCatalog__Windows_ApplicationModel_PackageUpdatingEventArgs
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            // FromAbi runs inside the try, so a marshaling failure is reported as an HRESULT just
            // like a handler exception.
            try
            {
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.ApplicationModel.PackageCatalog, nint, Windows.ApplicationModel.PackageUpdatingEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.ApplicationModel.PackageCatalog.FromAbi(sender), ABI.Windows.ApplicationModel.PackageUpdatingEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            // 0 is S_OK, returned only when conversion and the handler both finished without
            // throwing.
            return 0;
        }
    }
}

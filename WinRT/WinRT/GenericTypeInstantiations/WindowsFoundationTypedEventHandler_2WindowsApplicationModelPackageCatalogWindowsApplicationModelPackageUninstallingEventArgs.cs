/*
 * Native callback for a typed event whose sender is a PackageCatalog and whose argument is
 * PackageUninstallingEventArgs: Do_Abi_Invoke turns both raw pointers into managed objects and
 * passes them, with the handler pointer, to TypedEventHandlerMethods.Abi_Invoke, reporting the
 * outcome as an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_ApplicationModel_PackageCatalog__Windows_ApplicationModel_PackageUninstallingEventArgs
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            try
            {
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.ApplicationModel.PackageCatalog, nint, Windows.ApplicationModel.PackageUninstallingEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.ApplicationModel.PackageCatalog.FromAbi(sender), ABI.Windows.ApplicationModel.PackageUninstallingEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // Any exception, from FromAbi or the handler, becomes error info plus a failing
                // HRESULT, since exceptions must not leave an UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

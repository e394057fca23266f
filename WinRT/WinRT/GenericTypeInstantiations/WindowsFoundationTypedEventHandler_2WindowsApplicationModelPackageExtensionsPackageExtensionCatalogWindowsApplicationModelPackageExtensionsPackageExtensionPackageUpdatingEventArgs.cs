/*
 * Native callback for a typed event sent by a PackageExtensionCatalog with
 * PackageExtensionPackageUpdatingEventArgs: Do_Abi_Invoke converts both raw pointers to managed
 * objects, forwards them with the handler pointer to TypedEventHandlerMethods.Abi_Invoke, and
 * reports the outcome as an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageUpdatingEventArgs
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            // Both FromAbi conversions sit inside the try, so a conversion failure is caught just
            // like an exception from the handler.
            try
            {
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, nint, Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog.FromAbi(sender), ABI.Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // The exception becomes error info plus its HRESULT, because no exception may
                // unwind out of an UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

/*
 * Native callback for a typed event sent by a FileOpenPickerUI with PickerClosingEventArgs:
 * Do_Abi_Invoke converts both raw pointers to managed objects, forwards them with the handler
 * pointer to TypedEventHandlerMethods.Abi_Invoke, and reports the result as an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_Storage_Pickers_Provider_FileOpenPickerUI__Windows_Storage_Pickers_Provider_PickerClosingEventArgs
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
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.Storage.Pickers.Provider.FileOpenPickerUI, nint, Windows.Storage.Pickers.Provider.PickerClosingEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.Storage.Pickers.Provider.FileOpenPickerUI.FromAbi(sender), ABI.Windows.Storage.Pickers.Provider.PickerClosingEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // Records error info and returns the exception's HRESULT, because no exception may
                // unwind out of an UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
    }
}

/*
 * Native callback for a typed event sent by a StorageItemMostRecentlyUsedList with
 * ItemRemovedEventArgs: Do_Abi_Invoke converts sender and args from raw pointers, forwards them
 * with the handler pointer to TypedEventHandlerMethods.Abi_Invoke, and returns an HRESULT.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_TypedEventHandler_2_Windows_Storage_AccessCache_StorageItemMostRecentlyUsedList__Windows_Storage_AccessCache_ItemRemovedEventArgs
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        [System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Invoke(nint thisPtr, nint sender, nint args)
        {
            // Both conversions are inside the try, so a marshaling failure is reported the same
            // way as a handler exception.
            try
            {
                ABI.Windows.Foundation.TypedEventHandlerMethods<Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, nint, Windows.Storage.AccessCache.ItemRemovedEventArgs, nint>.Abi_Invoke(thisPtr, ABI.Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList.FromAbi(sender), ABI.Windows.Storage.AccessCache.ItemRemovedEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // The exception becomes error info plus a failing HRESULT instead of being
                // rethrown, since none may leave an UnmanagedCallersOnly method.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            // 0 is S_OK, returned only when nothing threw.
            return 0;
        }
    }
}

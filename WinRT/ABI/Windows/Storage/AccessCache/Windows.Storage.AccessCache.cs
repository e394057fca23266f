/*
 * Connects native WinRT callers and the managed storage access list in both directions, and
 * supports the most-recently-used list's ItemRemoved event and its event-args type. Native calls
 * land in the static Do_Abi_* entry points. Each one finds the managed target from the raw this
 * pointer, converts its arguments from ABI form, calls the managed member, writes any result
 * through an out pointer and turns exceptions into HRESULTs. Managed calls on a wrapper go the
 * other way, through explicit interface members that forward an object reference to
 * IStorageItemAccessListMethods. ItemRemoved event sources are built once per object and cached in
 * a weak table.
 */
namespace ABI.Windows.Storage.AccessCache
{
    /// <summary>
    /// Lets a wrapper object that does dynamic interface casting be treated as the projected
    /// access-list interface, so the default interface members at the bottom of this type supply
    /// the implementation for such a wrapper.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("2CAFF6AD-DE90-47F5-B2C3-DD36C9FDD453")]
    internal interface IStorageItemAccessList : global::Windows.Storage.AccessCache.IStorageItemAccessList
    {
        public static readonly nint AbiToProjectionVftablePtr;
        /// <summary>
        /// Native code calls this entry point with the stdcall convention; managed code cannot call
        /// it directly. The method returns an HRESULT: 0 on success, otherwise a code derived from
        /// the caught exception. Every Do_Abi_* method here follows the same pattern: find the
        /// managed object, call it, marshal the result.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Add_0(nint thisPtr, nint file, nint* token)
        {
            // The out slot is zeroed before any work, so a caller that gets a failure HRESULT
            // never reads an uninitialized token pointer.
            string __token = default;
            *token = default;

            // The try block covers lookup, the call and result marshaling. Any exception,
            // including one from converting the returned string, is caught here instead of
            // crossing into native code, which an unmanaged-callers-only method must not let
            // happen.
            try
            {
                // FindObject maps thisPtr back to the managed object that native code is calling
                // into. The IStorageItem argument is unwrapped from its ABI pointer. The returned
                // managed string is then converted to a native string handle, which is written to
                // *token for the caller to own.
                __token = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .Add(global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(file));
                *token = global::WinRT.MarshalString.FromManaged(__token);
            }
            catch (global::System.Exception __exception__)
            {
                // The exception's details are recorded as error info first, so the native caller
                // can read more than the bare HRESULT.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                // The returned value is derived from the exception. For example, an exception
                // carrying a specific HResult is reported with that code instead of 0.
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is the success HRESULT and is returned only when the whole try block finished.
            return 0;
        }
        /// <summary>
        /// This is the overload of Add that also carries metadata. The numeric suffix is what tells
        /// the two Add entry points apart.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Add_1(nint thisPtr, nint file, nint metadata, nint* token)
        {
            // The out token is cleared first for the same reason as in the one-argument Add.
            string __token = default;
            *token = default;

            try
            {
                // The metadata arrives as a native string handle and is converted to a managed
                // string before the call. The file is unwrapped from its ABI pointer the same way
                // as in the one-argument Add.
                __token = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .Add(global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(file), global::WinRT.MarshalString.FromAbi(metadata));
                *token = global::WinRT.MarshalString.FromManaged(__token);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// AddOrReplace has no out value, so nothing is pre-cleared and no unsafe context is
        /// needed. Only the HRESULT reports the outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_AddOrReplace_2(nint thisPtr, nint token, nint file)
        {
            try
            {
                // The token string comes first and the item second, matching the managed
                // AddOrReplace parameter order.
                global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .AddOrReplace(global::WinRT.MarshalString.FromAbi(token), global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(file));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// This is the AddOrReplace variant with metadata. The token, file and metadata are
        /// converted independently before the single managed call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_AddOrReplace_3(nint thisPtr, nint token, nint file, nint metadata)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .AddOrReplace(global::WinRT.MarshalString.FromAbi(token), global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(file), global::WinRT.MarshalString.FromAbi(metadata));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Hands back an asynchronous operation that resolves to an IStorageItem for the given
        /// token. The operation itself is returned immediately, not its result.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetItemAsync_4(nint thisPtr, nint token, nint* operation)
        {
            // Prepares the IAsyncOperation<IStorageItem> generic instantiation before anything
            // else, so it is ready by the time the returned operation is marshaled to native form.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_IStorageItem.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem> __operation = default;
            *operation = default;

            try
            {
                // The managed operation is wrapped as a native interface pointer and written to
                // *operation. If the managed call throws, *operation keeps the zero written above.
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetItemAsync(global::WinRT.MarshalString.FromAbi(token));
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Same shape as GetItemAsync, but the operation resolves to a StorageFile, so a different
        /// generic instantiation is prepared first.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetFileAsync_5(nint thisPtr, nint token, nint* operation)
        {
            // Readies the IAsyncOperation<StorageFile> instantiation used when the result is
            // marshaled below.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageFile.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile> __operation = default;
            *operation = default;

            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetFileAsync(global::WinRT.MarshalString.FromAbi(token));
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// This folder variant mirrors the file variant, using the StorageFolder instantiation.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetFolderAsync_6(nint thisPtr, nint token, nint* operation)
        {
            // Readies the IAsyncOperation<StorageFolder> instantiation before the operation is
            // marshaled.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageFolder.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> __operation = default;
            *operation = default;

            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetFolderAsync(global::WinRT.MarshalString.FromAbi(token));
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// The options overload. The AccessCacheOptions value arrives as a plain enum and is passed
        /// to the managed call unchanged, with no conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetItemAsync_7(nint thisPtr, nint token, global::Windows.Storage.AccessCache.AccessCacheOptions options, nint* operation)
        {
            // Initialization matches the option-less GetItemAsync, because both return the same
            // operation type.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_IStorageItem.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem> __operation = default;
            *operation = default;

            try
            {
                // Only the token needs conversion here; options goes straight through.
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetItemAsync(global::WinRT.MarshalString.FromAbi(token), options);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// File lookup with options. It pairs with the option-less GetFileAsync and shares its
        /// generic instantiation.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetFileAsync_8(nint thisPtr, nint token, global::Windows.Storage.AccessCache.AccessCacheOptions options, nint* operation)
        {
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageFile.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile> __operation = default;
            *operation = default;

            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetFileAsync(global::WinRT.MarshalString.FromAbi(token), options);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Folder lookup with options. It pairs with the option-less GetFolderAsync.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_GetFolderAsync_9(nint thisPtr, nint token, global::Windows.Storage.AccessCache.AccessCacheOptions options, nint* operation)
        {
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageFolder.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> __operation = default;
            *operation = default;

            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .GetFolderAsync(global::WinRT.MarshalString.FromAbi(token), options);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Remove returns nothing, so failure is reported only through the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Remove_10(nint thisPtr, nint token)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .Remove(global::WinRT.MarshalString.FromAbi(token));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// The boolean result crosses the boundary as a single byte, because the ABI boolean is one
        /// byte wide.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_ContainsItem_11(nint thisPtr, nint token, byte* value)
        {
            // The byte slot is zeroed first, so a failed call reads as false.
            bool __value = default;
            *value = default;

            try
            {
                // The managed bool is mapped explicitly: true becomes 1 and false becomes 0. No
                // other byte value is ever written.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .ContainsItem(global::WinRT.MarshalString.FromAbi(token));
                *value = (byte)(__value ? 1 : 0);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Clear takes no arguments beyond the this pointer and only reports success or failure.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static int Do_Abi_Clear_12(nint thisPtr)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .Clear();
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// CheckAccess unwraps the item from its ABI pointer and reports the answer as a 0/1 byte,
        /// the same way ContainsItem does.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_CheckAccess_13(nint thisPtr, nint file, byte* value)
        {
            bool __value = default;
            *value = default;

            try
            {
                // A thrown exception leaves *value at 0 and returns a failure HRESULT instead of a
                // result.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .CheckAccess(global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(file));
                *value = (byte)(__value ? 1 : 0);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Property getter for Entries. The view is marshaled through the AccessListEntryView ABI
        /// helper rather than the generic interface marshaler.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_Entries_14(nint thisPtr, nint* entries)
        {
            // The managed view and the out slot both start at their defaults, so nothing is
            // returned if the getter throws.
            global::Windows.Storage.AccessCache.AccessListEntryView __entries = default;
            *entries = default;

            try
            {
                // The getter result is converted with AccessListEntryView.FromManaged before it is
                // written to the caller's slot.
                __entries = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .Entries;
                *entries = AccessCache.AccessListEntryView.FromManaged(__entries);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// MaximumItemsAllowed is a blittable uint, so it is copied straight into the out slot with
        /// no conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_MaximumItemsAllowed_15(nint thisPtr, uint* value)
        {
            uint __value = default;
            *value = default;

            try
            {
                // If the property getter throws, *value stays 0 and the HRESULT carries the error.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.AccessCache.IStorageItemAccessList>(thisPtr)
                    .MaximumItemsAllowed;
                *value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Managed-to-native direction: each explicit member casts this to IWinRTObject, fetches
        /// the object reference registered for the access-list interface's type handle, and passes
        /// it with the arguments to the matching static helper in IStorageItemAccessListMethods.
        /// </summary>
        string global::Windows.Storage.AccessCache.IStorageItemAccessList.Add(global::Windows.Storage.IStorageItem file) => IStorageItemAccessListMethods.Add(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), file);
        /// <summary>
        /// The overload with metadata forwards the extra string unchanged, in the same position.
        /// </summary>
        string global::Windows.Storage.AccessCache.IStorageItemAccessList.Add(global::Windows.Storage.IStorageItem file, string metadata) => IStorageItemAccessListMethods.Add(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), file, metadata);
        /// <summary>
        /// AddOrReplace keeps the token-then-file order through to the helper.
        /// </summary>
        void global::Windows.Storage.AccessCache.IStorageItemAccessList.AddOrReplace(string token, global::Windows.Storage.IStorageItem file) => IStorageItemAccessListMethods.AddOrReplace(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token, file);
        void global::Windows.Storage.AccessCache.IStorageItemAccessList.AddOrReplace(string token, global::Windows.Storage.IStorageItem file, string metadata) => IStorageItemAccessListMethods.AddOrReplace(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token, file, metadata);
        /// <summary>
        /// The three lookups without options forward only the token. Each returns the helper's
        /// async operation as is.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetItemAsync(string token) => IStorageItemAccessListMethods.GetItemAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token);
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetFileAsync(string token) => IStorageItemAccessListMethods.GetFileAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token);
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetFolderAsync(string token) => IStorageItemAccessListMethods.GetFolderAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token);
        /// <summary>
        /// The three lookups with options pass the options value to the helper alongside the token.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.IStorageItem> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetItemAsync(string token, global::Windows.Storage.AccessCache.AccessCacheOptions options) => IStorageItemAccessListMethods.GetItemAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token, options);
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFile> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetFileAsync(string token, global::Windows.Storage.AccessCache.AccessCacheOptions options) => IStorageItemAccessListMethods.GetFileAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token, options);
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> global::Windows.Storage.AccessCache.IStorageItemAccessList.GetFolderAsync(string token, global::Windows.Storage.AccessCache.AccessCacheOptions options) => IStorageItemAccessListMethods.GetFolderAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token, options);
        /// <summary>
        /// Remove, ContainsItem, Clear and CheckAccess forward in the same way, differing only in
        /// arguments and return type.
        /// </summary>
        void global::Windows.Storage.AccessCache.IStorageItemAccessList.Remove(string token) => IStorageItemAccessListMethods.Remove(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token);
        bool global::Windows.Storage.AccessCache.IStorageItemAccessList.ContainsItem(string token) => IStorageItemAccessListMethods.ContainsItem(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), token);
        void global::Windows.Storage.AccessCache.IStorageItemAccessList.Clear() => IStorageItemAccessListMethods.Clear(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle));
        bool global::Windows.Storage.AccessCache.IStorageItemAccessList.CheckAccess(global::Windows.Storage.IStorageItem file) => IStorageItemAccessListMethods.CheckAccess(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle), file);
        /// <summary>
        /// Property reads go to get_-prefixed helpers, following the accessor naming on the ABI
        /// side.
        /// </summary>
        global::Windows.Storage.AccessCache.AccessListEntryView global::Windows.Storage.AccessCache.IStorageItemAccessList.Entries => IStorageItemAccessListMethods.get_Entries(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle));
        /// <summary>
        /// MaximumItemsAllowed is read through the same object-reference lookup on every access;
        /// the type caches nothing.
        /// </summary>
        uint global::Windows.Storage.AccessCache.IStorageItemAccessList.MaximumItemsAllowed => IStorageItemAccessListMethods.get_MaximumItemsAllowed(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.AccessCache.IStorageItemAccessList).TypeHandle));
    }

    /// <summary>
    /// Holds a lazily created, per-object cache of ItemRemoved event sources for the
    /// most-recently-used list.
    /// </summary>
    internal static class IStorageItemMostRecentlyUsedListMethods
    {
        /// <summary>
        /// The field is volatile, so threads that read it without locking see the table once
        /// another thread has published it.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, global::Windows.Storage.AccessCache.ItemRemovedEventArgs>>> _ItemRemoved_;
        /// <summary>
        /// Creates the shared table without a lock. CompareExchange installs a new table only if
        /// the field is still null. If another thread got there first, the new table is discarded.
        /// The field is then re-read, so every caller gets the same winning table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, global::Windows.Storage.AccessCache.ItemRemovedEventArgs>>> MakeItemRemovedTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _ItemRemoved_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, global::Windows.Storage.AccessCache.ItemRemovedEventArgs>>>(), null);
            return _ItemRemoved_;
        }

        /// <summary>
        /// Fast path: the existing table is returned without allocating. MakeItemRemovedTable runs
        /// only while the field is still null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, global::Windows.Storage.AccessCache.ItemRemovedEventArgs>>> _ItemRemoved => _ItemRemoved_ ?? MakeItemRemovedTable();

        /// <summary>
        /// Returns the event source tied to _thisObj, creating it on the first request. The table
        /// holds its keys weakly, so an entry goes away once its object is collected. The factory
        /// captures _obj rather than using key, so the source stays bound to the object reference
        /// passed on that first call. Later calls for the same _thisObj return the cached source
        /// whatever _obj they pass.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.AccessCache.StorageItemMostRecentlyUsedList, global::Windows.Storage.AccessCache.ItemRemovedEventArgs>> Get_ItemRemoved2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _ItemRemoved.GetValue(_thisObj, (key) =>
            {
                // ThisPtr points to the native object, whose first field is a pointer to its
                // function table. The casts below dereference it once to reach that table.
                var ThisPtr = _obj.ThisPtr;
                // Slot 6 has the signature that takes a handler pointer and writes an
                // EventRegistrationToken. Slot 7 has the signature that takes such a token back.
                // Both are stdcall and return an HRESULT, and they are handed to the event source
                // together with the object reference.
                var eventSource = new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_Storage_AccessCache_StorageItemMostRecentlyUsedList__global__Windows_Storage_AccessCache_ItemRemovedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[6],
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[7],
                    0);
                // The new source is stored in the table against key by GetValue, so the factory
                // runs at most once per live object.
                return eventSource;
            });
        }
    }

    /// <summary>
    /// Static marshaling helpers for ItemRemovedEventArgs, hidden from editor completion. The
    /// struct has no fields and is used only for its static members.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct ItemRemovedEventArgs
    {
        /// <summary>
        /// A null argument yields null rather than a marshaler. Otherwise the object is marshaled
        /// as an inspectable for the IItemRemovedEventArgs IID.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.AccessCache.ItemRemovedEventArgs obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IItemRemovedEventArgsMethods.IID, true) : null;
        /// <summary>
        /// This variant does no null check of its own and passes obj straight to
        /// MarshalInspectable.CreateMarshaler2.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.AccessCache.ItemRemovedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IItemRemovedEventArgsMethods.IID, true);

        /// <summary>
        /// A null reference maps to a zero pointer, so callers never dereference a missing
        /// marshaler.
        /// </summary>
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;

        /// <summary>
        /// Conversion from a native pointer is delegated entirely to the projected class's own
        /// FromAbi.
        /// </summary>
        public static global::Windows.Storage.AccessCache.ItemRemovedEventArgs FromAbi(nint thisPtr)
        {
            return global::Windows.Storage.AccessCache.ItemRemovedEventArgs.FromAbi(thisPtr);
        }

        /// <summary>
        /// Null maps to zero. Otherwise the marshaler's reference is detached, so ownership passes
        /// to the receiver of the returned pointer instead of being released when the marshaler
        /// goes away.
        /// </summary>
        public static nint FromManaged(global::Windows.Storage.AccessCache.ItemRemovedEventArgs obj) =>
            obj is not null ? CreateMarshaler2(obj).Detach() : default;

        /// <summary>
        /// Builds an array marshaler that runs CreateMarshaler2 on each element, so elements follow
        /// the same rules as single values.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.AccessCache.ItemRemovedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// GetAbiArray, FromAbiArray and CopyAbiArray work on a boxed native array and use FromAbi
        /// for each element when converting back to managed form.
        /// </summary>
        public static unsafe (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.AccessCache.ItemRemovedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::Windows.Storage.AccessCache.ItemRemovedEventArgs[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Produces a length and a native data pointer, converting each element with FromManaged. A
        /// null element therefore becomes a zero pointer.
        /// </summary>
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Windows.Storage.AccessCache.ItemRemovedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// The dispose helpers release what the marshaling helpers above create: single marshalers,
        /// marshaler arrays, raw pointers and boxed native arrays.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.AccessCache.ItemRemovedEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.Windows.Storage.AccessCache
{
    /// <summary>
    /// Attribute whose CreateInstance turns an inspectable native object into a projected
    /// ItemRemovedEventArgs wrapper.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ItemRemovedEventArgsRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed wrapper from the object reference held by the given inspectable.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // Local static function, so it cannot capture state; it only wraps inspectable.ObjRef
            // in a new projected instance.
            static global::Windows.Storage.AccessCache.ItemRemovedEventArgs CreateRcwInternal(global::WinRT.IInspectable inspectable) => new global::Windows.Storage.AccessCache.ItemRemovedEventArgs(inspectable.ObjRef);

            return CreateRcwInternal(inspectable);
        }
    }
}

/*
 * Bridges the Windows Runtime storage-item properties interface between native and managed code:
 * thumbnails, display name and type, the folder-relative id and the content-properties object.
 * Native callers come in through the UnmanagedCallersOnly Do_Abi_ methods. Each one clears its out
 * slot, finds the managed object behind thisPtr, calls the member, marshals the result, and turns
 * any exception into recorded error info plus an HRESULT. Managed callers holding a wrapper cast
 * to the interface go the other way: each explicit member gets the wrapper's object reference for
 * the interface type handle and passes it to IStorageItemPropertiesMethods. The two small Methods
 * classes expose interface table pointers as IntPtr properties.
 */
namespace ABI.Windows.Storage
{
    /// <summary>
    /// The explicit members below call this companion class by name; its AbiToProjectionVftablePtr
    /// property reads the IStorageItemProperties static field each time it is accessed.
    /// </summary>
    static unsafe class IStorageItemPropertiesMethods
    {
        public static global::System.IntPtr AbiToProjectionVftablePtr => global::ABI.Windows.Storage.IStorageItemProperties.AbiToProjectionVftablePtr;
    }

    /// <summary>
    /// The DynamicInterfaceCastableImplementation attribute lets a wrapper implementing
    /// IDynamicInterfaceCastable supply these bodies when it is cast to the projected
    /// IStorageItemProperties; the Guid attribute gives the interface its identity.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("86664478-8029-46FE-A789-1C2F3E2FFB5C")]
    unsafe interface IStorageItemProperties : global::Windows.Storage.IStorageItemProperties
    {
        /// <summary>
        /// Per-interface static table address, separate from the storage-item interfaces' fields
        /// and exposed through IStorageItemPropertiesMethods.
        /// </summary>
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Thumbnail request with a mode only. The ThumbnailMode enum passes through unchanged, and
        /// the IAsyncOperation&lt;StorageItemThumbnail&gt; result goes back as an interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_GetThumbnailAsync_0(nint thisPtr, global::Windows.Storage.FileProperties.ThumbnailMode mode, nint* operation)
        {
            // Sets up the IAsyncOperation<StorageItemThumbnail> instantiation before it is
            // marshaled; each of the three thumbnail entries repeats this first.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_FileProperties_StorageItemThumbnail.EnsureInitialized();
            // Clearing the out slot first means a lookup or call that throws leaves the caller
            // with a null operation and only the HRESULT to act on.
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> __operation = default;
            *operation = default;
            try
            {
                // FindObject resolves thisPtr to the managed implementer, which receives the same
                // mode value the native caller sent.
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).GetThumbnailAsync(mode);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                // Error info is recorded before the HRESULT is returned, so native code can get
                // the details behind the failure code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Adds requestedSize, a uint passed as is: a native 256 reaches GetThumbnailAsync(mode,
        /// 256) with no conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_GetThumbnailAsync_1(nint thisPtr, global::Windows.Storage.FileProperties.ThumbnailMode mode, uint requestedSize, nint* operation)
        {
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_FileProperties_StorageItemThumbnail.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).GetThumbnailAsync(mode, requestedSize);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Full thumbnail overload; the ThumbnailOptions enum is also forwarded unchanged along
        /// with mode and requestedSize.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_GetThumbnailAsync_2(nint thisPtr, global::Windows.Storage.FileProperties.ThumbnailMode mode, uint requestedSize, global::Windows.Storage.FileProperties.ThumbnailOptions options, nint* operation)
        {
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_FileProperties_StorageItemThumbnail.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).GetThumbnailAsync(mode, requestedSize, options);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// DisplayName getter: MarshalString.FromManaged turns the managed string into the native
        /// string handle written to value.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_DisplayName_3(nint thisPtr, nint* value)
        {
            string __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).DisplayName;
                *value = global::WinRT.MarshalString.FromManaged(__value);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// DisplayType getter; it uses the same string bridge as DisplayName, reading DisplayType
        /// instead.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_DisplayType_4(nint thisPtr, nint* value)
        {
            string __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).DisplayType;
                *value = global::WinRT.MarshalString.FromManaged(__value);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// FolderRelativeId getter, marshaled as a native string handle like the other string
        /// properties.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_FolderRelativeId_5(nint thisPtr, nint* value)
        {
            string __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).FolderRelativeId;
                *value = global::WinRT.MarshalString.FromManaged(__value);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Properties returns a runtime class rather than an interface, so the class's own ABI
        /// FromManaged marshals it instead of MarshalInterface.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_Properties_6(nint thisPtr, nint* value)
        {
            global::Windows.Storage.FileProperties.StorageItemContentProperties __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItemProperties>(thisPtr).Properties;
                *value = ABI.Windows.Storage.FileProperties.StorageItemContentProperties.FromManaged(__value);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Managed-to-native direction: the wrapper's object reference for the
        /// IStorageItemProperties type handle and the mode go to the helper, which makes the native
        /// call.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> global::Windows.Storage.IStorageItemProperties.GetThumbnailAsync(global::Windows.Storage.FileProperties.ThumbnailMode mode)
        {
            return IStorageItemPropertiesMethods.GetThumbnailAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle), mode);
        }

        /// <summary>
        /// Same forwarding with requestedSize added; the uint reaches the helper unchanged.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> global::Windows.Storage.IStorageItemProperties.GetThumbnailAsync(global::Windows.Storage.FileProperties.ThumbnailMode mode, uint requestedSize)
        {
            return IStorageItemPropertiesMethods.GetThumbnailAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle), mode, requestedSize);
        }

        /// <summary>
        /// Forwards mode, requestedSize and options together to the three-argument helper overload.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.StorageItemThumbnail> global::Windows.Storage.IStorageItemProperties.GetThumbnailAsync(global::Windows.Storage.FileProperties.ThumbnailMode mode, uint requestedSize, global::Windows.Storage.FileProperties.ThumbnailOptions options)
        {
            return IStorageItemPropertiesMethods.GetThumbnailAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle), mode, requestedSize, options);
        }

        /// <summary>
        /// Each property getter repeats the object-reference lookup on every read; no value is
        /// cached here.
        /// </summary>
        string global::Windows.Storage.IStorageItemProperties.DisplayName
        {
            get => IStorageItemPropertiesMethods.get_DisplayName(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle));
        }

        string global::Windows.Storage.IStorageItemProperties.DisplayType
        {
            get => IStorageItemPropertiesMethods.get_DisplayType(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle));
        }

        string global::Windows.Storage.IStorageItemProperties.FolderRelativeId
        {
            get => IStorageItemPropertiesMethods.get_FolderRelativeId(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle));
        }

        /// <summary>
        /// The helper returns the projected StorageItemContentProperties object for the wrapper's
        /// native interface.
        /// </summary>
        global::Windows.Storage.FileProperties.StorageItemContentProperties global::Windows.Storage.IStorageItemProperties.Properties
        {
            get => IStorageItemPropertiesMethods.get_Properties(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItemProperties).TypeHandle));
        }
    }

    /// <summary>
    /// Exposes the IStorageItemProperties2 interface's static table pointer as an IntPtr property,
    /// read from that field each time it is accessed.
    /// </summary>
    static unsafe class IStorageItemProperties2Methods
    {
        public static global::System.IntPtr AbiToProjectionVftablePtr => global::ABI.Windows.Storage.IStorageItemProperties2.AbiToProjectionVftablePtr;
    }
}

/*
 * Bridges storage-item calls both ways between native Windows Runtime code and managed objects.
 * Native callers enter through the UnmanagedCallersOnly Do_Abi_ methods. Each one finds the
 * managed object behind thisPtr, calls the matching member, marshals the result into the caller's
 * out pointer, and turns any exception into recorded error info plus an HRESULT. Managed callers
 * go the other way: when a wrapper object is cast to these interfaces, each explicit member gets
 * the wrapper's object reference for the interface type and hands it to the static helper class
 * whose name ends in Methods. IStorageItem2 adds parent lookup and equality, and sends its
 * inherited IStorageItem members back through the projected IStorageItem interface on the same
 * object.
 */
namespace ABI.Windows.Storage
{
    /// <summary>
    /// The DynamicInterfaceCastableImplementation attribute lets an object that implements
    /// IDynamicInterfaceCastable use these member bodies when it is cast to the projected
    /// IStorageItem; the Guid attribute gives the interface its identity.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("4207A996-CA2F-42F7-BDE8-8B10457A7F30")]
    unsafe interface IStorageItem : global::Windows.Storage.IStorageItem
    {
        /// <summary>
        /// Per-interface static table address; helper classes expose fields like this one through
        /// their own AbiToProjectionVftablePtr properties, as IStorageItem2Methods does for the
        /// IStorageItem2 copy.
        /// </summary>
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Native entry point for the one-argument rename. The stdcall convention and
        /// UnmanagedCallersOnly let native code call this method's address directly. desiredName
        /// arrives as a native string handle, is turned into a managed string with
        /// MarshalString.FromAbi, and the resulting IAsyncAction goes back as an interface pointer
        /// through operation.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_RenameAsync_0(nint thisPtr, nint desiredName, nint* operation)
        {
            // The out slot is cleared before any work, so if the lookup or the call throws, the
            // caller gets a null pointer next to the failure HRESULT instead of whatever the slot
            // held before.
            global::Windows.Foundation.IAsyncAction __operation = default;
            *operation = default;
            try
            {
                // FindObject maps the native this pointer back to the managed object that
                // implements the projected IStorageItem, and the rename runs on that object.
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).RenameAsync(global::WinRT.MarshalString.FromAbi(desiredName));
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                // Error info is stored before the HRESULT is computed, so a native caller can get
                // the exception's details along with the failure code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                // The exception becomes the method's return value because an UnmanagedCallersOnly
                // method must not let an exception cross back into its native caller.
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is the success HRESULT; by this point operation holds the marshaled action.
            return 0;
        }

        /// <summary>
        /// Same flow as the one-argument rename; the NameCollisionOption enum is passed by value
        /// and forwarded unchanged to RenameAsync(name, option).
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_RenameAsync_1(nint thisPtr, nint desiredName, global::Windows.Storage.NameCollisionOption option, nint* operation)
        {
            global::Windows.Foundation.IAsyncAction __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).RenameAsync(global::WinRT.MarshalString.FromAbi(desiredName), option);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Native entry for a delete with default options; apart from the this pointer there is no
        /// input to convert.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_DeleteAsync_2(nint thisPtr, nint* operation)
        {
            global::Windows.Foundation.IAsyncAction __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).DeleteAsync();
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Delete overload that forwards the StorageDeleteOption enum value unchanged to the
        /// managed DeleteAsync(option).
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_DeleteAsync_3(nint thisPtr, global::Windows.Storage.StorageDeleteOption option, nint* operation)
        {
            global::Windows.Foundation.IAsyncAction __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).DeleteAsync(option);
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncAction>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Native entry for GetBasicPropertiesAsync, whose result is a generic
        /// IAsyncOperation&lt;BasicProperties&gt; and so needs generic-instantiation support before
        /// it can be marshaled.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_GetBasicPropertiesAsync_4(nint thisPtr, nint* operation)
        {
            // Sets up support for this exact generic async-operation instantiation before
            // MarshalInterface wraps one; it runs even before the out slot is cleared.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_FileProperties_BasicProperties.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.BasicProperties> __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).GetBasicPropertiesAsync();
                *operation = global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.BasicProperties>>.FromManaged(__operation);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// A Windows Runtime boolean crosses the boundary as one byte. A managed true is written as
        /// 1 and false as 0, so an item that matches the requested StorageItemTypes makes *value
        /// equal 1.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_IsOfType_9(nint thisPtr, global::Windows.Storage.StorageItemTypes type, byte* value)
        {
            bool __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).IsOfType(type);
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
        /// FileAttributes is an enum, so the property value is copied straight into the caller's
        /// slot with no marshaler.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_Attributes_7(nint thisPtr, global::Windows.Storage.FileAttributes* value)
        {
            global::Windows.Storage.FileAttributes __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).Attributes;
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
        /// Name getter: MarshalString.FromManaged turns the managed string into a native string
        /// handle, and that handle is what the caller receives in value.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_Name_5(nint thisPtr, nint* value)
        {
            string __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).Name;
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
        /// Path getter; it follows the Name bridge exactly, reading Path instead.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_get_Path_6(nint thisPtr, nint* value)
        {
            string __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem>(thisPtr).Path;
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
        /// Managed-to-native direction: when a wrapper is cast to IStorageItem, this body gets the
        /// wrapper's object reference registered for the projected IStorageItem type handle and
        /// lets IStorageItemMethods.RenameAsync make the call. Each member below follows the same
        /// pattern with its own helper.
        /// </summary>
        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.RenameAsync(string desiredName)
        {
            return IStorageItemMethods.RenameAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle), desiredName);
        }

        /// <summary>
        /// The collision option goes to the helper unchanged, together with the same IStorageItem
        /// object reference.
        /// </summary>
        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.RenameAsync(string desiredName, global::Windows.Storage.NameCollisionOption option)
        {
            return IStorageItemMethods.RenameAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle), desiredName, option);
        }

        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.DeleteAsync()
        {
            return IStorageItemMethods.DeleteAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }

        /// <summary>
        /// The delete option is passed to the helper unchanged; the overload with no option uses a
        /// separate helper overload.
        /// </summary>
        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.DeleteAsync(global::Windows.Storage.StorageDeleteOption option)
        {
            return IStorageItemMethods.DeleteAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle), option);
        }

        /// <summary>
        /// The helper returns the generic async operation typed to BasicProperties, matching the
        /// native-direction entry above.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.BasicProperties> global::Windows.Storage.IStorageItem.GetBasicPropertiesAsync()
        {
            return IStorageItemMethods.GetBasicPropertiesAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }

        /// <summary>
        /// Turning the boolean into and out of its byte form is left to the helper; this body only
        /// supplies the object reference and the type filter.
        /// </summary>
        bool global::Windows.Storage.IStorageItem.IsOfType(global::Windows.Storage.StorageItemTypes type)
        {
            return IStorageItemMethods.IsOfType(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle), type);
        }

        /// <summary>
        /// Property getters use the same object-reference lookup as the methods, and each read goes
        /// through the helper; this interface keeps no cached value.
        /// </summary>
        global::Windows.Storage.FileAttributes global::Windows.Storage.IStorageItem.Attributes
        {
            get => IStorageItemMethods.get_Attributes(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }

        global::System.DateTimeOffset global::Windows.Storage.IStorageItem.DateCreated
        {
            get => IStorageItemMethods.get_DateCreated(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }

        string global::Windows.Storage.IStorageItem.Name
        {
            get => IStorageItemMethods.get_Name(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }

        string global::Windows.Storage.IStorageItem.Path
        {
            get => IStorageItemMethods.get_Path(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem).TypeHandle));
        }
    }

    /// <summary>
    /// IStorageItem2 inherits the projected IStorageItem, so besides its own two members it also
    /// provides bodies for every IStorageItem member, re-dispatching them instead of calling
    /// IStorageItemMethods.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("53F926D2-083C-4283-B45B-81C007237E44")]
    unsafe interface IStorageItem2 : global::Windows.Storage.IStorageItem2, global::Windows.Storage.IStorageItem
    {
        /// <summary>
        /// This interface's own table pointer, separate from IStorageItem's;
        /// IStorageItem2Methods.AbiToProjectionVftablePtr returns it.
        /// </summary>
        public static readonly nint AbiToProjectionVftablePtr;

        /// <summary>
        /// Native entry for GetParentAsync: the managed object is resolved as IStorageItem2, and
        /// its IAsyncOperation&lt;StorageFolder&gt; goes back as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_GetParentAsync_0(nint thisPtr, nint* operation)
        {
            // Sets up the IAsyncOperation<StorageFolder> instantiation before any marshaling of
            // the returned operation.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Storage_StorageFolder.EnsureInitialized();
            global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> __operation = default;
            *operation = default;
            try
            {
                __operation = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem2>(thisPtr).GetParentAsync();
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
        /// Equality bridge: MarshalInterface.FromAbi turns the incoming item pointer into a
        /// projected IStorageItem, the managed IsEqual compares it, and the bool is written as a 1
        /// or 0 byte.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = [typeof(global::System.Runtime.CompilerServices.CallConvStdcall)])]
        private static int Do_Abi_IsEqual_1(nint thisPtr, nint item, byte* value)
        {
            bool __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::Windows.Storage.IStorageItem2>(thisPtr).IsEqual(global::WinRT.MarshalInterface<global::Windows.Storage.IStorageItem>.FromAbi(item));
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
        /// Uses the object reference for the IStorageItem2 type handle, not the IStorageItem one,
        /// because GetParentAsync belongs to IStorageItem2.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.StorageFolder> global::Windows.Storage.IStorageItem2.GetParentAsync()
        {
            return IStorageItem2Methods.GetParentAsync(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem2).TypeHandle));
        }

        bool global::Windows.Storage.IStorageItem2.IsEqual(global::Windows.Storage.IStorageItem item)
        {
            return IStorageItem2Methods.IsEqual(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.IStorageItem2).TypeHandle), item);
        }

        /// <summary>
        /// Each inherited IStorageItem member is reached through an interface call on this same
        /// object typed as the projected IStorageItem, not by calling IStorageItemMethods here.
        /// </summary>
        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.RenameAsync(string desiredName)
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).RenameAsync(desiredName);
        }

        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.RenameAsync(string desiredName, global::Windows.Storage.NameCollisionOption option)
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).RenameAsync(desiredName, option);
        }

        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.DeleteAsync()
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).DeleteAsync();
        }

        global::Windows.Foundation.IAsyncAction global::Windows.Storage.IStorageItem.DeleteAsync(global::Windows.Storage.StorageDeleteOption option)
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).DeleteAsync(option);
        }

        global::Windows.Foundation.IAsyncOperation<global::Windows.Storage.FileProperties.BasicProperties> global::Windows.Storage.IStorageItem.GetBasicPropertiesAsync()
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).GetBasicPropertiesAsync();
        }

        bool global::Windows.Storage.IStorageItem.IsOfType(global::Windows.Storage.StorageItemTypes type)
        {
            return ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).IsOfType(type);
        }

        /// <summary>
        /// Inherited property reads are re-dispatched in the same way as the methods above.
        /// </summary>
        global::Windows.Storage.FileAttributes global::Windows.Storage.IStorageItem.Attributes
        {
            get => ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).Attributes;
        }

        global::System.DateTimeOffset global::Windows.Storage.IStorageItem.DateCreated
        {
            get => ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).DateCreated;
        }

        string global::Windows.Storage.IStorageItem.Name
        {
            get => ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).Name;
        }

        string global::Windows.Storage.IStorageItem.Path
        {
            get => ((global::Windows.Storage.IStorageItem)(global::ABI.Windows.Storage.IStorageItem2)this).Path;
        }
    }

    /// <summary>
    /// Exposes IStorageItem2's static table pointer as an IntPtr property; the value is read from
    /// the interface field each time it is accessed.
    /// </summary>
    static unsafe class IStorageItem2Methods
    {
        public static global::System.IntPtr AbiToProjectionVftablePtr => global::ABI.Windows.Storage.IStorageItem2.AbiToProjectionVftablePtr;
    }
}

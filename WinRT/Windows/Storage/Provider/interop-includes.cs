/*
 * Exposes the sync-root manager's static operations and the interop helpers for several
 * storage-provider runtime types. Each static call on StorageProviderSyncRootManager gets a cached
 * COM interface reference from the shared activation factory and passes it, with the caller's
 * arguments, to a matching ABI method. Those references are created on first use, and the first
 * one stored is kept even when threads race. The ABI structs convert between projected objects and
 * raw interface pointers, singly and in arrays. ICachedFileUpdaterUIMethods keeps one event source
 * per projected object for each of two events, so repeated subscriptions reuse the same source.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    /// <summary>
    /// A static-only projection with no instances: every public member forwards to a statics
    /// interface queried from _factory.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Storage.Provider.CloudFilesContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Storage.Provider.CloudFilesContract), 65536u)]
    internal static class StorageProviderSyncRootManager
    {
        /// <summary>
        /// Caches for the two statics interfaces. Each stays null until the matching _objRef
        /// property is first read, and after that it is never replaced. Volatile makes a reference
        /// written by one thread visible to later readers on other threads.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics;
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2;
        /// <summary>
        /// Queries the activation factory for any interface type I, bypassing the two cached
        /// references.
        /// </summary>
        public static I As<I>() => _factory.AsInterface<I>();
        /// <summary>
        /// Asks the factory for the interface whose IID comes from the ABI helper type.
        /// CompareExchange stores the result only if the field is still null. If two threads race,
        /// both call _As, but only the first result is kept and the other is dropped. Returning the
        /// field, not the local result, gives every caller the same stored reference.
        /// </summary>
        private static global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics, _factory._As(global::WinRT.GuidGenerator.GetIID(typeof(global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStatics).GetHelperType())), default);
            return ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics;
        }
        /// <summary>
        /// The fast path reads the field, and only a null field leads to the Make call. A second
        /// read after it is set costs no factory query.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics => ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics ?? Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics();
        /// <summary>
        /// Same race-tolerant, set-once pattern as the first statics reference, but for the second
        /// statics interface. It is resolved separately, so only IsSupported depends on it.
        /// </summary>
        private static global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2, _factory._As(global::WinRT.GuidGenerator.GetIID(typeof(global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStatics2).GetHelperType())), default);
            return ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2;
        }
        /// <summary>
        /// Touched only by IsSupported. Calling the other methods never queries the factory for
        /// this interface.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2 => ___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2 ?? Make___objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2();
        /// <summary>
        /// Passes the sync-root description through to the native Register call on the first
        /// statics interface. Argument checks and failures come from that call, not from code here.
        /// </summary>
        public static void Register(global::Windows.Storage.Provider.StorageProviderSyncRootInfo syncRootInformation)
        {
            global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStaticsMethods.Register(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics, syncRootInformation);
        }
        /// <summary>
        /// Forwards the id string unchanged to the native unregister call. Nothing here checks
        /// whether the id is empty or unknown.
        /// </summary>
        public static void Unregister(string id)
        {
            global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStaticsMethods.Unregister(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics, id);
        }
        /// <summary>
        /// Resolves which sync root, if any, contains the given folder. The whole lookup happens in
        /// the ABI call.
        /// </summary>
        public static global::Windows.Storage.Provider.StorageProviderSyncRootInfo GetSyncRootInformationForFolder(global::Windows.Storage.IStorageFolder folder)
        {
            return global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStaticsMethods.GetSyncRootInformationForFolder(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics, folder);
        }
        /// <summary>
        /// Looks up sync-root information by its id string, using the same cached statics reference
        /// as Register and Unregister.
        /// </summary>
        public static global::Windows.Storage.Provider.StorageProviderSyncRootInfo GetSyncRootInformationForId(string id)
        {
            return global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStaticsMethods.GetSyncRootInformationForId(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics, id);
        }
        /// <summary>
        /// Returns the list of currently registered sync roots, marshaled by the ABI helper into a
        /// read-only list.
        /// </summary>
        public static global::System.Collections.Generic.IReadOnlyList<global::Windows.Storage.Provider.StorageProviderSyncRootInfo> GetCurrentSyncRoots()
        {
            return global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStaticsMethods.GetCurrentSyncRoots(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics);
        }
        /// <summary>
        /// Marked as available only from Windows 10 build 19041, because it needs the second
        /// statics interface. Platform analyzers flag calls made without a matching OS check.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public static bool IsSupported()
        {
            // This is the first point where the second statics reference is requested. On a system
            // that lacks that interface, the failure shows up here and not in the other methods.
            return global::ABI.Windows.Storage.Provider.IStorageProviderSyncRootManagerStatics2Methods.IsSupported(_objRef_global__Windows_Storage_Provider_IStorageProviderSyncRootManagerStatics2);
        }
        /// <summary>
        /// Bound to the runtime class by its namespace and full class name. As a static field
        /// initializer, it runs during type initialization, before any static field of the class is
        /// read, so the Make methods always find it set.
        /// </summary>
        internal static global::WinRT.BaseActivationFactory _factory = new global::WinRT.BaseActivationFactory("Windows.Storage.Provider", "Windows.Storage.Provider.StorageProviderSyncRootManager");
    }
}

namespace ABI.Windows.Storage.Provider
{
    /// <summary>
    /// Marshaling helpers for CachedFileUpdaterUI. The struct holds no data and serves only as a
    /// container for static conversion methods that interop code calls by convention.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct CachedFileUpdaterUI
    {
        /// <summary>
        /// Returns null for a null object. Otherwise it wraps the object for the IID of its default
        /// interface, found through the interface's helper type.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.CachedFileUpdaterUI obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.CachedFileUpdaterUI>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.ICachedFileUpdaterUI).GetHelperType()), true) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this has no null check of its own and passes the object, cast to
        /// object, straight to the inspectable marshaler.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.CachedFileUpdaterUI obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.ICachedFileUpdaterUI).GetHelperType()), true);
        /// <summary>
        /// A null reference maps to a zero pointer, so callers can pass an unset marshaler without
        /// checking first.
        /// </summary>
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : (global::System.IntPtr)0;
        /// <summary>
        /// Delegates to the projected class, which wraps the raw pointer in a managed object.
        /// </summary>
        public static global::Windows.Storage.Provider.CachedFileUpdaterUI FromAbi(global::System.IntPtr thisPtr) => global::Windows.Storage.Provider.CachedFileUpdaterUI.FromAbi(thisPtr);
        /// <summary>
        /// Detach hands the interface pointer's reference to the caller, who must release it later,
        /// for example through DisposeAbi. A null object yields zero and creates no reference.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::Windows.Storage.Provider.CachedFileUpdaterUI obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (global::System.IntPtr)0;
        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. The result must be freed with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.CachedFileUpdaterUI[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Reads the length and data pointer out of a boxed marshaler array produced earlier.
        /// </summary>
        public static unsafe (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.GetAbiArray(box);
        /// <summary>
        /// Rebuilds a managed array from a boxed native array, converting each element pointer with
        /// FromAbi.
        /// </summary>
        public static unsafe global::Windows.Storage.Provider.CachedFileUpdaterUI[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Produces a native array whose element pointers come from FromManaged, so each non-null
        /// element carries its own reference.
        /// </summary>
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Windows.Storage.Provider.CachedFileUpdaterUI[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Releases a marshaler made by CreateMarshaler. The general inspectable helper is used
        /// because the type adds no special handling.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.CachedFileUpdaterUI>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a raw pointer, such as one returned by FromManaged.
        /// </summary>
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    /// <summary>
    /// The same helper set as CachedFileUpdaterUI, keyed on the IFileUpdateRequest IID and
    /// converting to and from FileUpdateRequest.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct FileUpdateRequest
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.FileUpdateRequest obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequest>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequest).GetHelperType()), true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.FileUpdateRequest obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequest).GetHelperType()), true);
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : (global::System.IntPtr)0;
        public static global::Windows.Storage.Provider.FileUpdateRequest FromAbi(global::System.IntPtr thisPtr) => global::Windows.Storage.Provider.FileUpdateRequest.FromAbi(thisPtr);
        /// <summary>
        /// Ownership follows the same rule as the other FromManaged helpers: the detached pointer
        /// belongs to the caller, and null becomes zero.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::Windows.Storage.Provider.FileUpdateRequest obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (global::System.IntPtr)0;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.FileUpdateRequest[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.Provider.FileUpdateRequest[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.FromAbiArray(box, FromAbi);
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Windows.Storage.Provider.FileUpdateRequest[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequest>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    /// <summary>
    /// The same helper set, for FileUpdateRequestDeferral and its default interface IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct FileUpdateRequestDeferral
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.FileUpdateRequestDeferral obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestDeferral).GetHelperType()), true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.FileUpdateRequestDeferral obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestDeferral).GetHelperType()), true);
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : (global::System.IntPtr)0;
        public static global::Windows.Storage.Provider.FileUpdateRequestDeferral FromAbi(global::System.IntPtr thisPtr) => global::Windows.Storage.Provider.FileUpdateRequestDeferral.FromAbi(thisPtr);
        /// <summary>
        /// A zero pointer stands for a null deferral. Otherwise the caller owns one reference on
        /// the returned pointer.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::Windows.Storage.Provider.FileUpdateRequestDeferral obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (global::System.IntPtr)0;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.FileUpdateRequestDeferral[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.Provider.FileUpdateRequestDeferral[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.FromAbiArray(box, FromAbi);
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Windows.Storage.Provider.FileUpdateRequestDeferral[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestDeferral>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    /// <summary>
    /// The same helper set, for the event-argument type passed with FileUpdateRequested
    /// notifications.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct FileUpdateRequestedEventArgs
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.Storage.Provider.FileUpdateRequestedEventArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestedEventArgs).GetHelperType()), true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.Storage.Provider.FileUpdateRequestedEventArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2((object)obj, global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.IFileUpdateRequestedEventArgs).GetHelperType()), true);
        public static global::System.IntPtr GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : (global::System.IntPtr)0;
        public static global::Windows.Storage.Provider.FileUpdateRequestedEventArgs FromAbi(global::System.IntPtr thisPtr) => global::Windows.Storage.Provider.FileUpdateRequestedEventArgs.FromAbi(thisPtr);
        /// <summary>
        /// Used when event arguments have to be passed as a raw pointer. A null object maps to
        /// zero.
        /// </summary>
        public static global::System.IntPtr FromManaged(global::Windows.Storage.Provider.FileUpdateRequestedEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (global::System.IntPtr)0;
        public static unsafe global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.MarshalerArray CreateMarshalerArray(global::Windows.Storage.Provider.FileUpdateRequestedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, global::System.IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.GetAbiArray(box);
        public static unsafe global::Windows.Storage.Provider.FileUpdateRequestedEventArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.FromAbiArray(box, FromAbi);
        public static unsafe (int length, global::System.IntPtr data) FromManagedArray(global::Windows.Storage.Provider.FileUpdateRequestedEventArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(global::System.IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    internal static partial class ICachedFileUpdaterUIMethods
    {
        /// <summary>
        /// Maps each projected object, held weakly, to its FileUpdateRequested event source. The
        /// source lives as long as its object and is dropped with it. The table itself is created
        /// lazily and published once.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>> _FileUpdateRequested_;
        /// <summary>
        /// The matching table for UIRequested, whose handlers receive a plain object as the second
        /// argument.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>> _UIRequested_;
        /// <summary>
        /// Creates the table only if none is stored yet, because the comparand is null. The
        /// returned field is whichever table won, so handlers registered by a thread that lost the
        /// race are not lost.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>> MakeFileUpdateRequestedTable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _FileUpdateRequested_, new(), null);
            return _FileUpdateRequested_;
        }
        /// <summary>
        /// Reads the published table directly and falls back to the creation path only while it is
        /// still null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>> _FileUpdateRequested => _FileUpdateRequested_ ?? MakeFileUpdateRequestedTable();
        /// <summary>
        /// GetValue calls the lambda only when _thisObj has no entry yet. So if the method is
        /// called twice for the same object with different _obj references, the second call reuses
        /// the source built from the first. Callers get back the source's EventActions pair, not
        /// the source itself.
        /// </summary>
        public static unsafe (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>) Get_FileUpdateRequested(global::WinRT.IObjectReference _obj, object _thisObj) => _FileUpdateRequested.GetValue(_thisObj, (key) => CreateFileUpdateRequestedEventSource(_obj, key)).EventActions;
        /// <summary>
        /// Same set-once creation as the FileUpdateRequested table, applied to the UIRequested
        /// field.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>> MakeUIRequestedTable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _UIRequested_, new(), null);
            return _UIRequested_;
        }
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>> _UIRequested => _UIRequested_ ?? MakeUIRequestedTable();
        /// <summary>
        /// One UIRequested source per object, created through CreateUIRequestedEventSource on first
        /// request and reused afterwards, with its EventActions pair returned.
        /// </summary>
        public static unsafe (global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>, global::System.Action<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>) Get_UIRequested(global::WinRT.IObjectReference _obj, object _thisObj) => _UIRequested.GetValue(_thisObj, (key) => CreateUIRequestedEventSource(_obj, key)).EventActions;
    }
}

/*
 * Connects managed code to a native Windows Runtime package extension catalog and to package
 * extension objects. The catalog helper keeps, for each managed wrapper object, one event source
 * per package lifecycle event (installed, status changed, uninstalling, updated, updating). Each
 * source is built lazily from an add/remove pair of native vtable slots, so repeated subscriptions
 * through the same wrapper reuse one source. The struct converts package extensions between
 * managed references and native interface pointers, for single values and arrays, and releases
 * what those conversions create. The attribute class turns a native inspectable into the projected
 * managed wrapper. Warning CS0108, about members hiding inherited ones, is off for the whole file.
 */
#pragma warning disable 0108

namespace ABI.Windows.ApplicationModel.PackageExtensions
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.Marshalling;
    using global::System.Threading;
    
    /// <summary>
    /// All state here is static, so every catalog wrapper in the process shares these five tables.
    /// Each entry is scoped to one wrapper object, passed in as _thisObj, and is found again on
    /// each later call with that same object.
    /// </summary>
    internal static class IPackageExtensionCatalogMethods
    {
        /// <summary>
        /// Starts null and is set at most once by MakePackageInstalledTable. Being volatile, a
        /// table published by one thread is seen by readers on other threads. Keys are held weakly,
        /// so an entry's event source stays alive only while the wrapper object that keys it does.
        /// </summary>
        private volatile static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>>> _PackageInstalled_ = default;
        /// <summary>
        /// Same lazy, weakly keyed scheme as the installed table, holding status-changed event
        /// sources.
        /// </summary>
        private volatile static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>>> _PackageStatusChanged_ = default;
        /// <summary>
        /// Same lazy, weakly keyed scheme, holding uninstalling event sources.
        /// </summary>
        private volatile static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>>> _PackageUninstalling_ = default;
        /// <summary>
        /// Same lazy, weakly keyed scheme, holding updated event sources.
        /// </summary>
        private volatile static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>>> _PackageUpdated_ = default;
        /// <summary>
        /// Same lazy, weakly keyed scheme, holding updating event sources.
        /// </summary>
        private volatile static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>>> _PackageUpdating_ = default;
        
        /// <summary>
        /// CompareExchange stores a fresh table only if the field is still null, and it returns the
        /// value the field had before. If this thread wins, that value is null and the ?? reads
        /// back the table just stored. If another thread got there first, its table is returned and
        /// the new allocation is dropped. Either way, all callers share one table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>>> MakePackageInstalledTable() =>
            global::System.Threading.Interlocked.CompareExchange(ref _PackageInstalled_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>>>(), null) ?? _PackageInstalled_;
        
        /// <summary>
        /// Once the field is set this is a single read. Only callers that arrive before the first
        /// table exists reach the CompareExchange path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>>> _PackageInstalled => _PackageInstalled_ ?? MakePackageInstalledTable();
        
        /// <summary>
        /// Returns the installed-event source tied to _thisObj, building it on the first request.
        /// GetValue runs the factory only when no entry exists for that key, and under a race the
        /// table keeps a single value. The lambda ignores key and uses the captured _obj, so the
        /// source is built from the native object given on the first call for that wrapper.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageInstalledEventArgs>> Get_PackageInstalled2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _PackageInstalled.GetValue(_thisObj, (key) =>
            {
                // ThisPtr is the native interface pointer. Its first field points to the vtable,
                // which is why it is dereferenced once before indexing a slot.
                var thisPtr = _obj.ThisPtr;
                // Slot 9 is read as the add function (this pointer, handler pointer, out
                // registration token, HRESULT return) and slot 10 as the remove function that
                // takes the token back. The trailing 0 is this event's own integer; the five
                // events pass 0 through 4, one each.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__global__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageInstalledEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)thisPtr)[9], 
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)thisPtr)[10],
                    0);
            });
        }
        
        /// <summary>
        /// Same race-safe one-time creation as MakePackageInstalledTable, for the status-changed
        /// table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>>> MakePackageStatusChangedTable() =>
            global::System.Threading.Interlocked.CompareExchange(ref _PackageStatusChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>>>(), null) ?? _PackageStatusChanged_;
        
        /// <summary>
        /// Reads the field directly once set, otherwise creates it through the race-safe path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>>> _PackageStatusChanged => _PackageStatusChanged_ ?? MakePackageStatusChangedTable();
        
        /// <summary>
        /// Same lookup-or-create as Get_PackageInstalled2, against the status-changed table.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageStatusChangedEventArgs>> Get_PackageStatusChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _PackageStatusChanged.GetValue(_thisObj, (key) =>
            {
                var thisPtr = _obj.ThisPtr;
                // Uses vtable slots 17 and 18 for add and remove and passes 1. Slot numbers do not
                // follow the order of the fields, so each accessor keeps its own pair. A shifted
                // index would call an unrelated native method.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__global__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageStatusChangedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)thisPtr)[17], 
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)thisPtr)[18],
                    1);
            });
        }
        
        /// <summary>
        /// Same race-safe one-time creation, for the uninstalling table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>>> MakePackageUninstallingTable() =>
            global::System.Threading.Interlocked.CompareExchange(ref _PackageUninstalling_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>>>(), null) ?? _PackageUninstalling_;
        
        /// <summary>
        /// Reads the field directly once set, otherwise creates it through the race-safe path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>>> _PackageUninstalling => _PackageUninstalling_ ?? MakePackageUninstallingTable();
        
        /// <summary>
        /// Same lookup-or-create pattern, against the uninstalling table.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUninstallingEventArgs>> Get_PackageUninstalling2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _PackageUninstalling.GetValue(_thisObj, (key) =>
            {
                var thisPtr = _obj.ThisPtr;
                // Add and remove come from slots 15 and 16, and this event passes 2.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__global__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageUninstallingEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)thisPtr)[15], 
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)thisPtr)[16],
                    2);
            });
        }
        
        /// <summary>
        /// Same race-safe one-time creation, for the updated table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>>> MakePackageUpdatedTable() =>
            global::System.Threading.Interlocked.CompareExchange(ref _PackageUpdated_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>>>(), null) ?? _PackageUpdated_;
        
        /// <summary>
        /// Reads the field directly once set, otherwise creates it through the race-safe path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>>> _PackageUpdated => _PackageUpdated_ ?? MakePackageUpdatedTable();
        
        /// <summary>
        /// Same lookup-or-create pattern, against the updated table.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatedEventArgs>> Get_PackageUpdated2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _PackageUpdated.GetValue(_thisObj, (key) =>
            {
                var thisPtr = _obj.ThisPtr;
                // Add and remove come from slots 13 and 14, and this event passes 3.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__global__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageUpdatedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)thisPtr)[13], 
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)thisPtr)[14],
                    3);
            });
        }
        
        /// <summary>
        /// Same race-safe one-time creation, for the updating table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>>> MakePackageUpdatingTable() =>
            global::System.Threading.Interlocked.CompareExchange(ref _PackageUpdating_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>>>(), null) ?? _PackageUpdating_;
        
        /// <summary>
        /// Reads the field directly once set, otherwise creates it through the race-safe path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>>> _PackageUpdating => _PackageUpdating_ ?? MakePackageUpdatingTable();
        
        /// <summary>
        /// Same lookup-or-create pattern, against the updating table.
        /// </summary>
        internal static unsafe ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.ApplicationModel.PackageExtensions.PackageExtensionCatalog, global::Windows.ApplicationModel.PackageExtensions.PackageExtensionPackageUpdatingEventArgs>> Get_PackageUpdating2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            return _PackageUpdating.GetValue(_thisObj, (key) =>
            {
                var thisPtr = _obj.ThisPtr;
                // Add and remove come from slots 11 and 12, and this event passes 4. Taken
                // together, installed, updating, updated, uninstalling and status changed fill the
                // consecutive pairs from 9 through 18.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_ApplicationModel_PackageExtensions_PackageExtensionCatalog__global__Windows_ApplicationModel_PackageExtensions_PackageExtensionPackageUpdatingEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<nint, nint, global::WinRT.EventRegistrationToken*, int>**)thisPtr)[11], 
                    (*(delegate* unmanaged[Stdcall]<nint, global::WinRT.EventRegistrationToken, int>**)thisPtr)[12],
                    4);
            });
        }
    }
    
    /// <summary>
    /// Static marshaling helpers for the projected PackageExtension class. Where a method checks
    /// for null, a null managed value gives a null marshaler or a zero pointer. Each Dispose method
    /// is the release that matches one Create or From method.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal struct PackageExtension
    {
        /// <summary>
        /// Null input gives null. Otherwise the object is wrapped as a reference for the
        /// IPackageExtension interface ID. Release the result with DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Windows.ApplicationModel.PackageExtensions.PackageExtension obj) => obj is not null ? global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.IID, true) : null;

        /// <summary>
        /// Unlike CreateMarshaler, this does not test obj for null here and passes it straight to
        /// the library. The value it returns is what FromManaged detaches.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Windows.ApplicationModel.PackageExtensions.PackageExtension obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.Windows.ApplicationModel.PackageExtensions.IPackageExtensionMethods.IID, true);

        /// <summary>
        /// A null reference gives zero; otherwise the library reads the raw pointer held by the
        /// reference.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : IntPtr.Zero;

        /// <summary>
        /// Hands the pointer to the projected class's own FromAbi, so every native-to-managed
        /// conversion in this struct, arrays included, goes through that one path.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtension FromAbi(nint thisPtr) => global::Windows.ApplicationModel.PackageExtensions.PackageExtension.FromAbi(thisPtr);

        /// <summary>
        /// Null gives zero. Otherwise Detach takes the reference out of the temporary marshaler, so
        /// the returned pointer outlives it; DisposeAbi is the matching release.
        /// </summary>
        public static unsafe nint FromManaged(global::Windows.ApplicationModel.PackageExtensions.PackageExtension obj) => obj is not null ? CreateMarshaler2(obj).Detach() : IntPtr.Zero;

        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. DisposeMarshalerArray frees
        /// the whole set.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.MarshalerArray CreateMarshalerArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtension[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        /// <summary>
        /// Reads the element count and the data pointer out of the boxed native array.
        /// </summary>
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.GetAbiArray(box);

        /// <summary>
        /// Builds a new managed array, turning each native element into a wrapper through FromAbi.
        /// </summary>
        public static global::Windows.ApplicationModel.PackageExtensions.PackageExtension[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.FromAbiArray(box, FromAbi);

        /// <summary>
        /// Fills the caller's existing array from the box instead of allocating one, again
        /// converting each element through FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtension[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.CopyAbiArray(array, box, FromAbi);

        /// <summary>
        /// Each element goes through FromManaged, so each native slot holds its own detached
        /// reference. DisposeAbiArray is the matching release.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Windows.ApplicationModel.PackageExtensions.PackageExtension[] array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Releases a marshaler made by CreateMarshaler.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);

        /// <summary>
        /// Releases every per-element marshaler made by CreateMarshalerArray.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::Windows.ApplicationModel.PackageExtensions.PackageExtension>.DisposeMarshalerArray(array);

        /// <summary>
        /// Releases a pointer returned by FromManaged.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        /// <summary>
        /// Releases a native array made by FromManagedArray, along with its elements.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
    
    /// <summary>
    /// Lets the runtime build the projected PackageExtension wrapper when a native object of this
    /// class reaches managed code.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed unsafe class PackageExtensionRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Passes the inspectable's existing object reference to the projected class constructor.
        /// No cast or interface lookup happens in this method.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Windows.ApplicationModel.PackageExtensions.PackageExtension(inspectable.ObjRef);
        }
    }
}

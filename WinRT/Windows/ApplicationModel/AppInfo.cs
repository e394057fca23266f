/*
 * Wraps a native Windows Runtime app-information object in a sealed managed class whose properties
 * and static lookups forward to ABI helper methods. The base interface reference is fixed in the
 * constructor, while the second, third and fourth interfaces are queried from the same native
 * object on first use and cached per instance. Static members share one activation-factory
 * reference that is rebuilt whenever the cached one cannot be used from the calling context.
 * Equality and hashing compare the native interface pointer, and custom query-interface calls are
 * passed on to the wrapped native object.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using WinRT;
using ABI.Windows.ApplicationModel;
using Windows.Foundation.Metadata;
using System.Runtime.Versioning;
#nullable enable

namespace Windows.ApplicationModel
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(ABI.Windows.ApplicationModel.AppInfo))]
    [global::ABI.Windows.ApplicationModel.AppInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.IAppInfo))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("Windows10.0.10240.0")]
    internal sealed class AppInfo :

        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider,
        global::System.IEquatable<global::Windows.ApplicationModel.AppInfo>
    {
        /// <summary>
        /// Reference to the native object, already cast to the base interface by the constructor;
        /// it serves as both the base interface reference and the object every other interface is
        /// queried from.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Raw pointer used only for identity, so == and GetHashCode agree for any two wrappers
        /// around the same native interface.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner == null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInfo => _inner;

        /// <summary>
        /// CompareExchange publishes the queried reference only if the field is still null, so when
        /// two threads race, the query runs in both but both return the single reference that won.
        /// </summary>
        private global::WinRT.IObjectReference? Make___objRef_global__Windows_ApplicationModel_IAppInfo2() { System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_ApplicationModel_IAppInfo2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::ABI.WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.ApplicationModel.IAppInfo2Methods.IID), null); return ___objRef_global__Windows_ApplicationModel_IAppInfo2; }
        /// <summary>
        /// Volatile so a reference published by one thread is seen fully set up by readers on other
        /// threads.
        /// </summary>
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_ApplicationModel_IAppInfo2;
        /// <summary>
        /// After the first successful query this is one field read; only a null field triggers the
        /// query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInfo2 => ___objRef_global__Windows_ApplicationModel_IAppInfo2 ?? Make___objRef_global__Windows_ApplicationModel_IAppInfo2();

        /// <summary>
        /// Same lazy, race-tolerant pattern as above; this interface backs ExecutionContext.
        /// </summary>
        private global::WinRT.IObjectReference? Make___objRef_global__Windows_ApplicationModel_IAppInfo3() { System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_ApplicationModel_IAppInfo3, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::ABI.WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.ApplicationModel.IAppInfo3Methods.IID), null); return ___objRef_global__Windows_ApplicationModel_IAppInfo3; }
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_ApplicationModel_IAppInfo3;
        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInfo3 => ___objRef_global__Windows_ApplicationModel_IAppInfo3 ?? Make___objRef_global__Windows_ApplicationModel_IAppInfo3();

        /// <summary>
        /// Same lazy pattern; this interface backs SupportedFileExtensions.
        /// </summary>
        private global::WinRT.IObjectReference? Make___objRef_global__Windows_ApplicationModel_IAppInfo4() { System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_ApplicationModel_IAppInfo4, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::ABI.WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.ApplicationModel.IAppInfo4Methods.IID), null); return ___objRef_global__Windows_ApplicationModel_IAppInfo4; }
        private volatile global::WinRT.IObjectReference? ___objRef_global__Windows_ApplicationModel_IAppInfo4;
        private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInfo4 => ___objRef_global__Windows_ApplicationModel_IAppInfo4 ?? Make___objRef_global__Windows_ApplicationModel_IAppInfo4();


        /// <summary>
        /// Looks up the activation factory on every call and casts it to I, without the
        /// context-aware caching that the statics reference below uses.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Windows.ApplicationModel.AppInfo").AsInterface<I>();
        private static global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IAppInfoStatics
        {
            get
            {
                // Read the volatile field once so the null test, the context test and the return
                // all see the same reference.
                var _obj = ___objRef_global__Windows_ApplicationModel_IAppInfoStatics;
                // A cached factory created in another context is replaced rather than reused;
                // concurrent callers may each create one, and the last write stays in the field.
                return _obj != null && _obj.IsInCurrentContext ? _obj : ___objRef_global__Windows_ApplicationModel_IAppInfoStatics = global::WinRT.ActivationFactory.Get("Windows.ApplicationModel.AppInfo", global::ABI.Windows.ApplicationModel.IAppInfoStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Static, so one factory reference is shared by every caller of the static members.
        /// </summary>
        private static volatile global::WinRT.IObjectReference? ___objRef_global__Windows_ApplicationModel_IAppInfoStatics;



        /// <summary>
        /// Forwards the id string to the statics interface; the ABI helper marshals the string in
        /// and the returned object back to a managed wrapper.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public static global::Windows.ApplicationModel.AppInfo GetFromAppUserModelId(string appUserModelId)
        {
            return global::ABI.Windows.ApplicationModel.IAppInfoStaticsMethods.GetFromAppUserModelId(_objRef_global__Windows_ApplicationModel_IAppInfoStatics, appUserModelId);
        }

        /// <summary>
        /// Same lookup as above, scoped to the given user object.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public static global::Windows.ApplicationModel.AppInfo GetFromAppUserModelIdForUser(global::Windows.System.User user, string appUserModelId)
        {
            return global::ABI.Windows.ApplicationModel.IAppInfoStaticsMethods.GetFromAppUserModelIdForUser(_objRef_global__Windows_ApplicationModel_IAppInfoStatics, user, appUserModelId);
        }

        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public static global::Windows.ApplicationModel.AppInfo Current
        {
            get
            {
                // Fetched through the statics interface on every get; the result is not cached in
                // this class.
                return global::ABI.Windows.ApplicationModel.IAppInfoStaticsMethods.get_Current(_objRef_global__Windows_ApplicationModel_IAppInfoStatics);
            }
        }

        public string AppUserModelId
        {
            get
            {
                // Base-interface properties like this one call into native code on each get, and
                // their values are not stored here.
                return global::ABI.Windows.ApplicationModel.IAppInfoMethods.get_AppUserModelId(_objRef_global__Windows_ApplicationModel_IAppInfo);
            }
        }

        public global::Windows.ApplicationModel.AppDisplayInfo DisplayInfo
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInfoMethods.get_DisplayInfo(_objRef_global__Windows_ApplicationModel_IAppInfo);
            }
        }

        public global::Windows.ApplicationModel.AppExecutionContext ExecutionContext
        {
            get
            {
                // First access queries the third interface from the native object; later gets
                // reuse the cached reference.
                return global::ABI.Windows.ApplicationModel.IAppInfo3Methods.get_ExecutionContext(_objRef_global__Windows_ApplicationModel_IAppInfo3);
            }
        }

        public string Id
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInfoMethods.get_Id(_objRef_global__Windows_ApplicationModel_IAppInfo);
            }
        }

        [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.19041.0")]
        public global::Windows.ApplicationModel.Package Package
        {
            get
            {
                // First access queries the second interface; later gets reuse it.
                return global::ABI.Windows.ApplicationModel.IAppInfo2Methods.get_Package(_objRef_global__Windows_ApplicationModel_IAppInfo2);
            }
        }

        public string PackageFamilyName
        {
            get
            {
                return global::ABI.Windows.ApplicationModel.IAppInfoMethods.get_PackageFamilyName(_objRef_global__Windows_ApplicationModel_IAppInfo);
            }
        }

        public string[] SupportedFileExtensions
        {
            get
            {
                // Goes through the lazily queried fourth interface; each get marshals a new array.
                return global::ABI.Windows.ApplicationModel.IAppInfo4Methods.get_SupportedFileExtensions(_objRef_global__Windows_ApplicationModel_IAppInfo4);
            }
        }

        public static unsafe global::Windows.ApplicationModel.AppInfo? FromAbi(global::System.IntPtr thisPtr)
        {
            // A zero pointer maps to null without reaching the marshaler; any other pointer is
            // turned into a managed wrapper by MarshalInspectable.
            if (thisPtr == default) return null;
            return global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.AppInfo>.FromAbi(thisPtr);
        }


        /// <summary>
        /// The passed reference is cast to the base interface, so _inner points at that interface
        /// and not at whatever interface objRef held.
        /// </summary>
        internal AppInfo(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Windows.ApplicationModel.IAppInfoMethods.IID);

        // Equality and hashing operators use ABI type to help ensure varied projected types can be considered equal if they refer to the same ABI type instance.
        public static bool operator ==(global::Windows.ApplicationModel.AppInfo? x, global::Windows.ApplicationModel.AppInfo? y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Defined as the negation of ==, so both operators use the same pointer comparison.
        /// </summary>
        public static bool operator !=(global::Windows.ApplicationModel.AppInfo? x, global::Windows.ApplicationModel.AppInfo? y) => !(x == y);
        /// <summary>
        /// Two distinct wrappers are equal when their native pointers match; two nulls are equal
        /// because both sides fall back to a zero pointer.
        /// </summary>
        public bool Equals(global::Windows.ApplicationModel.AppInfo? other) => this == other;
        /// <summary>
        /// Any argument that is not an AppInfo, null included, gives false.
        /// </summary>
        public override bool Equals(object? obj) => obj is global::Windows.ApplicationModel.AppInfo other && this == other;
        /// <summary>
        /// Hashing the same pointer that == compares keeps equal wrappers in the same hash bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();


        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Returns the base interface reference, so each lazily queried interface is obtained from
        /// it.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Per-instance cache of interface references keyed by managed type, created lazily.
        /// </summary>
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? __queryInterfaceCache = null;
        /// <summary>
        /// CompareExchange lets only the first dictionary be published; a losing thread's new
        /// dictionary is dropped and the winner is returned.
        /// </summary>
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref __queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null); return __queryInterfaceCache; }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => __queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Second lazily created per-instance dictionary, published with the same CompareExchange
        /// pattern.
        /// </summary>
        private volatile ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? __additionalTypeData = null;
        private ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref __additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null); return __additionalTypeData; }
        ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => __additionalTypeData ?? MakeAdditionalTypeData();

        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // No interface is treated as overridable, so GetInterface exempts IInspectable only.
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Cleared first so both NotHandled paths leave a defined out value.
            ppv = default;
            // IInspectable requests are left NotHandled so the runtime's default handling answers
            // them.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A negative HRESULT from TryAs means the native object does not provide the
            // interface, and the request is passed back as NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // On success ppv holds the pointer obtained from the native object.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }

    }
}

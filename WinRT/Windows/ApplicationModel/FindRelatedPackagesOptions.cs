/*
 * Wraps a native Windows Runtime options object whose relationship value and four include flags
 * are read and written through that object's options interface. A new native instance comes from
 * an activation factory that is cached per COM context; an existing object reference can also be
 * wrapped directly. Every property accessor forwards through the single stored interface
 * reference. Equality and hashing compare native interface pointers, not property values.
 * Interface queries go to the native object, except IInspectable; two lazily created concurrent
 * caches back the IWinRTObject contract.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
namespace Windows.ApplicationModel;
[global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
[global::WinRT.WindowsRuntimeHelperType(typeof(ABI.Windows.ApplicationModel.FindRelatedPackagesOptions))]
[global::ABI.Windows.ApplicationModel.FindRelatedPackagesOptionsRcwFactory]
[global::WinRT.ProjectedRuntimeClass(typeof(global::Windows.ApplicationModel.IFindRelatedPackagesOptions))]
[global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 983040u)]
internal sealed unsafe partial class FindRelatedPackagesOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider, global::System.IEquatable<global::Windows.ApplicationModel.FindRelatedPackagesOptions?>
{
    /// <summary>
    /// Set once by either constructor and never replaced; every property get and set goes through
    /// this reference.
    /// </summary>
    private readonly global::WinRT.IObjectReference _inner;
    /// <summary>
    /// Raw interface pointer used for identity: equality, hashing and wrapper registration all read
    /// it.
    /// </summary>
    private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
    private global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions => _inner;
    private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptionsFactory;
    /// <summary>
    /// The cached factory is reused only while it is valid in the calling COM context; otherwise a
    /// fresh one is fetched and stored. Two threads racing here each fetch one, and the last write
    /// wins.
    /// </summary>
    private static global::WinRT.IObjectReference _objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptionsFactory => ___objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptionsFactory is { } objRef && objRef.IsInCurrentContext ? objRef : (___objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptionsFactory = global::WinRT.ActivationFactory.Get("Windows.ApplicationModel.FindRelatedPackagesOptions", ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsFactoryMethods.IID));
    public unsafe FindRelatedPackagesOptions(global::Windows.ApplicationModel.PackageRelationship Relationship)
    {
        // The finally block releases the pointer returned by CreateInstance even if wrapping
        // throws. The wrapped reference in _inner is what keeps the native object in use
        // afterwards.
        global::System.IntPtr thisPtr = global::Windows.ApplicationModel.FindRelatedPackagesOptions._IFindRelatedPackagesOptionsFactoryMethods.CreateInstance(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptionsFactory, Relationship);try
        {
            _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(thisPtr, ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.IID, false);
        }
        finally
        {
            global::WinRT.MarshalInspectable<object>.DisposeAbi(thisPtr);
        }
        // Runs after _inner is assigned, because ThisPtr reads it to get the pointer being
        // registered.
        global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
        global::WinRT.ComWrappersHelper.Init(_inner, false);
    }
    public static unsafe global::Windows.ApplicationModel.FindRelatedPackagesOptions? FromAbi(nint thisPtr)
    {
        // A zero pointer yields null rather than a wrapper around nothing.
        if (thisPtr == default)
        {
            return default;
        }
        return (global::Windows.ApplicationModel.FindRelatedPackagesOptions)global::WinRT.MarshalInspectable<global::Windows.ApplicationModel.FindRelatedPackagesOptions>.FromAbi(thisPtr);
    }

    /// <summary>
    /// As queries the given reference for the options interface, so a reference to another
    /// interface of the same native object is accepted.
    /// </summary>
    internal FindRelatedPackagesOptions(WinRT.IObjectReference objRef) => _inner = objRef.As(ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.IID);
    /// <summary>
    /// Two wrappers made separately for the same native object compare equal. Two nulls are also
    /// equal, since both map to zero.
    /// </summary>
    public static unsafe bool operator ==(FindRelatedPackagesOptions x, FindRelatedPackagesOptions y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
    public static unsafe bool operator !=(FindRelatedPackagesOptions x, FindRelatedPackagesOptions y) => !(x == y);
    public bool Equals(global::Windows.ApplicationModel.FindRelatedPackagesOptions? other) => this == other;
    public override bool Equals(object obj) => obj is FindRelatedPackagesOptions other && this == other;
    /// <summary>
    /// Hashes the same pointer that == compares, so equal wrappers give equal hashes.
    /// </summary>
    public override int GetHashCode() => ThisPtr.GetHashCode();
    bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
    global::WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
    {
        // The new dictionary is stored only if the field is still null. If another thread got
        // there first, its dictionary is kept and returned, so every caller shares one cache.
        _ = global::System.Threading.Interlocked.CompareExchange(ref this._queryInterfaceCache, new(), null);
        return this._queryInterfaceCache;
    }
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache is not null ? _queryInterfaceCache : MakeQueryInterfaceCache();
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
    {
        // Same install-once pattern as the query-interface cache: losing racers discard their
        // dictionary and return the winner's.
        _ = global::System.Threading.Interlocked.CompareExchange(ref this._additionalTypeData, new(), null);
        return this._additionalTypeData;
    }
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData is not null ? _additionalTypeData : MakeAdditionalTypeData();
    /// <summary>
    /// No value is held on the managed side. Each get or set is a native call, so a read reflects
    /// changes made through any other reference to the same native object.
    /// </summary>
    public bool IncludeFrameworks
    {
        get => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.get_IncludeFrameworks(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions);
        set => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.set_IncludeFrameworks(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions, value);
    }
    public bool IncludeHostRuntimes
    {
        get => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.get_IncludeHostRuntimes(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions);
        set => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.set_IncludeHostRuntimes(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions, value);
    }
    public bool IncludeOptionals
    {
        get => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.get_IncludeOptionals(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions);
        set => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.set_IncludeOptionals(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions, value);
    }
    public bool IncludeResources
    {
        get => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.get_IncludeResources(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions);
        set => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.set_IncludeResources(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions, value);
    }
    public global::Windows.ApplicationModel.PackageRelationship Relationship
    {
        get => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.get_Relationship(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions);
        set => ABI.Windows.ApplicationModel.IFindRelatedPackagesOptionsMethods.set_Relationship(_objRef_global__Windows_ApplicationModel_IFindRelatedPackagesOptions, value);
    }
    /// <summary>
    /// Always false, so the first test in GetInterface reduces to the IInspectable check.
    /// </summary>
    private bool IsOverridableInterface(in System.Guid iid) => false;
    global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
    {
        ppv = default;
        // IInspectable is reported as not handled, leaving it to the runtime's default handling
        // instead of the native object.
        if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        // TryAs returns an HRESULT. A non-negative value means success, and ppv then holds the
        // native interface pointer; on failure the request falls through as not handled.
        if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }
}

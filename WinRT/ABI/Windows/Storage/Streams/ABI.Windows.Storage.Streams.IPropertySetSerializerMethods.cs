/*
 * Bridges the WinRT IPropertySetSerializer interface between native callers and managed code in
 * both directions. Native calls arrive at the stdcall entry points, which find the managed object
 * behind thisPtr, convert interface pointers to and from their projections, and turn any exception
 * into an HRESULT. Managed calls on a projected native object go the other way: explicit interface
 * members fetch this interface's object reference and forward it to static helpers on
 * IPropertySetSerializerMethods. The methods class exposes the impl interface's vtable pointer.
 */
using System;
using WinRT;

#pragma warning disable IDE0008

namespace ABI.Windows.Storage.Streams;

/// <summary>
/// Implemetns the vtable sharing pattern for <see cref="global::Windows.Storage.Streams.IPropertySetSerializer"/>.
/// </summary>
internal static class IPropertySetSerializerMethods
{
    /// <summary>
    /// The real vtable pointer to use.
    /// </summary>
    public static nint AbiToProjectionVftablePtr => IPropertySetSerializer.AbiToProjectionVftablePtr;
}

/// <summary>
/// Impl type for <see cref="global::Windows.Storage.Streams.IPropertySetSerializer"/>.
/// </summary>
[global::System.Runtime.InteropServices.Guid("6E8EBF1C-EF3D-4376-B20E-5BE638AEAC77")]
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal interface IPropertySetSerializer : global::Windows.Storage.Streams.IPropertySetSerializer
{
    /// <summary>
    /// The exposed interface pointer for <see cref="IPropertySetSerializer"/>.
    /// </summary>
    public static readonly nint AbiToProjectionVftablePtr;
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static unsafe int Do_Abi_Serialize_0(IntPtr thisPtr, IntPtr propertySet, IntPtr* result)
    {
        // The out pointer is cleared before the call, so a throwing Serialize leaves the native
        // caller with a default result.
        global::Windows.Storage.Streams.IBuffer __result = default;
        *result = default;
        try
        {
            // The returned buffer is marshalled to a native pointer only after Serialize returns
            // without throwing.
            __result = ComWrappersSupport.FindObject<global::Windows.Storage.Streams.IPropertySetSerializer>(thisPtr).Serialize(MarshalInterface<global::Windows.Foundation.Collections.IPropertySet>.FromAbi(propertySet));
            *result = MarshalInterface<global::Windows.Storage.Streams.IBuffer>.FromManaged(__result);

        }
        catch (Exception __exception__)
        {
            // Error info is set before the HRESULT is computed from the same exception, so no
            // exception escapes into native code.
            ExceptionHelpers.SetErrorInfo(__exception__);
            return ExceptionHelpers.GetHRForException(__exception__);
        }

        // Zero is S_OK, the success HRESULT.
        return 0;
    }

    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    private static int Do_Abi_Deserialize_1(IntPtr thisPtr, IntPtr propertySet, IntPtr buffer)
    {
        try
        {
            // Both arguments are converted from native interface pointers before the call, and
            // there is no result to marshal back.
            ComWrappersSupport.FindObject<global::Windows.Storage.Streams.IPropertySetSerializer>(thisPtr).Deserialize(
                MarshalInterface<global::Windows.Foundation.Collections.IPropertySet>.FromAbi(propertySet),
                MarshalInterface<global::Windows.Storage.Streams.IBuffer>.FromAbi(buffer));
        }
        catch (Exception __exception__)
        {
            ExceptionHelpers.SetErrorInfo(__exception__);
            return ExceptionHelpers.GetHRForException(__exception__);
        }

        return 0;
    }

    global::Windows.Storage.Streams.IBuffer global::Windows.Storage.Streams.IPropertySetSerializer.Serialize(global::Windows.Foundation.Collections.IPropertySet propertySet)
    {
        // The object reference for this interface type is what the static helper uses to reach the
        // native object.
        return IPropertySetSerializerMethods.Serialize(((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.Streams.IPropertySetSerializer).TypeHandle), propertySet);
    }
    void global::Windows.Storage.Streams.IPropertySetSerializer.Deserialize(global::Windows.Foundation.Collections.IPropertySet propertySet, global::Windows.Storage.Streams.IBuffer buffer)
    {
        IPropertySetSerializerMethods.Deserialize(((IWinRTObject)this).GetObjectReferenceForType(typeof(global::Windows.Storage.Streams.IPropertySetSerializer).TypeHandle), propertySet, buffer);
    }
}

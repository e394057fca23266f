namespace ABI.Windows.Storage.Streams;

/// <summary>
/// Implemetns the vtable sharing pattern for <see cref="global::Windows.Storage.Streams.IRandomAccessStreamReference"/>.
/// </summary>
internal static class IRandomAccessStreamReferenceMethods
{
    /// <summary>
    /// The real vtable pointer to use.
    /// </summary>
    public static nint AbiToProjectionVftablePtr => IRandomAccessStreamReference.AbiToProjectionVftablePtr;
}

namespace ABI.Windows.Storage.Streams;

/// <summary>
/// Implemetns the vtable sharing pattern for <see cref="global::Windows.Storage.Streams.IRandomAccessStreamWithContentType"/>.
/// </summary>
internal static class IRandomAccessStreamWithContentTypeMethods
{
    /// <summary>
    /// The real vtable pointer to use.
    /// </summary>
    public static nint AbiToProjectionVftablePtr => IRandomAccessStreamWithContentType.AbiToProjectionVftablePtr;
}

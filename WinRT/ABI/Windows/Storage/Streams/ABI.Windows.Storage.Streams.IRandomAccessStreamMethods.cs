namespace ABI.Windows.Storage.Streams;

/// <summary>
/// Implemetns the vtable sharing pattern for <see cref="global::Windows.Storage.Streams.IRandomAccessStream"/>.
/// </summary>
internal static class IRandomAccessStreamMethods
{
    /// <summary>
    /// The real vtable pointer to use.
    /// </summary>
    public static nint AbiToProjectionVftablePtr => IRandomAccessStream.AbiToProjectionVftablePtr;
}

namespace ABI.Windows.Storage.Streams;

/// <summary>
/// Implemetns the vtable sharing pattern for <see cref="global::Windows.Storage.Streams.IOutputStream"/>.
/// </summary>
internal static class IOutputStreamMethods
{
    /// <summary>
    /// The real vtable pointer to use.
    /// </summary>
    public static nint AbiToProjectionVftablePtr => IOutputStream.AbiToProjectionVftablePtr;
}

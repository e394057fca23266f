/*
 * Defines bit flags that a caller combines to pass several cache behaviour options as one unsigned
 * value.
 */
namespace Windows.Storage.Provider
{
    /// <summary>
    /// Flags lets values combine; for example, RequireUpdateOnAccess | DenyAccessWhenOffline gives
    /// 5.
    /// </summary>
    [global::System.Flags]
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    internal enum CachedFileOptions : uint
    {
        None = 0u,
        RequireUpdateOnAccess = 1u,
        UseCachedFileWhenOffline = 2u,
        DenyAccessWhenOffline = 4u,
    }
}

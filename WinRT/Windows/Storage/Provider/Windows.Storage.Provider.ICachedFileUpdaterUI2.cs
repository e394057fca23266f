/*
 * Declares a second updater UI interface that exposes a deferral getter and the current update
 * request.
 */
namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.InteropServices.Guid("8856A21C-8699-4340-9F49-F7CAD7FE8991")]
    internal interface ICachedFileUpdaterUI2
    {
        /// <summary>
        /// Returns a FileUpdateRequestDeferral, the same type that IFileUpdateRequest.GetDeferral
        /// returns.
        /// </summary>
        global::Windows.Storage.Provider.FileUpdateRequestDeferral GetDeferral();
        global::Windows.Storage.Provider.FileUpdateRequest UpdateRequest { get; }
    }
}

/*
 * Declares a file update request that exposes its content id, its file, a settable status, a
 * deferral and a way to supply a local file.
 */
namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.InteropServices.Guid("40C82536-C1FE-4D93-A792-1E736BC70837")]
    internal interface IFileUpdateRequest
    {
        global::Windows.Storage.Provider.FileUpdateRequestDeferral GetDeferral();
        void UpdateLocalFile(global::Windows.Storage.IStorageFile value);
        string ContentId { get; }
        /// <summary>
        /// Returns the concrete StorageFile, whereas UpdateLocalFile accepts any IStorageFile.
        /// </summary>
        global::Windows.Storage.StorageFile File { get; }
        global::Windows.Storage.Provider.FileUpdateStatus Status { get; set; }
    }
}

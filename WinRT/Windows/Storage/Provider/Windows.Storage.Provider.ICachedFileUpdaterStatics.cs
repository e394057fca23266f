/*
 * Declares the static-method interface, whose one call records update information for a file.
 */
namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.InteropServices.Guid("9FC90920-7BCF-4888-A81E-102D7034D7CE")]
    internal interface ICachedFileUpdaterStatics
    {
        /// <summary>
        /// options is a flags value, so several CachedFileOptions can be combined in one argument.
        /// </summary>
        void SetUpdateInformation(
            global::Windows.Storage.IStorageFile file,
            string contentId,
            global::Windows.Storage.Provider.ReadActivationMode readMode,
            global::Windows.Storage.Provider.WriteActivationMode writeMode,
            global::Windows.Storage.Provider.CachedFileOptions options);
    }
}

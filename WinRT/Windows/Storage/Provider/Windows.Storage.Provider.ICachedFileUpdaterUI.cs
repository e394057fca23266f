/*
 * Declares the updater UI interface: a settable title, read-only status and target, and two
 * events.
 */
namespace Windows.Storage.Provider
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    [global::System.Runtime.InteropServices.Guid("9E6F41E6-BAF2-4A97-B600-9333F5DF80FD")]
    internal interface ICachedFileUpdaterUI
    {
        string Title { get; set; }
        global::Windows.Storage.Provider.UIStatus UIStatus { get; }
        global::Windows.Storage.Provider.CachedFileTarget UpdateTarget { get; }
        /// <summary>
        /// The sender is typed as CachedFileUpdaterUI and the arguments as
        /// FileUpdateRequestedEventArgs.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs> FileUpdateRequested;
        /// <summary>
        /// The arguments are typed only as object, so handlers receive no typed payload.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object> UIRequested;
    }
}

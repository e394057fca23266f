/*
 * Exposes the static SetUpdateInformation call of a runtime class that has no instances, reached
 * through an activation factory built from the namespace and class name. The statics interface is
 * queried from that factory on first use and then cached.
 */
using WinRT;

namespace Windows.Storage.Provider
{
    /// <summary>
    /// Static projection of a runtime class that exposes only static members; every call goes
    /// through the activation factory, _factory.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536)]
    internal static class CachedFileUpdater
    {
        private static volatile global::WinRT.IObjectReference ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics;
        /// <summary>
        /// Casts the factory itself to any interface the caller names, without going through the
        /// cached statics reference.
        /// </summary>
        public static I As<I>() => _factory.AsInterface<I>();
        private static global::WinRT.IObjectReference _objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics => ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics ?? Make___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics();
        private static global::WinRT.IObjectReference Make___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics()
        {
            // Queries the factory for the statics interface and publishes it only if the field is
            // still null, so racing first calls share one reference.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics, _factory._As(global::WinRT.GuidGenerator.GetIID(typeof(global::Windows.Storage.Provider.ICachedFileUpdaterStatics).GetHelperType())), null);
            return ___objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics;
        }

        public static void SetUpdateInformation(global::Windows.Storage.IStorageFile file, string contentId, global::Windows.Storage.Provider.ReadActivationMode readMode, global::Windows.Storage.Provider.WriteActivationMode writeMode, global::Windows.Storage.Provider.CachedFileOptions options)
        {
            // Passes all five arguments through unchanged; nothing is checked or stored here.
            ABI.Windows.Storage.Provider.ICachedFileUpdaterStaticsMethods.SetUpdateInformation(_objRef_global__Windows_Storage_Provider_ICachedFileUpdaterStatics, file, contentId, readMode, writeMode, options);
        }

        /// <summary>
        /// Static field initializer, so the factory exists before any static member of this class
        /// reads it.
        /// </summary>
        internal static global::WinRT.BaseActivationFactory _factory = new global::WinRT.BaseActivationFactory("Windows.Storage.Provider", "Windows.Storage.Provider.CachedFileUpdater");
    }
}

// Stand-in for ManagedShell.UWPInterop, which no registry serves. The real library reads the
// Windows app catalog of installed store apps; this machine has no such catalog, so the list that
// FetchApps fills stays empty. Only the members that AppService calls are here.
namespace ManagedShell.UWPInterop
{
    public class StoreApp
    {
        public string AppUserModelId { get; set; }
        public string DisplayName { get; set; }
        public string LargeIconPath { get; set; }
    }

    public class StoreAppList : List<StoreApp>
    {
        /// <summary>
        /// Reloads the list from the app catalog, which holds no apps here.
        /// </summary>
        public void FetchApps()
        {
            Clear();
        }
    }

    public static class StoreAppHelper
    {
        public static StoreAppList AppList { get; } = new StoreAppList();
    }
}

// Stand-in for the WebView2 core types (Microsoft.Web.WebView2.Core); see WebView2.cs.

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind
    {
        Deny,
        Allow,
        DenyCors
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment(string userDataFolder) => UserDataFolder = userDataFolder;

        public string UserDataFolder { get; }

        /// <summary>
        /// Completes at once, without the UI thread.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null)
        {
            // Always succeeds at once and checks nothing, unlike the library, whose CreateAsync
            // fails when the WebView2 runtime cannot be found.
            return Task.FromResult(new CoreWebView2Environment(userDataFolder));
        }
    }

    public class CoreWebView2Settings
    {
        public bool IsScriptEnabled { get; set; } = true;
        public bool AreDefaultScriptDialogsEnabled { get; set; } = true;
        public bool IsWebMessageEnabled { get; set; } = true;
        public bool AreDevToolsEnabled { get; set; } = true;
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Always true in this stub; the library reports false when initialization failed.
        /// </summary>
        public bool IsSuccess => true;
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri) => Uri = uri;
        public string Uri { get; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess) => IsSuccess = isSuccess;
        public bool IsSuccess { get; }
    }

    public class CoreWebView2ContextMenuItem
    {
        public CoreWebView2ContextMenuItem(string name) => Name = name;
        public string Name { get; }
    }

    public class CoreWebView2ContextMenuRequestedEventArgs : EventArgs
    {
        public CoreWebView2ContextMenuRequestedEventArgs(IList<CoreWebView2ContextMenuItem> menuItems) => MenuItems = menuItems;
        public IList<CoreWebView2ContextMenuItem> MenuItems { get; }
        public bool Handled { get; set; }
    }

    public class CoreWebView2
    {
        private static readonly string[] ContextMenuItemNames = { "back", "forward", "reload", "saveAs", "print", "share", "webCapture", "inspectElement", "copy", "paste" };
        private readonly Dictionary<string, string> _mappedFolders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal CoreWebView2(Microsoft.Web.WebView2.WinForms.WebView2 control)
        {
            Control = control;
            PageChannel.Add(this);
        }

        internal Microsoft.Web.WebView2.WinForms.WebView2 Control { get; }
        internal Dictionary<string, object> HostObjects { get; } = new Dictionary<string, object>();

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public event EventHandler<CoreWebView2ContextMenuRequestedEventArgs> ContextMenuRequested;

        public void AddHostObjectToScript(string name, object rawObject) => HostObjects[name] = rawObject;

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            // The access kind is ignored in this stub, unlike the library, which uses it to decide
            // what other origins may access in the mapped folder.
            _mappedFolders[hostName] = Path.GetFullPath(folderPath);
        }

        /// <summary>
        /// There is no script engine: the script is printed, and the answer is "null", as for a
        /// script with no value.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            Console.WriteLine("ExecuteScriptAsync: " + javaScript);
            return Task.FromResult("null");
        }

        internal bool MappedFileExists(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttps
                && _mappedFolders.TryGetValue(uri.Host, out var folder)
                && File.Exists(Path.Combine(folder, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/')));
        }

        internal void RequestContextMenu(Point location)
        {
            var items = ContextMenuItemNames.Select(name => new CoreWebView2ContextMenuItem(name)).ToList();
            var args = new CoreWebView2ContextMenuRequestedEventArgs(items);
            ContextMenuRequested?.Invoke(this, args);
            if (args.Handled)
                return;
            Console.WriteLine("Context menu: " + string.Join(", ", items.Select(item => item.Name)));
            var menu = new ContextMenuStrip();
            foreach (var item in items)
                menu.Items.Add(item.Name);
            menu.Show(Control, location);
        }

        internal void Close() => PageChannel.Remove(this);
    }
}

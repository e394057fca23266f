using System.Diagnostics;
using System.Runtime.InteropServices;
using log4net;
using Microsoft.Web.WebView2.Core;
using NativeCode;
using NativeServices;

namespace WinSystemUI;

public partial class Container : Form
{
    private readonly Size _baseSize;
    private readonly int _feedbackFormSendTimeoutInSeconds;
    internal ContainerHandle _containerHandle;
    private readonly Program.RouteEnum _route;
    private const string AppSource = "https://system-ui/index.html";
    private const string AppAssetsRootFolder = @"Assets";
    public SpaceOsLoginService LoginService { get; private set; }

    public Container(
        Program.RouteEnum route = Program.RouteEnum.None,
        int width = 800, int height = 600,
        bool useBorder = false,
        int feedbackFormSendTimeoutInSeconds = 5)
    {
        SetStyle(ControlStyles.EnableNotifyMessage, true);

        InitializeComponent();
        _feedbackFormSendTimeoutInSeconds = feedbackFormSendTimeoutInSeconds;

        _route = route;
        _baseSize = new Size(width, height);
        UpdateFormSize();
        if (useBorder)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimumSize = new Size(600, 400);
            MinimizeBox = true;
            Text = "Spacetop Information Center";
            ShowIcon = true;
        }

        var source = AppSource;
        if (route != Program.RouteEnum.Login)
        {
            source += "#/" + Program.RouteToString(route);
        }

        Resize += ResizeContainer;
        
        //This prepares the uiBrowser to display web content using the CoreWebView2 control
        var webView2Environment = CoreWebView2Environment.CreateAsync(null, System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Melvodex", "WinSystemUI")).Result;
        webView.EnsureCoreWebView2Async(webView2Environment);
        webView.CoreWebView2InitializationCompleted += OnWebViewInitComplete;
        webView.NavigationStarting += (sender, e) => { webView.Visible = false; };

        SetupLoadingLabel();

        webView.Source = new Uri(source);

        if (route != Program.RouteEnum.Login)
        {
            Opacity = 1;
        }
    }

    private void SetupLoadingLabel()
    {
        var loadingLabel = new Label { Text = @"Loading..." };
        loadingLabel.Font = new Font(loadingLabel.Font.FontFamily, 20);
        loadingLabel.Dock = DockStyle.Fill;
        loadingLabel.TextAlign = ContentAlignment.MiddleCenter;
        Controls.Add(loadingLabel);

        webView.NavigationCompleted += (sender, e) =>
        {
            Controls.Remove(loadingLabel);
            webView.Visible = true;
        };
    }

    private void UpdateFormSize()
    {
        var scaledDpi = CreateGraphics().DpiX / 96f; // 96 is the default DPI

        var newWidth = (int)(_baseSize.Width * scaledDpi);
        var newHeight = (int)(_baseSize.Height * scaledDpi);
        Size = new Size(newWidth, newHeight);
    }
    
    private void OnWebViewInitComplete(object sender, CoreWebView2InitializationCompletedEventArgs e)
    {
        _containerHandle = new ContainerHandle { Container = this };
        if (_route == Program.RouteEnum.Login || _route == Program.RouteEnum.None)
        {
            Program.ShowMainForm(false);
            TopMost = true;
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width - 100, 100);
        }

        TopMost = false;
        //Calling WebView2 APIs
        LoginService = new SpaceOsLoginService(webView.CoreWebView2.ExecuteScriptAsync, SynchronizationContext.Current);
        webView.CoreWebView2.AddHostObjectToScript("TestService", new TestService());
        webView.CoreWebView2.AddHostObjectToScript("AppService", new AppService(SystemUIFeatureFlags.RetrieveLauncherShortcuts));
        webView.CoreWebView2.AddHostObjectToScript("ContainerHandle", _containerHandle);
        webView.CoreWebView2.AddHostObjectToScript("SystemUIManager", SystemUIManager.Instance);
        webView.CoreWebView2.AddHostObjectToScript("LoginService", LoginService);
        webView.CoreWebView2.AddHostObjectToScript("SettingsService", new SettingsService());
        webView.CoreWebView2.AddHostObjectToScript("FeedbackService", new FeedbackFormService(_feedbackFormSendTimeoutInSeconds));
        webView.CoreWebView2.AddHostObjectToScript("LogService", new LogService());
        webView.CoreWebView2.AddHostObjectToScript("UpdateService", new UpdateService());
        webView.CoreWebView2.SetVirtualHostNameToFolderMapping("system-ui", AppAssetsRootFolder, CoreWebView2HostResourceAccessKind.Allow);
        webView.CoreWebView2.SetVirtualHostNameToFolderMapping("cache", AppService.GetStorageFolder(),CoreWebView2HostResourceAccessKind.Allow);

        // This prevents the context menu from appearing when right-clicking in the web view
        webView.CoreWebView2.ContextMenuRequested += CoreWebView2_ContextMenuRequested;
        
        //Optimizing web browser behavior
        webView.CoreWebView2.Settings.IsScriptEnabled = true;
        webView.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = true;
        webView.CoreWebView2.Settings.IsWebMessageEnabled = true;
        webView.EnsureCoreWebView2Async();
        
        // allow devtools only in internal builds
#if COPILOT
        webView.CoreWebView2.Settings.AreDevToolsEnabled = true;
#endif

        //This allows the native code to run JavaScript in the web browser
        SpacetopNativeUIService.RegisterNativeUIWindow(Text);

        Opacity = 1;
    }

    private void CoreWebView2_ContextMenuRequested(object sender, CoreWebView2ContextMenuRequestedEventArgs e)
    {
        // Get the list of menu items
        var menuItems = e.MenuItems;

        // Remove some items by name
        for (var i = menuItems.Count - 1; i >= 0; i--)
        {
            var item = menuItems[i];
         
            // remove navigation, capture, print, share and inspect items
            if (item.Name.Contains("inspect", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("reload", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("forward", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("saveAs", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("webCapture", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("print", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("share", StringComparison.OrdinalIgnoreCase) ||
                item.Name.Contains("back", StringComparison.OrdinalIgnoreCase))
            {
                menuItems.RemoveAt(i);
            }
        }

        // Set e.Handled to false to show the modified context menu
        e.Handled = false;
    }


    private void ResizeContainer(object sender, EventArgs e)
    {
        webView.Size = ClientSize - new Size(webView.Location);
    }

    internal void NavigateToRoute(string route)
    {
        webView.ExecuteScriptAsync("window.location.hash = '#/" + route + "'");  
    }
   
}

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDual)]
public class ContainerHandle : IContainerHandle
{
    public Container Container;

    public string Name()
    {
        return "ContainerService";
    }
    
    public void Show(bool show)
    {
        if (Container != null)
        {
            Container.Visible = show;
        }
    }
    
    public void Open(string route)
    {
        OpenWithSize(route, 600, 600);
    }
    
    private static readonly ILog _log = LogManager.GetLogger("WinSystemUI");
    
    public void OpenWithSize(string routeString, int width, int height)
    {
        _log.Debug($"OpenWithSize {routeString}, {width}x{height}");
        new Container(Program.StringToRoute(routeString), useBorder:false, feedbackFormSendTimeoutInSeconds:5) {Size = new Size(width, height)}.Show();
    }
    
    public void OpenWithSizeAndBorder(string routeString, int width, int height)
    {
        _log.Debug($"OpenWithSizeAndBorder {routeString}, {width}x{height}");
        new Container(Program.StringToRoute(routeString), width, height, useBorder:true, feedbackFormSendTimeoutInSeconds:5).Show();
    }

    public void TopMost(bool topMost)
    {
        Container.TopMost = topMost;
    }

    public void SetSize(int width, int height)
    {
        if (Container != null)
        {
            var dpiScaling = Container.CreateGraphics().DpiX / 96f; // 96 is the default DPI
            var scaledWidth = (int)(width * dpiScaling);
            var scaledHeight = (int)(height * dpiScaling);
            Container.Size = new Size(scaledWidth, scaledHeight);
        }
    }

    public void Close()
    {
        Container.Close();
    }
}

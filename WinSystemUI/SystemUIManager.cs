/*
 * Exposes to COM a single shared manager that shows or hides one lazily created launcher window
 * and remembers the last requested visibility.
 */
using NativeServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace WinSystemUI;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class SystemUIManager : ISystemUIManager
{
    private static SystemUIManager? _instance;
    private static Container? _launcherContainer;
    bool _isLauncherVisible;

    private SystemUIManager()
    {
    }

    public static SystemUIManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // The instance is created on first access and reused afterwards.
                _instance ??= new SystemUIManager();
            }
            return _instance;
        }
    }

    public static Container LauncherContainer
    {
        get
        {
            if (_launcherContainer == null)
            {
                // Built once and hidden straight away, so it stays hidden until
                // ToggleLaucher(true) is called.
                _launcherContainer = new Container(Program.RouteEnum.Launcher, 800, 600)
                {
                    Size = new Size(1000, 1000)
                };
                _launcherContainer.Hide();
            }

            return _launcherContainer;
        }
    }

    public bool IsLaucherVisible()
    {
        return _isLauncherVisible;
    }

    public void ToggleLaucher(bool isVisible)
    {
        // The flag reflects only the last call here, not the window's actual visibility.
        _isLauncherVisible = isVisible;
        if(_isLauncherVisible)
            LauncherContainer.Show();
        else 
            LauncherContainer.Hide();
    }
}

static class SystemUIFeatureFlags
{
    /// <summary>
    /// It has no initializer, so it holds false.
    /// </summary>
    public static readonly bool RetrieveLauncherShortcuts;
}

/*
 * Builds a fixed-size dialog with a message label and one button. The button looks for an
 * executable matching a wildcard pattern three folders above the working directory, starts the
 * first match, logs any failure, and then closes the dialog.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using System.Text.Json;

namespace WinSystemUI;

[SupportedOSPlatform("windows")]
public class DialogRestart : Form
{
    private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

    public DialogRestart(string title, string message)
    {
        var margin = 20;
        var buttonWidth = 120;

        Text = title;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Width = 400;
        Height = 200;

        // Set the position and size of the label
        var label = new Label
        {
            Text = message,
            Top = 20,
            Left = margin,
            Width = Width - 2 * margin,
            Height = 100
        };

        // The button is centred against the outer form width: (400 - 120) / 2 = 140.
        var button = new Button
        {
            Text = @"Restart Spacetop",
            Left = (Width - buttonWidth) / 2,
            Width = buttonWidth,
            Top = 120
        };
        button.Click += (sender, e) =>
        {
            // The relative pattern resolves against the current working directory.
            // GetDirectoryName yields the folder part and GetFileName yields the wildcard search
            // pattern.
            var pathPattern = $@"..\..\..\Spacetop*.exe";
            try
            {
                var files = Directory.GetFiles(Path.GetDirectoryName(pathPattern), Path.GetFileName(pathPattern));
                if (files.Length > 0)
                {
                    // If several files match, only the first one returned is started.
                    Process.Start(files[0]);
                }
                else
                {
                    _log.Error("Failed to restart Spacetop: no " + pathPattern);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to restart Spacetop", ex);
            }
            // The dialog closes whether or not a process was started.
            Close();
        };
        // Add the components to the form
        Controls.Add(label);
        Controls.Add(button);
    }
}

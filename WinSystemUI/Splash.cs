/*
 * Shows a full-screen, borderless, always-on-top splash window with the given message under an
 * animated spinner. The constructor runs the designer setup first, then overrides the window
 * settings, then builds the SpinnerWithMessage control. Every resize re-centers that control
 * through CenterSpinner.
 */
using System;
using System.Windows.Forms;

namespace WinSystemUI;

public partial class Splash : Form
{
    public Splash(string message)
    {
        // Initialize the UI components
        InitializeComponent();

        // Set the form properties
        Location = new System.Drawing.Point(0, 0);
        WindowState = FormWindowState.Maximized;       
        FormBorderStyle = FormBorderStyle.None;             
        TopMost = true;                                     
        ShowInTaskbar = false;

        this.Text = "splash";
        this.DoubleBuffered = true;

        // Customize UI
        InitializeUI(message);
    }

    private SpinnerWithMessage spinnerWithMessage;
    
    private void InitializeUI(string message)
    {
        // Create the SpinnerWithMessage
        spinnerWithMessage = new SpinnerWithMessage
        {
            Location = new System.Drawing.Point((Width - 400) / 2, (Height-200) / 2) // Center the spinner
        };
        spinnerWithMessage.SetMessage(message);

        // Add the spinner to the form
        Controls.Add(spinnerWithMessage);

        // Center the spinner
        CenterSpinner();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        CenterSpinner();
    }

    /// <summary>
    /// Resize events can arrive before InitializeUI has created the spinner, so the null check
    /// skips centering until the control exists.
    /// </summary>
    private void CenterSpinner()
    {
        if (spinnerWithMessage != null)
        {
            // The +200 moves the control 100 pixels below true center; for example, a 1920-wide
            // client and the control's 1024 width give x = 448.
            spinnerWithMessage.Location = new System.Drawing.Point(
                (ClientSize.Width - spinnerWithMessage.Width)/2,
                (ClientSize.Height - spinnerWithMessage.Height + 200)/2 );
        }
    }

}

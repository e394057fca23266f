/*
 * Shows a borderless, maximized, topmost window over the designer's background image, with a
 * SpinnerWithMessage carrying the given text that is re-centred on every resize.
 */
namespace WinSystemUI;

public partial class FirmwareUpdateScreen : Form
{
    private SpinnerWithMessage spinnerWithMessage;

    public FirmwareUpdateScreen(string message)
    {
        InitializeComponent();
        Location = new Point(0, 0);
        WindowState = FormWindowState.Maximized;
        FormBorderStyle = FormBorderStyle.None;
        TopMost = true;
        ShowInTaskbar = false;
        Text = "glassesUpdate";
        DoubleBuffered = true;

        InitializeUI(message);
    }

    private void InitializeUI(string message)
    {
        spinnerWithMessage = new SpinnerWithMessage();
        spinnerWithMessage.SetMessage(message);
        Controls.Add(spinnerWithMessage);

        // Center the spinner within the parent form
        CenterSpinner();
    }

    /// <summary>
    /// Resize can fire from InitializeComponent before the spinner exists, which the null check in
    /// CenterSpinner covers.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        // Re-center the spinner when the form is resized
        CenterSpinner();
    }

    private void CenterSpinner()
    {
        if (spinnerWithMessage != null)
        {
            // The +200 pushes the spinner 100 px below true centre. For example, with a client
            // area of 800x450 and a spinner of 200x100, x = 300 and y = (450 - 100 + 200) / 2 =
            // 275.
            spinnerWithMessage.Location = new Point((ClientSize.Width - spinnerWithMessage.Width) / 2, ((ClientSize.Height - spinnerWithMessage.Height + 200) / 2));
        }
    }
}

namespace WinSystemUI;

partial class FirmwareUpdateScreen
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateScreen));
        SuspendLayout();
        // 
        // FirmwareUpdateScreen
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Black;
        BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(800, 450);
        DoubleBuffered = true;
        Name = "FirmwareUpdateScreen";
        Text = "FirmwareUpdateScreen";
        ResumeLayout(false);
    }
}

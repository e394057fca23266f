using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinSystemUI
{
    /// <summary>
    /// Loading indicator with a rotating white arc and an auto-sized message centred below it.
    /// </summary>
    public class SpinnerWithMessage : UserControl
    {
        private Timer spinnerTimer;
        /// <summary>
        /// Arc start angle in degrees; the modulo in the tick handler keeps it within 0..350.
        /// </summary>
        private int spinnerAngle = 0;
        private PictureBox spinnerPictureBox;
        private Label messageLabel;

        public SpinnerWithMessage()
        {
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            // Create the spinner PictureBox
            spinnerPictureBox = new PictureBox
            {
                Size = new Size(64, 64),
                BackColor = Color.Transparent,
                Image = CreateSpinnerImage(48, 48)
            };

            // Create the message Label
            messageLabel = new Label
            {
                ForeColor = Color.White,
                BackColor = Color.Transparent,
                TextAlign = ContentAlignment.MiddleCenter,
                AutoSize = true,
                Font = new Font("Arial", 16, FontStyle.Bold),
                Text = string.Empty // Default message
            };

            // Add controls
            this.Controls.Add(spinnerPictureBox);
            // Both children must exist before the Resize handler is attached, because
            // CenterControls reads their sizes.
            this.Controls.Add(messageLabel);

            // Initialize timer and start spinning
            spinnerTimer = new Timer { Interval = 50 };
            // At 50 ms per tick and 10 degrees per step, one full turn takes 36 ticks, about 1.8
            // seconds.
            spinnerTimer.Tick += SpinnerTimer_Tick;
            spinnerTimer.Start();
            // The timer stops with the control.
            this.Disposed += (sender, e) => spinnerTimer.Dispose();

            // Handle control resizing to center the spinner and message
            this.Resize += OnResize;
            // Set after the handler is attached so this width change triggers the first layout.
            this.Width = 1024;
        }

        private void SpinnerTimer_Tick(object? sender, EventArgs e)
        {
            // Update the angle and redraw
            spinnerAngle = (spinnerAngle + 10) % 360;
            // A fresh bitmap is drawn at the new angle each tick instead of rotating the old
            // image, which is then released.
            var previousImage = spinnerPictureBox.Image;
            spinnerPictureBox.Image = CreateSpinnerImage(48, 48); // Dynamically create updated spinner
            previousImage?.Dispose();
            spinnerPictureBox.Refresh();
        }

        private Image CreateSpinnerImage(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);

                int centerX = width / 2;
                int centerY = height / 2;
                // For 48x48 the radius is 24 - 6 = 18, so the 6-pixel stroke reaches 21 and its
                // rounded caps stay inside the 24-pixel half-width.
                int radius = Math.Min(width, height) / 2 - 6; // Slight padding

                using (Pen pen = new Pen(Color.White, 6))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;

                    Rectangle rect = new Rectangle(centerX - radius, centerY - radius, radius * 2, radius * 2);
                    // The 90-degree gap is what makes the rotation visible.
                    g.DrawArc(pen, rect, spinnerAngle, 270); // Draw 270-degree arc
                }
            }

            return bitmap;
        }

        private void OnResize(object? sender, EventArgs e)
        {
            CenterControls();
        }

        /// <summary>
        /// The vertical offset centres spinner, gap and label as one block rather than the spinner
        /// alone.
        /// </summary>
        private void CenterControls()
        {
            // Center the spinner
            spinnerPictureBox.Location = new Point(
                (this.Width - spinnerPictureBox.Width) / 2,
                (this.Height - spinnerPictureBox.Height - messageLabel.Height - 20) / 2 // Leave space for label
            );

            // Center the label
            messageLabel.Location = new Point(
                (this.Width - messageLabel.Width) / 2,
                spinnerPictureBox.Bottom + 10 // Under the spinner
            );
        }

        public void SetMessage(string message)
        {
            messageLabel.Text = message;
            // The label width follows its text, so the layout must be recomputed after every
            // change.
            messageLabel.AutoSize = true; // Ensure the label resizes properly
            CenterControls(); // Adjust layout
        }
    }

}

/*
 * Shows a fixed-size About dialog with the program's name, a one-line description and a Close
 * button that closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HelioViewer
{
    /// <summary>
    /// Help > About: the program's name, one line on what it is, and a Close button.
    /// </summary>
    public class AboutForm : Form
    {
        private Label aboutLabel;
        private Button closeButton;

        public AboutForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            this.aboutLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aboutLabel
            // 
            this.aboutLabel.Location = new System.Drawing.Point(12, 12);
            this.aboutLabel.Name = "aboutLabel";
            this.aboutLabel.Size = new System.Drawing.Size(300, 80);
            this.aboutLabel.Text = "HelioViewer\n\nThe Sun's position and orientation, and sunspot measurements, for solar observers.";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(237, 100);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 24);
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // AboutForm
            // 
            this.ClientSize = new System.Drawing.Size(324, 136);
            this.Controls.Add(this.aboutLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AboutForm";
            this.Text = "About HelioViewer";
            this.ResumeLayout(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

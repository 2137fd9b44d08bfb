/*
 * Welcome dialog whose check box mirrors the static Form1.WelcomeChecked flag: the box is read
 * from the flag when built and writes it back on every change. The dialog brings itself to the
 * front once, when the application first goes idle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HelioViewer
{
    /// <summary>
    /// The welcome screen: a few lines on what the program does, and a check box that keeps it
    /// from showing at the next start.
    /// </summary>
    public class IntroForm : Form
    {
        private Label introLabel;
        private CheckBox welcomeCheckBox;
        private Button closeButton;

        public IntroForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            this.introLabel = new System.Windows.Forms.Label();
            this.welcomeCheckBox = new System.Windows.Forms.CheckBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // introLabel
            // 
            this.introLabel.Location = new System.Drawing.Point(12, 12);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(400, 120);
            this.introLabel.Text = "Welcome to HelioViewer.\n\n" +
                "Set the date, the UT time and your position to see the Sun's position and its " +
                "orientation (B0, L0, P, diameter, Carrington rotation) on a drawn disk with a " +
                "heliographic grid, or open a solar image to fit the grid onto it. Click a sunspot " +
                "to measure its position, area and separation, track it with the solar rotation, " +
                "overlay solar region summaries and keep a logfile of your measurements.";
            // 
            // welcomeCheckBox
            // 
            this.welcomeCheckBox.Location = new System.Drawing.Point(12, 140);
            this.welcomeCheckBox.Name = "welcomeCheckBox";
            this.welcomeCheckBox.Size = new System.Drawing.Size(250, 24);
            this.welcomeCheckBox.Text = "Do not show at start-up";
            this.welcomeCheckBox.Checked = Form1.WelcomeChecked;
            this.welcomeCheckBox.CheckedChanged += new System.EventHandler(this.welcomeCheckBox_CheckedChanged);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(337, 140);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 24);
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // IntroForm
            // 
            this.ClientSize = new System.Drawing.Size(424, 176);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.welcomeCheckBox);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "IntroForm";
            this.Text = "Welcome";
            // Shown while the main form loads, so it is brought to the front once the main window
            // that appears after it is up.
            Application.Idle += new System.EventHandler(this.IntroForm_Idle);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Unsubscribes before activating, so Idle, which fires repeatedly, activates the form only
        /// once.
        /// </summary>
        private void IntroForm_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new System.EventHandler(this.IntroForm_Idle);
            Activate();
        }

        private void welcomeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Form1 writes this flag into the settings file when it closes.
            Form1.WelcomeChecked = welcomeCheckBox.Checked;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

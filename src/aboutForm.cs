/*
 * Shows a fixed-size, always-on-top info dialog; the logo and version text are filled in after the
 * designer layout, and the only button closes it.
 */
using System;
using System.Windows.Forms;
using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Info-Dialog mit Programmname, Version und Logo.
    /// </summary>
    public class aboutForm : Form
    {
        #region Konstruktor

        public aboutForm()
        {
            InitializeComponent();
            logo_pictureBox.Image = Resources.SiWaWa_Logo_200x225;
            // The version is appended to the text that ApplyResources put into the label during
            // InitializeComponent, so this line must stay after that call.
            version_label.Text = version_label.Text + " " + Application.ProductVersion;
        }

        #endregion

        #region Designercode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(aboutForm));
            this.logo_pictureBox = new System.Windows.Forms.PictureBox();
            this.name_label = new System.Windows.Forms.Label();
            this.version_label = new System.Windows.Forms.Label();
            this.schliessen_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logo_pictureBox
            // 
            resources.ApplyResources(this.logo_pictureBox, "logo_pictureBox");
            this.logo_pictureBox.Name = "logo_pictureBox";
            this.logo_pictureBox.TabStop = false;
            // 
            // name_label
            // 
            resources.ApplyResources(this.name_label, "name_label");
            this.name_label.Name = "name_label";
            // 
            // version_label
            // 
            resources.ApplyResources(this.version_label, "version_label");
            this.version_label.Name = "version_label";
            // 
            // schliessen_button
            // 
            resources.ApplyResources(this.schliessen_button, "schliessen_button");
            this.schliessen_button.Name = "schliessen_button";
            this.schliessen_button.UseVisualStyleBackColor = true;
            this.schliessen_button.Click += new System.EventHandler(this.schliessen_button_Click);
            // 
            // aboutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schliessen_button);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.name_label);
            this.Controls.Add(this.logo_pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "aboutForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private PictureBox logo_pictureBox;
        private Label name_label;
        private Label version_label;
        private Button schliessen_button;

        private void schliessen_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Collects a name and a remark and hands them, together with the settings object given to the
 * constructor, to SiwawaFileManager.sendEMailThroughOutlook, then closes. Both fields must contain
 * more than blanks; otherwise a warning is shown and the form stays open. Cancel closes the form
 * without sending anything.
 */
using System;
using System.Windows.Forms;
using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Dialog "Problem melden": Name und Anmerkung werden mit den aktuellen Simulationseinstellungen
    /// als Anhang per E-Mail versendet.
    /// </summary>
    public class sendSimulationSettingsAsEmail : Form
    {
        private SimulationsEinstellungen einstellung;

        #region Konstruktor

        public sendSimulationSettingsAsEmail(SimulationsEinstellungen einstellungInput)
        {
            InitializeComponent();
            einstellung = einstellungInput;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sendSimulationSettingsAsEmail));
            this.name_label = new System.Windows.Forms.Label();
            this.name_textBox = new System.Windows.Forms.TextBox();
            this.anmerkung_label = new System.Windows.Forms.Label();
            this.anmerkung_textBox = new System.Windows.Forms.TextBox();
            this.senden_button = new System.Windows.Forms.Button();
            this.abbrechen_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // name_label
            // 
            resources.ApplyResources(this.name_label, "name_label");
            this.name_label.Name = "name_label";
            // 
            // name_textBox
            // 
            resources.ApplyResources(this.name_textBox, "name_textBox");
            this.name_textBox.Name = "name_textBox";
            // 
            // anmerkung_label
            // 
            resources.ApplyResources(this.anmerkung_label, "anmerkung_label");
            this.anmerkung_label.Name = "anmerkung_label";
            // 
            // anmerkung_textBox
            // 
            resources.ApplyResources(this.anmerkung_textBox, "anmerkung_textBox");
            this.anmerkung_textBox.Multiline = true;
            this.anmerkung_textBox.Name = "anmerkung_textBox";
            // 
            // senden_button
            // 
            resources.ApplyResources(this.senden_button, "senden_button");
            this.senden_button.Name = "senden_button";
            this.senden_button.UseVisualStyleBackColor = true;
            this.senden_button.Click += new System.EventHandler(this.senden_button_Click);
            // 
            // abbrechen_button
            // 
            resources.ApplyResources(this.abbrechen_button, "abbrechen_button");
            this.abbrechen_button.Name = "abbrechen_button";
            this.abbrechen_button.UseVisualStyleBackColor = true;
            this.abbrechen_button.Click += new System.EventHandler(this.abbrechen_button_Click);
            // 
            // sendSimulationSettingsAsEmail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.abbrechen_button);
            this.Controls.Add(this.senden_button);
            this.Controls.Add(this.anmerkung_textBox);
            this.Controls.Add(this.anmerkung_label);
            this.Controls.Add(this.name_textBox);
            this.Controls.Add(this.name_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sendSimulationSettingsAsEmail";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private Label name_label;
        private TextBox name_textBox;
        private Label anmerkung_label;
        private TextBox anmerkung_textBox;
        private Button senden_button;
        private Button abbrechen_button;

        #region
        /// <summary>
        /// Name und Anmerkung müssen ausgefüllt sein, sonst wird nichts versendet.
        /// </summary>
        private void senden_button_Click(object sender, EventArgs e)
        {
            // Trimming is used only for this check. The texts are passed on exactly as typed,
            // including spaces and the line breaks of the multiline remark.
            if (name_textBox.Text.Trim().Length == 0 || anmerkung_textBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(Resources.ExceptionSendAsMailFieldsEmptyMsg, Resources.ExceptionTitleWarning);
                return;
            }
            SiwawaFileManager.sendEMailThroughOutlook(einstellung, name_textBox.Text, anmerkung_textBox.Text);
            // The form closes as soon as the send call returns.
            this.Close();
        }

        private void abbrechen_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

/*
 * Asks for a title, writes it into the settings object given to the constructor, and saves that
 * object through SiwawaFileManager.saveSimulationSettings to a file the user picks. The title is
 * written into the form's settings object before the file dialog opens, so it stays set even if
 * that dialog is cancelled. The form closes after a save or on cancel. An empty title only shows a
 * warning and leaves the form open.
 */
using System;
using System.Windows.Forms;
using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Dialog, in dem die aktuellen Simulationseinstellungen mit einem Titel in eine XML-Datei gespeichert werden.
    /// </summary>
    public class saveSettingsForm : Form
    {
        private SimulationsEinstellungen einstellung;

        #region Konstruktor

        public saveSettingsForm(SimulationsEinstellungen einstellungInput)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveSettingsForm));
            this.titel_label = new System.Windows.Forms.Label();
            this.titel_textBox = new System.Windows.Forms.TextBox();
            this.speichern_button = new System.Windows.Forms.Button();
            this.abbrechen_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titel_label
            // 
            resources.ApplyResources(this.titel_label, "titel_label");
            this.titel_label.Name = "titel_label";
            // 
            // titel_textBox
            // 
            resources.ApplyResources(this.titel_textBox, "titel_textBox");
            this.titel_textBox.Name = "titel_textBox";
            // 
            // speichern_button
            // 
            resources.ApplyResources(this.speichern_button, "speichern_button");
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // abbrechen_button
            // 
            resources.ApplyResources(this.abbrechen_button, "abbrechen_button");
            this.abbrechen_button.Name = "abbrechen_button";
            this.abbrechen_button.UseVisualStyleBackColor = true;
            this.abbrechen_button.Click += new System.EventHandler(this.abbrechen_button_Click);
            // 
            // saveSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.abbrechen_button);
            this.Controls.Add(this.speichern_button);
            this.Controls.Add(this.titel_textBox);
            this.Controls.Add(this.titel_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "saveSettingsForm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private Label titel_label;
        private TextBox titel_textBox;
        private Button speichern_button;
        private Button abbrechen_button;

        #region
        /// <summary>
        /// Ohne Titel wird nicht gespeichert; sonst wird die Datei im Speicherdialog gewählt und die
        /// Einstellung zu den Einträgen der Datei hinzugefügt.
        /// </summary>
        private void speichern_button_Click(object sender, EventArgs e)
        {
            // Because of Trim, a title of only spaces counts as empty, and the trimmed text is
            // what gets stored.
            if (titel_textBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(Resources.EnterTitleMsg, Resources.ExceptionTitleWarning);
                return;
            }
            einstellung.Titel = titel_textBox.Text.Trim();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xml";
            saveFileDialog.Filter = "XML-Files|*.xml";
            // The suggested path comes from Dokument.getFullMyDocsPath applied to the default file
            // name for simulation settings.
            saveFileDialog.FileName = Dokument.getFullMyDocsPath(SiwawaFileManager.defaultFilenameSimulationSettings);
            // Choosing an existing file brings up no overwrite warning; what happens to that
            // file's content is left to saveSimulationSettings.
            saveFileDialog.OverwritePrompt = false;
            // If the dialog is cancelled, nothing is saved and the form stays open, so the user
            // can change the title or press cancel.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName.Length > 0)
            {
                SiwawaFileManager.saveSimulationSettings(einstellung, saveFileDialog.FileName);
                this.Close();
            }
        }

        private void abbrechen_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

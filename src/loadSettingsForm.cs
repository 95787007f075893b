/*
 * Lets the user pick an XML file of saved simulation settings, list its entries, and either load
 * one into the main form or delete it from the file. Choosing a file loads a list through
 * SiwawaFileManager. fillNodes stores that list and builds one top-level tree node per entry, with
 * its property values as children, so a top-level node's Index equals its list index. Selecting a
 * top-level node enables loading and deleting. Deleting removes the entry, writes the list back to
 * the same file and rebuilds the tree from a fresh read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using SiWaWa.Properties;

namespace SiWaWa
{
    public class loadSettingsForm : Form
    {
        #region Klassenvariablen
        /**
         * Klassenvariablen
         */
        #endregion

        List<SimulationsEinstellungen> einstellungen = new List<SimulationsEinstellungen>();

        #region Konstruktor

        public loadSettingsForm(siwawa_form formInput)
        {
            InitializeComponent();
            siwawaMainForm = formInput;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(loadSettingsForm));
            this.showSettings_button = new System.Windows.Forms.Button();
            this.settings_treeView = new System.Windows.Forms.TreeView();
            this.loadSettings_button = new System.Windows.Forms.Button();
            this.deleteSetting_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // showSettings_button
            // 
            resources.ApplyResources(this.showSettings_button, "showSettings_button");
            this.showSettings_button.Name = "showSettings_button";
            this.showSettings_button.UseVisualStyleBackColor = true;
            this.showSettings_button.Click += new System.EventHandler(this.showSettings_button_Click);
            // 
            // settings_treeView
            // 
            resources.ApplyResources(this.settings_treeView, "settings_treeView");
            this.settings_treeView.Name = "settings_treeView";
            this.settings_treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.settings_treeView_BeforeSelect);
            this.settings_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.settings_treeView_AfterSelect);
            // 
            // loadSettings_button
            // 
            resources.ApplyResources(this.loadSettings_button, "loadSettings_button");
            this.loadSettings_button.Name = "loadSettings_button";
            this.loadSettings_button.UseVisualStyleBackColor = true;
            this.loadSettings_button.Click += new System.EventHandler(this.loadSettings_button_Click);
            // 
            // deleteSetting_button
            // 
            resources.ApplyResources(this.deleteSetting_button, "deleteSetting_button");
            this.deleteSetting_button.Name = "deleteSetting_button";
            this.deleteSetting_button.UseVisualStyleBackColor = true;
            this.deleteSetting_button.Click += new System.EventHandler(this.deleteSetting_button_Click);
            // 
            // loadSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deleteSetting_button);
            this.Controls.Add(this.loadSettings_button);
            this.Controls.Add(this.settings_treeView);
            this.Controls.Add(this.showSettings_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "loadSettingsForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private Button showSettings_button;
        private TreeView settings_treeView;
        private Button loadSettings_button;
        private Button deleteSetting_button;
        /// <summary>
        /// Receives the chosen entry when loading.
        /// </summary>
        private siwawa_form siwawaMainForm;
        private OpenFileDialog openFileDialog;

        #region
        /**
         * GUI Methoden
         */
        #endregion

        #region
        private void showSettings_button_Click(object sender, EventArgs e)
        {
            // The dialog is kept in the field only once its file is listed, because deleting
            // rewrites the file whose entries the tree shows.
            OpenFileDialog dateiDialog = new OpenFileDialog();
            dateiDialog.DefaultExt = "xml";
            dateiDialog.Filter = "XML-Files|*.xml";
            // The dialog's result is not checked. On cancel FileName stays empty, File.Exists
            // returns false and nothing changes.
            dateiDialog.ShowDialog();

            if (File.Exists(dateiDialog.FileName))
            {
                List<SimulationsEinstellungen> newEinstellungen = SiwawaFileManager.loadSimulationSettings(dateiDialog.FileName);
                // A null result means the file could not be read as settings. The tree and the
                // remembered file from any earlier pick stay as they were.
                if (newEinstellungen != null)
                {
                    openFileDialog = dateiDialog;
                    fillNodes(newEinstellungen);
                    // A freshly listed file starts with no selection, so both buttons stay off
                    // until AfterSelect turns them on.
                    loadSettings_button.Enabled = false;
                    deleteSetting_button.Enabled = false;
                }
                else
                {
                    MessageBox.Show(Resources.NoSimulationLoadedMsgPart1 + " " + dateiDialog.FileName + " " + Resources.NoSimulationLoadedMsgPart2, Resources.ExceptionTitleWarning);
                }
            }
        }
        #endregion

        #region
        private void fillNodes(List<SimulationsEinstellungen> einstellungenInput)
        {
            // Clearing first makes node positions start at 0, so node index and list index agree.
            settings_treeView.Nodes.Clear();
            einstellungen = einstellungenInput;
            for (int index = 0; index < einstellungen.Count; index++)
            {
                // Titles longer than 30 characters are cut to 30 and get "...", so a 42-character
                // title shows as 33 characters. The date follows in parentheses.
                int max_length = 30;
                string title = einstellungen[index].Titel;
                if (einstellungen[index].Titel.Length > max_length)
                {
                    title = einstellungen[index].Titel.Substring(0, max_length) + "...";
                }

                settings_treeView.Nodes.Add(title + " (" + einstellungen[index].Datum + ")");

                // Each public property of the entry becomes a child line "Name = value", read by
                // reflection, so added properties show up without changes here.
                foreach (PropertyInfo prop in einstellungen[index].GetType().GetProperties())
                {
                    string treeNodeStr = prop.Name + " = " + prop.GetValue(einstellungen[index], null);
                    settings_treeView.Nodes[index].Nodes.Add(treeNodeStr);

                }
            }

            // With an empty file nothing can be selected, so both actions are switched off.
            if (einstellungen.Count <= 0)
            {
                loadSettings_button.Enabled = false;
                deleteSetting_button.Enabled = false;
            }
        }
        #endregion

        #region
        private void loadSettings_button_Click(object sender, EventArgs e)
        {
            // BeforeSelect allows only top-level nodes to be selected, so this index is always a
            // list index. It is read before Close, which under Mono clears the tree's selection.
            SimulationsEinstellungen einstellung = einstellungen[settings_treeView.SelectedNode.Index];
            Close();
            siwawaMainForm.loadSimulationsEinstellungen(einstellung);
        }
        #endregion

        #region
        private void deleteSetting_button_Click(object sender, EventArgs e)
        {
            try
            {
                // Removal hits the in-memory list first. The save then overwrites the file with
                // the shortened list.
                einstellungen.RemoveAt(settings_treeView.SelectedNode.Index);
                SiwawaFileManager.saveSimulationSettings(einstellungen, openFileDialog.FileName);
                // Re-reading the file rebuilds the tree from what was actually written.
                fillNodes(SiwawaFileManager.loadSimulationSettings(openFileDialog.FileName));
                // The rebuilt tree has no selection, so both buttons stay off until one is made.
                loadSettings_button.Enabled = false;
                deleteSetting_button.Enabled = false;
            }
            catch
            {
                // Any exception from removing, saving or reloading lands here with one generic
                // error message.
                MessageBox.Show(Resources.ExceptionDeleteFailedMsg, Resources.ExceptionErrorTitle);
            }
        }
        #endregion

        #region
        private void settings_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both checks keep the actions off when there is no entry to act on.
            if (einstellungen.Count > 0 && settings_treeView.SelectedNode != null)
            {
                loadSettings_button.Enabled = true;
                deleteSetting_button.Enabled = true;
            }
        }
        #endregion

        #region
        private void settings_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Property child nodes have Level 1. Cancelling keeps the previous top-level selection
            // instead of moving to them.
            if (e.Node.Level != 0)
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}

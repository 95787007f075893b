/*
 * Edits two groups of values. The simulation tab edits the SimulationsEinstellungen object passed
 * to the constructor. The program tab edits the user-scoped defaults in
 * Properties.Settings.Default. The constructor fills the simulation tab from that object and the
 * program tab through updateProgramSettigns. Colour picks live only in the buttons' BackColor
 * until Save copies both tabs back and persists the settings. Cancel just closes, so neither group
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SiWaWa.Properties;

namespace SiWaWa
{
    public partial class advancedSettingsForm : Form
    {
        /// <summary>
        /// Kept as a reference, so the save handler writes straight into the caller's object
        /// without returning anything.
        /// </summary>
        private SimulationsEinstellungen simEinstellungen;

        public advancedSettingsForm(SimulationsEinstellungen simEinst)
        {
            InitializeComponent();

            lueckengroesse_NumericUpDown.Value = simEinst.Lueckengroesse;
            // The DRO fields are set to a Maximum of 5, and setting Value outside that range
            // throws; a stored Dro of 6, for example, would fail here.
            dro_NumericUpDown.Value = (decimal) simEinst.Dro;
            simEinstellungen = simEinst;

            updateProgramSettigns();
        }

        /// <summary>
        /// Called again after a reset, so the program tab shows the restored defaults.
        /// </summary>
        private void updateProgramSettigns()
        {
            farbeLebendig_button.BackColor = Properties.Settings.Default.SeriesColorLebendig;
            farbeVerdraengt_Button.BackColor = Properties.Settings.Default.SeriesColorVerdraengt;
            farbeGeerntet_Button.BackColor = Properties.Settings.Default.SeriesColorGeerntet;
            lueckengroessePrg_NumericUpDown.Value = Properties.Settings.Default.Lueckengroesse;
            droPrg_NumericUpDown.Value = (decimal)Properties.Settings.Default.Dro;
            berechneErtragsniveau_checkBox.Checked = Properties.Settings.Default.BerechneErtragsniveau;
        }

        private void cancelAdvancedSettings_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void saveAdvancedSettings_button_Click(object sender, EventArgs e)
        {
            simEinstellungen.Lueckengroesse = (int)lueckengroesse_NumericUpDown.Value;
            simEinstellungen.Dro = Convert.ToDouble(this.dro_NumericUpDown.Value);

            // The button colours are the only record of what the user picked in the colour dialog.
            Properties.Settings.Default.SeriesColorLebendig = this.farbeLebendig_button.BackColor;
            Properties.Settings.Default.SeriesColorVerdraengt = this.farbeVerdraengt_Button.BackColor;
            Properties.Settings.Default.SeriesColorGeerntet = this.farbeGeerntet_Button.BackColor;
            Properties.Settings.Default.Dro = Convert.ToDouble(droPrg_NumericUpDown.Value);
            Properties.Settings.Default.Lueckengroesse = (int)this.lueckengroessePrg_NumericUpDown.Value;
            Properties.Settings.Default.BerechneErtragsniveau = berechneErtragsniveau_checkBox.Checked;

            // Without Save, the new values would last only for the current run.
            Properties.Settings.Default.Save();
            this.Close();
        }

        private void farbeLebendig_button_Click(object sender, EventArgs e)
        {
            // One dialog serves all three buttons; if the user cancels, the button keeps its
            // colour.
            if (series_colorDialog.ShowDialog() == DialogResult.OK)
                farbeLebendig_button.BackColor = series_colorDialog.Color;
        }

        private void farbeVerdraengt_Button_Click(object sender, EventArgs e)
        {
            if (series_colorDialog.ShowDialog() == DialogResult.OK)
                farbeVerdraengt_Button.BackColor = series_colorDialog.Color;
        }

        private void farbeGeerntet_Button_Click(object sender, EventArgs e)
        {
            if (series_colorDialog.ShowDialog() == DialogResult.OK)
                farbeGeerntet_Button.BackColor = series_colorDialog.Color;
        }

        private void zuruecksetzen_button_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.EinstellungenZuecksetzenMsg, Resources.ExceptionTitleWarning, MessageBoxButtons.YesNo) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // Only the stored program settings are reset; the simulation tab and its object
                // keep their values.
                Properties.Settings.Default.Reset();
                updateProgramSettigns();  
            }
        }
       
    }


}

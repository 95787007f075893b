/*
 * Edits the single intervention (type and strength in percent) for one simulation year and hands
 * the result back to the main form. The constructor fills the type combo box and takes the year's
 * stored intervention from the settings if there is one, otherwise the type passed in. It then
 * syncs the track bar and the coloured strength label. The scroll and combo handlers keep that
 * label's text and colour in step with the controls, while save and delete call the main form for
 * currentSimJahr before closing. The static colour helpers map a type and strength to a
 * translucent background colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SiWaWa.Properties;

namespace SiWaWa
{
    #region
    /**
     * Diese Klasse stellt das Formular zum Eintragen von Eingriffen in den Simulationsverlauf dar.
     */
    #endregion
    internal class eingriffeForm : Form
    {
        #region Klassenvariablen
        /**
         * Klassenvariablen
         */
        #endregion

        Eingriff.Eingriffstypen eingriffstyp = Eingriff.Eingriffstypen.KlassischeHochdurchforstung;
        /// <summary>
        /// Starting strength in percent. It matches the designer's track bar default of 20 and is
        /// replaced by the stored strength when the year already has an intervention.
        /// </summary>
        double eingriffsstaerke = 20;
        siwawa_form mainForm;
        /// <summary>
        /// Year this dialog edits. It keys the lookup in the settings and both the save and the
        /// delete call.
        /// </summary>
        int currentSimJahr;

        #region Konstruktor

        /**
         * Konstruktor
         */
        #endregion

        public eingriffeForm(siwawa_form mainForm_input, int jahr, SimulationsEinstellungen einstellungen, Eingriff.Eingriffstypen eingriffstyp_input)
        {
            InitializeComponent();
            mainForm = mainForm_input;
            currentSimJahr = jahr;
            simJahr_label.Text = Resources.EingriffeForYear + ": ";
            simJahr_label.Text += currentSimJahr.ToString();

            // add eingriffstypen to combo box
            typ_comboBox.Items.Add(Resources.KlassischeHochdurchforstung);

            // load eingriff vom Jahr (falls vorhanden)
            if (einstellungen.isEingriff(jahr))
            {
                eingriffsstaerke = einstellungen.getEingriff(currentSimJahr).Eingriffsstaerke;
                eingriffstyp = einstellungen.getEingriff(jahr).Eingriffstyp;
            }
            else
            {
                // Only the type comes from the caller; the strength keeps its default of 20.
                eingriffstyp = eingriffstyp_input;
            }

            // Assigning SelectedIndex raises SelectedIndexChanged, which re-reads eingriffstyp
            // from the chosen item's text and recolours the label. From here on, the type in use
            // is the one the combo box shows.
            typ_comboBox.SelectedIndex = typ_comboBox.FindString(Eingriff.getEingriffstypBezeichnung(eingriffstyp));
            // FindString returns -1 when the type's label is not among the items. Only the classic
            // type is added, so any other type falls back to the first entry.
            if (typ_comboBox.SelectedIndex < 0)
            {
                typ_comboBox.SelectedIndex = 0;
            }

            // The cast drops the fraction, so a stored 20.7 puts the bar at 20.
            staerke_trackBar.Value = (int)eingriffsstaerke;

            // The label shows the stored value rounded to one decimal, so 20.7 gives "20.7%".
            // Later scrolling shows only the bar's whole number.
            staerke_wert_label.Text = Math.Round(eingriffsstaerke, 1) + "%";
            staerke_wert_label.BackColor = getEingriffsColor(eingriffstyp, (int)eingriffsstaerke);
        }

        #region
        /**
         * GUI Methoden
         */
        #endregion

        #region
        private void abbrechen_button_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region
        private void speichern_button_Click(object sender, EventArgs e)
        {
            // The saved strength is the bar's integer position, not the possibly fractional value
            // loaded in the constructor.
            int eingriffsstaerke_input = staerke_trackBar.Value;
            mainForm.aktualisiereEingriffe(currentSimJahr, eingriffstyp, eingriffsstaerke_input, true);

            Close();
        }
        #endregion

        #region
        private void staerke_trackBar_Scroll(object sender, EventArgs e)
        {
            // Refreshes text and colour while dragging, using the type currently held in
            // eingriffstyp.
            staerke_wert_label.Text = staerke_trackBar.Value.ToString() + "%";
            staerke_wert_label.BackColor = getEingriffsColor(eingriffstyp, staerke_trackBar.Value);
        }
        #endregion

        #region
        /**
         * Gibt die Farbe des Hintergrundes eines Eingriffs zurück.
         * @param typ: Typ des Eingriffs
         */
        #endregion
        public static Color getEingriffsColor(Eingriff.Eingriffstypen typ)
        {
            // Full strength gives the most opaque shade, alpha 250.
            return getEingriffsColor(typ, 100);
        }

        #region
        /**
         * Gibt die Farbe des Hintergrundes eines Eingriffs zurück.
         * @param typ: Typ des Eingriffs
         * @param staerke: Eingriffsstaerke
         */
        #endregion
        public static Color getEingriffsColor(Eingriff.Eingriffstypen typ, double staerke)
        {
            // Math.Round rounds halves to even by default, so 20.5 becomes 20 and 21.5 becomes 22.
            // The result is then clamped to 0..100.
            int begrenzteStaerke = (int)Math.Round(staerke);

            if (begrenzteStaerke > 100)
            {
                begrenzteStaerke = 100;
            }
            if (begrenzteStaerke < 0)
            {
                begrenzteStaerke = 0;
            }

            Color farbe = new Color();
            switch (typ)
            {
                case Eingriff.Eingriffstypen.KlassischeHochdurchforstung:
                    // Alpha runs from 50 at strength 0 to 250 at 100. Strength 20 gives 50 + 40 =
                    // 90, so weaker interventions look paler.
                    farbe = Color.FromArgb(50 + (begrenzteStaerke * 2), Color.ForestGreen);
                    break;
                case Eingriff.Eingriffstypen.SituativeHochdurchforstung:
                    farbe = Color.FromArgb(50 + (begrenzteStaerke * 2), Color.Peru);
                    break;
                case Eingriff.Eingriffstypen.ManuellerEingriff:
                    farbe = Color.FromArgb(50 + (begrenzteStaerke * 2), Color.Gold);
                    break;
                default:
                    // Unlisted types get the same gray that getDefaultColor returns for years
                    // without an intervention.
                    farbe = Color.Gray;
                    break;
            }
            return farbe;
        }

        #region
        /**
         * Gibt die Default-Farbe zurück, die Simulationsjahren zugewiesen wird, falls kein Eingriff dort stattfindet.
         */
        #endregion
        public static Color getDefaultColor()
        {
            return Color.Gray;
        }

        #region
        /**
         * Behandelt das Ereignis, wenn ein anderes Element in der ComboBox ausgewählt wird. Der Eingriffstyp wird dann auf das ausgewählte Element gesetzt.
         */
        #endregion
        private void typ_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected item's display text is turned back into the enum value.
                eingriffstyp = Eingriff.getEingriffstypFromBezeichnung(typ_comboBox.SelectedItem.ToString());
            }
            catch (FormatException)
            {
                // On a FormatException the previous eingriffstyp stays in effect and only the
                // message is shown.
                MessageBox.Show(Resources.ExceptionAuswahlEingriffstypMsg, Resources.ExceptionErrorTitle);
            }

            // Recoloured in every case so the label matches the type now held.
            staerke_wert_label.BackColor = getEingriffsColor(eingriffstyp, staerke_trackBar.Value);
        }

        #region
        /**
         * Behandelt das Ereignis, wenn der Button zum Löschen des aktuell angezeigten Eingriffs betätigt wird.
         */
        #endregion
        private void loeschen_button_Click(object sender, EventArgs e)
        {
            // The delete is sent for the year even when no intervention had been stored, and the
            // dialog closes without asking.
            mainForm.loescheEingriff(currentSimJahr);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container if one was created, then the form's own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eingriffeForm));
            this.speichern_button = new System.Windows.Forms.Button();
            this.abbrechen_button = new System.Windows.Forms.Button();
            this.staerke_label = new System.Windows.Forms.Label();
            this.typ_label = new System.Windows.Forms.Label();
            this.staerke_trackBar = new System.Windows.Forms.TrackBar();
            this.typ_comboBox = new System.Windows.Forms.ComboBox();
            this.simJahr_label = new System.Windows.Forms.Label();
            this.staerke_wert_label = new System.Windows.Forms.Label();
            this.loeschen_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.staerke_trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // speichern_button
            // 
            resources.ApplyResources(this.speichern_button, "speichern_button");
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.UseVisualStyleBackColor = false;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // abbrechen_button
            // 
            this.abbrechen_button.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.abbrechen_button, "abbrechen_button");
            this.abbrechen_button.Name = "abbrechen_button";
            this.abbrechen_button.UseVisualStyleBackColor = false;
            this.abbrechen_button.Click += new System.EventHandler(this.abbrechen_button_Click);
            // 
            // staerke_label
            // 
            resources.ApplyResources(this.staerke_label, "staerke_label");
            this.staerke_label.Name = "staerke_label";
            // 
            // typ_label
            // 
            resources.ApplyResources(this.typ_label, "typ_label");
            this.typ_label.Name = "typ_label";
            // 
            // staerke_trackBar
            // 
            resources.ApplyResources(this.staerke_trackBar, "staerke_trackBar");
            this.staerke_trackBar.Maximum = 100;
            this.staerke_trackBar.Name = "staerke_trackBar";
            this.staerke_trackBar.TickFrequency = 10;
            this.staerke_trackBar.Value = 20;
            this.staerke_trackBar.Scroll += new System.EventHandler(this.staerke_trackBar_Scroll);
            // 
            // typ_comboBox
            // 
            this.typ_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.typ_comboBox, "typ_comboBox");
            this.typ_comboBox.Name = "typ_comboBox";
            this.typ_comboBox.SelectedIndexChanged += new System.EventHandler(this.typ_comboBox_SelectedIndexChanged);
            // 
            // simJahr_label
            // 
            resources.ApplyResources(this.simJahr_label, "simJahr_label");
            this.simJahr_label.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.simJahr_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.simJahr_label.MinimumSize = new System.Drawing.Size(200, 20);
            this.simJahr_label.Name = "simJahr_label";
            // 
            // staerke_wert_label
            // 
            resources.ApplyResources(this.staerke_wert_label, "staerke_wert_label");
            this.staerke_wert_label.MinimumSize = new System.Drawing.Size(182, 0);
            this.staerke_wert_label.Name = "staerke_wert_label";
            // 
            // loeschen_button
            // 
            resources.ApplyResources(this.loeschen_button, "loeschen_button");
            this.loeschen_button.Name = "loeschen_button";
            this.loeschen_button.UseVisualStyleBackColor = false;
            this.loeschen_button.Click += new System.EventHandler(this.loeschen_button_Click);
            // 
            // eingriffeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loeschen_button);
            this.Controls.Add(this.staerke_wert_label);
            this.Controls.Add(this.simJahr_label);
            this.Controls.Add(this.typ_comboBox);
            this.Controls.Add(this.staerke_trackBar);
            this.Controls.Add(this.typ_label);
            this.Controls.Add(this.staerke_label);
            this.Controls.Add(this.abbrechen_button);
            this.Controls.Add(this.speichern_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "eingriffeForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.staerke_trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.Button abbrechen_button;
        private System.Windows.Forms.Label staerke_label;
        private System.Windows.Forms.Label typ_label;
        /// <summary>
        /// Ranges from 0 to 100 with a tick every 10, so its Value is a whole percentage.
        /// </summary>
        private System.Windows.Forms.TrackBar staerke_trackBar;
        private System.Windows.Forms.ComboBox typ_comboBox;
        private System.Windows.Forms.Label simJahr_label;
        private System.Windows.Forms.Label staerke_wert_label;
        private System.Windows.Forms.Button loeschen_button;
    }
}

/*
 * Runs a forest stand growth simulation from user inputs and shows the results in three linked
 * charts. Input controls are copied into the shared simulationsEinstellungen object,
 * BestandesGenerator builds a starting stand from it, Simulator produces one Bestand per simulated
 * year in simulation.bestaende, and ChartGenerator plots development series over all years plus
 * state histograms for the single year held in currentSimJahr. The intervention chart keeps one
 * bar per year, from 0 to the simulation length, and mirrors the Eingriffe list in
 * simulationsEinstellungen. Classic thinnings are set by clicking a bar; manual ones are set by
 * clicking BHD bars of the state chart for the selected year. Chart areas must be added before the
 * radio buttons that switch between them are generated, and several handlers check simulation for
 * null and stay inactive until a first run has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Linq;


using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics.CodeAnalysis;

namespace SiWaWa
{
    [SuppressMessage("Microsoft.Design", "")]
    public partial class siwawa_form : Form
    {
        /// <summary>
        /// Result of the last run. It stays null until StartSim_button_Click first succeeds, and
        /// each later run replaces it. simulation.bestaende holds one stand per year, indexed by
        /// simulation year.
        /// </summary>
        private Simulator simulation;

        /// <summary>
        /// Shared settings object. It is filled from the controls by getSimulationsEinstellungen
        /// and holds the Eingriffe list that the intervention chart mirrors.
        /// loadSimulationsEinstellungen replaces it as a whole, and the save, e-mail and
        /// advanced-settings forms receive this same instance.
        /// </summary>
        private SimulationsEinstellungen simulationsEinstellungen;
        /// <summary>
        /// Per-series colour overrides. They are set in farbeAendernToolStripMenuItem_Click and
        /// handed to every new ChartGenerator, so chosen colours carry over into later runs.
        /// </summary>
        private ChartEinstellungen chartEinstellungen;
        /// <summary>
        /// Created anew for each run in StartSim_button_Click, bound to both result charts and the
        /// current stand list; null before the first run.
        /// </summary>
        private ChartGenerator chartGenerator;
     

        /// <summary>
        /// Stand generated from the current inputs by updateBerechneteFelder. It is used to derive
        /// age, hdom, yield level and site index, and it is independent of the simulation run.
        /// </summary>
        private Bestand bestandBenutzereingaben;
        /// <summary>
        /// Year shown in the state charts and targeted by manual interventions. -1 means no year
        /// has been selected yet; StartSim_button_Click resets it to 0 when it lies outside the new
        /// run.
        /// </summary>
        private int currentSimJahr = -1;
        /// <summary>
        /// BHD class width used for the state histograms. The constructor copies 4 into
        /// bhdKlassenGroesse_NUP, and its ValueChanged handler leaves this field alone while
        /// currentSimJahr is still -1.
        /// </summary>
        private int zustandsKlassenGroesse = 4;

        /// <summary>
        /// Chart, area and series taken from the last click on a result chart.
        /// farbeAendernToolStripMenuItem_Click reads them to know which series to recolour.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart currentChartObject;
        private System.Windows.Forms.DataVisualization.Charting.ChartArea currentChartArea;
        private string currentSeriesName;

        /// <summary>
        /// Gold banner that replaces the state chart's radio buttons while manual interventions are
        /// active. Its Visible flag is the mode switch tested in zustand_chart_MouseClick.
        /// </summary>
        Panel eingriffManuellPanel = new Panel();
        Label titleManuellEingriffLabel = new Label();
        Label textManuellEingriffLabel = new Label();
        Label textManuellEingriffLabel2 = new Label();


        /// <summary>
        /// Builds the form in a fixed order: settings, UI culture, controls, inputs, stand types,
        /// intervention chart, then result chart areas and their radio buttons.
        /// </summary>
        public siwawa_form()
        {
            //Load custom Settings
            Properties.Settings.Default.Reload();
            
            //Set current Culture information
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);

            //Window
            InitializeComponent();
            // Ticks the language menu entry that matches the culture just set; unknown languages
            // tick German.
            this.setCurrentLanguageChecked(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            // The window title shows the product version and the native name of the UI culture in
            // use.
            this.Text = "SiWaWa (" + Application.ProductVersion + ") - " + Thread.CurrentThread.CurrentUICulture.NativeName;

            
            //***EINSTELLUNGEN***
            simulationsEinstellungen = new SimulationsEinstellungen();
            // Dro and Lueckengroesse come from the persisted user settings; the other inputs start
            // from the defaults of a new SimulationsEinstellungen.
            simulationsEinstellungen.Dro = Properties.Settings.Default.Dro;
            simulationsEinstellungen.Lueckengroesse = Properties.Settings.Default.Lueckengroesse;

            //Benutzeringaben
            grundflaeche_textBox.Text = simulationsEinstellungen.Grundflaeche.ToString();
            // Assigning Text programmatically does not raise Leave, so the validation handlers in
            // the TextBox Validation region do not run for these start values.
            stammzahl_textBox.Text = simulationsEinstellungen.Stammzahl.ToString();
            ertragsniveau_textBox.Text = simulationsEinstellungen.Ertragsniveau.ToString();
            bisherigeNutzung_textBox.Text = simulationsEinstellungen.BisherigeNutzung.ToString();
            bonitaet_numericUpDown.Value = simulationsEinstellungen.Bonitaet;
            // The designer range of 1 to 120 applies here; a default outside it would make the
            // NumericUpDown throw.
            simDauer_numericUpDown.Value = simulationsEinstellungen.SimulationsDauer;



            //Bestandestypen
            List<Bestand> bestandestypen = Dokument.getBestandestypen();
            
            // The combo entries are added in list order, so a combo index equals the index into
            // Dokument.getBestandestypen(); the lines below and getSimulationsEinstellungen depend
            // on that.
            for (int i = 0; i < bestandestypen.Count; i++)
            {
                bestandstypen_ComboBox.Items.Add(bestandestypen[i].Bezeichnung);

            }

            // FindString returns the first entry that begins with the given text, or -1 when none
            // does.
            bestandstypen_ComboBox.SelectedIndex = bestandstypen_ComboBox.FindString(simulationsEinstellungen.Bestandestyp.Bezeichnung);
            
            // When no entry matches the default stand type, the first entry is selected instead.
            if (bestandstypen_ComboBox.SelectedIndex == -1 && bestandstypen_ComboBox.Items.Count >= 0)
            {
                bestandstypen_ComboBox.SelectedIndex = 0;
            }
            // Stores the Bestand object itself, taken by the selected index, so the settings hold
            // the full stand type and not only its label.
            simulationsEinstellungen.Bestandestyp = Dokument.getBestandestypen()[bestandstypen_ComboBox.SelectedIndex];



            
            // Puts the field's start value of 4 into the control; the change handler ignores it
            // because no year is selected yet.
            bhdKlassenGroesse_NUP.Value = zustandsKlassenGroesse;


            //***GRAFIKEN***
            //Eingriffe
            setChartStylesEingriffe();
            // Must follow setChartStylesEingriffe, which creates the two series;
            // drawEingriffsChart does nothing while the chart has no series. For a duration of 1,
            // it creates points for years 0 and 1.
            drawEingriffsChart(simulationsEinstellungen.SimulationsDauer);
            // The banner is created once here, hidden, and later only shown or hidden by
            // manuelleEingriffeAktivieren.
            addManuelleEingriffePanel();

            //Entwicklung und Zustand
            


            entwicklungsChart_panel.Enabled = false;
            // Both result panels stay disabled until data exists: StartSim_button_Click enables
            // the development panel and the first updateZustandsGrafiken call enables the state
            // panel. This also keeps the development chart from taking keyboard focus before a
            // run.
            zustandsChart_panel.Enabled = false;
            

            //***ADD CHART AREAS BEFORE SIMULATION IS STARTED FOR AXIS RESCALING PURPOSES
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaGrundflaeche, Properties.Resources.ChartEntwicklungXAchse, "[m2]",true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaStammzahl, Properties.Resources.ChartEntwicklungXAchse, Properties.Resources.AnzahlStaemme, true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaDgDdom, Properties.Resources.ChartEntwicklungXAchse, "[cm] , [m]", true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaVorrat, Properties.Resources.ChartEntwicklungXAchse, "[m3]", true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaZuwachs, Properties.Resources.ChartEntwicklungXAchse, "[m3]", true);
            // These three areas plot against dg or ddom instead of simulation years, which is why
            // chartClickHandler does not treat a click in them as a year selection.
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaGrundflaecheDg, "dg", "[m2]", true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaStammzahlDdom, "ddom", Properties.Resources.AnzahlStaemme, true);
            ChartGenerator.addChartArea(entwicklung_chart, ChartGenerator.ChartAreaVorratDdom, "ddom", "[m3]", true);
            // State chart areas. The BHD area's name is also the name of its radio button, which
            // eingriffe_chart_MouseClick looks up to switch to it.
            ChartGenerator.addChartArea(zustand_chart, ChartGenerator.ChartAreaBhd, Properties.Resources.BhdKlasse + " [cm]", Properties.Resources.ChartZustandYAchse, false);
            ChartGenerator.addChartArea(zustand_chart, ChartGenerator.ChartAreaHoehe, Properties.Resources.HoehenKlasse + " [m]", Properties.Resources.ChartZustandYAchse, false);
            ChartGenerator.addChartArea(zustand_chart, ChartGenerator.ChartAreaZuwachsProBhd, Properties.Resources.BhdKlasse, "[cm]", false);

            //Generate Chart Radiobuttons
            generateChartRadioButtons(entwicklungsChart_panel, entwicklung_chart);
            // Each call creates one radio button per chart area already added, so all addChartArea
            // calls above must come first. Checking the first button raises CheckedChanged, but
            // the handler does nothing while simulation is null.
            generateChartRadioButtons(zustandsChart_panel, zustand_chart);

            // Created after the charts so that the first run passes an empty set of colour
            // overrides to ChartGenerator.
            chartEinstellungen = new ChartEinstellungen();



        }

             
        #region StartSim_button_Click()
        /// <summary>
        /// Runs one complete simulation and redraws every result chart.
        /// loadSimulationsEinstellungen also calls it, with null arguments, after loading saved
        /// settings.
        /// </summary>
        private void StartSim_button_Click(object sender, EventArgs e)
        {
            try
            {
                // Conversion errors are reported inside getSimulationsEinstellungen; the run then
                // does not start with a mix of new and old values.
                if (!this.getSimulationsEinstellungen())
                {
                    return;
                }
                

                // Builds the starting stand for year 0 from the settings just read from the
                // controls.
                Bestand b = BestandesGenerator.generiereBestand(simulationsEinstellungen.Bestandestyp,
                                                                simulationsEinstellungen.Stammzahl,
                                                                simulationsEinstellungen.Grundflaeche,
                                                                simulationsEinstellungen.Ertragsniveau,
                                                                simulationsEinstellungen.Bonitaet,
                                                                simulationsEinstellungen.Dro);

                
                progressBar.ForeColor = Color.Green;
                // Replaces the previous run. The charts below read simulation.bestaende
                // immediately after construction.
                simulation = new Simulator(b, simulationsEinstellungen, this.progressBar);
                

                // A new generator per run, bound to the new stand list and to chartEinstellungen
                // so earlier colour choices apply again.
                chartGenerator = new ChartGenerator(this.entwicklung_chart, this.zustand_chart, simulation.bestaende, chartEinstellungen);

                // Series names are a short prefix plus a localized state name, such as "N-" with
                // the living state. The legend shows these names, and the colour menu uses them as
                // keys into the chart's series.
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahl, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.lebendig), "N-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahl, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.verdraengt), "N-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahl, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.geerntet), "N-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaeche, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.lebendig), "G-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaeche, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.verdraengt), "G-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaeche, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.geerntet), "G-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaeche, ChartGenerator.getGmax(simulation.bestaende), "Gmax", Properties.Settings.Default.SeriesColorGmax);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaeche, ChartGenerator.getGh(simulation.bestaende), "GA", Properties.Settings.Default.SeriesColorGa);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaDgDdom, ChartGenerator.getDdom(simulation.bestaende), "ddom", Properties.Settings.Default.SeriesColorDdom);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaDgDdom, ChartGenerator.getDg(simulation.bestaende), "dg", Properties.Settings.Default.SeriesColorDg);
                // Harvested dg is drawn as single points rather than a line.
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaDgDdom, ChartGenerator.getDgGeerntet(simulation.bestaende), "dg-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet, SeriesChartType.Point);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaDgDdom, ChartGenerator.getHdom(simulation.bestaende), "hdom [m]", Properties.Settings.Default.SeriesColorHdom);
                // Total production and the average increment both add BisherigeNutzung, the use
                // before the simulation start, to the values computed from the stands.
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorrat, ChartGenerator.getGesamtproduktion(simulation.bestaende, simulationsEinstellungen.BisherigeNutzung), Properties.Resources.Gesamtproduktion, Properties.Settings.Default.SeriesColorGesamtproduktion);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorrat, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.lebendig), "V-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorrat, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.verdraengt), "V-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorrat, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.geerntet), "V-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaZuwachs, ChartGenerator.getZuwachs(simulation.bestaende), Properties.Resources.VolumenZuwachs, Properties.Settings.Default.SeriesColorZuwachs);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaZuwachs, ChartGenerator.getZuwachsDurchschnitt(simulation.bestaende,simulationsEinstellungen.BisherigeNutzung), Properties.Resources.ZuwachsDurchschnitt, Properties.Settings.Default.SeriesColorZuwachsDurchschnitt);

                //Diameter related Charts
                List<double> dgList = ChartGenerator.getDg(simulation.bestaende).Select(tmp => tmp.Y).ToList(); //used for X-Axis
                // X values come from dgList and Y values from a second list built from the same
                // stands, so both are paired year by year through their index.
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaecheDg, dgList, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.lebendig).Select(tmp => tmp.Y).ToList(), "G-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaecheDg, dgList, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.verdraengt).Select(tmp => tmp.Y).ToList(), "G-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaecheDg, dgList, ChartGenerator.getGrundflaeche(simulation.bestaende, Baum.Baumzustand.geerntet).Select(tmp => tmp.Y).ToList(), "G-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaecheDg, dgList, ChartGenerator.getGmax(this.simulation.bestaende).Select(tmp => tmp.Y).ToList(), "Gmax", Properties.Settings.Default.SeriesColorGmax);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaGrundflaecheDg, dgList, ChartGenerator.getGh(this.simulation.bestaende).Select(tmp => tmp.Y).ToList(), "GA", Properties.Settings.Default.SeriesColorGa);

                //ddom related Charts
                List<double> ddomList = ChartGenerator.getDdom(simulation.bestaende).Select(tmp => tmp.Y).ToList(); //used for X-Axis
                // Same pairing as above, with ddom of each year as the X value.
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahlDdom, ddomList, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.lebendig).Select(tmp => tmp.Y).ToList(), "N-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahlDdom, ddomList, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.verdraengt).Select(tmp => tmp.Y).ToList(), "N-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaStammzahlDdom, ddomList, ChartGenerator.getStammzahl(simulation.bestaende, Baum.Baumzustand.geerntet).Select(tmp => tmp.Y).ToList(), "N-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorratDdom, ddomList, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.lebendig).Select(tmp => tmp.Y).ToList(), "V-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorratDdom, ddomList, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.verdraengt).Select(tmp => tmp.Y).ToList(), "V-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawEntwicklungsGrafik(ChartGenerator.ChartAreaVorratDdom, ddomList, ChartGenerator.getVorrat(simulation.bestaende, Baum.Baumzustand.geerntet).Select(tmp => tmp.Y).ToList(), "V-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);
                    
                

                // Called for its side effect: it leaves exactly one area visible, the first
                // visible one, or area 0 when none is visible.
                getAktiveChartArea(this.entwicklung_chart);
                // Redraws the one area left visible so that its axes fit the new data.
                this.chartGenerator.loadChartArea(entwicklung_chart, getAktiveChartArea(this.entwicklung_chart).Name);

                chartGenerator.setEntwicklungsTitel(entwicklung_chart, simulationsEinstellungen.Bestandestyp.Bezeichnung, simulationsEinstellungen.SimulationsDauer);
                

                // Keeps the selected year across reruns while it still exists. For example, year
                // 30 selected and a rerun with duration 20 resets it to 0.
                if (currentSimJahr < 0 || currentSimJahr > simulation.Simulationsdauer)
                {
                    currentSimJahr = 0;
                    
                }
                

                // Moves the year marker and draws the state charts for the selected year; the
                // first run thereby enables the state panel.
                this.updateCurrentSimJahr(currentSimJahr);
                this.entwicklungsChart_panel.Enabled = true;

                getAktiveChartArea(this.entwicklung_chart);

                // Leaves manual intervention mode, because the stands it acted on belong to the
                // replaced run.
                manuelleEingriffeAktivieren(false);
            }
            catch (ArgumentException aex)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so range errors from
                // the generator or simulator land here as well. Other exception types are not
                // caught in this method.
                MessageBox.Show(aex.Message,Properties.Resources.ExceptionErrorTitle,MessageBoxButtons.OK,MessageBoxIcon.Warning);
              
            }
            catch (InvalidOperationException ioex)
            {
                MessageBox.Show(ioex.Message, Properties.Resources.ExceptionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
           
            }

            

        }
        #endregion

        
        #region SimEinstellungen
        /// <summary>
        /// Copies the control values into simulationsEinstellungen in the order shown. If one
        /// conversion fails, a message is shown and the method returns false: fields assigned
        /// before it keep their new values and later fields keep their old ones.
        /// </summary>
        private bool getSimulationsEinstellungen()
        {
            try
            {
                // Convert.ToUInt16 on a decimal rounds to the nearest integer; the control itself
                // limits the value to 10 to 35.
                simulationsEinstellungen.Bonitaet           = Convert.ToUInt16( bonitaet_numericUpDown.Value);
                simulationsEinstellungen.Ertragsniveau      = Convert.ToDouble( this.ertragsniveau_textBox.Text);
                simulationsEinstellungen.BisherigeNutzung   = Convert.ToDouble( this.bisherigeNutzung_textBox.Text);
                // Values above 65535 or below 0, such as "70000" or "-5", raise OverflowException;
                // "12.5" raises FormatException.
                simulationsEinstellungen.Stammzahl          = Convert.ToUInt16( this.stammzahl_textBox.Text);
                simulationsEinstellungen.Grundflaeche       = Convert.ToDouble( this.grundflaeche_textBox.Text);
                simulationsEinstellungen.SimulationsDauer   = Convert.ToInt32(simDauer_numericUpDown.Value);
                // Records the time of reading as a string; loadSimulationsEinstellungen reaches
                // this line through StartSim_button_Click, so a loaded date is replaced.
                simulationsEinstellungen.Datum = DateTime.Now.ToString();

                // With nothing selected, SelectedIndex is -1 and the list indexer throws
                // ArgumentOutOfRangeException, handled by the last catch.
                simulationsEinstellungen.Bestandestyp       = Dokument.getBestandestypen()[bestandstypen_ComboBox.SelectedIndex];
                return true;


                

            }
            catch (OverflowException ovEx)
            {
                // Shows the framework's overflow message itself, while a format error shows the
                // localized text below.
                MessageBox.Show(ovEx.Message, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (FormatException)
            {
                MessageBox.Show(Properties.Resources.ExceptionConvertMsg, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (ArgumentOutOfRangeException argEx)
            {
                MessageBox.Show(argEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Shows a saved settings object in the controls, rebuilds the intervention bars, makes the
        /// object current and starts a run with it.
        /// </summary>
        public void loadSimulationsEinstellungen(SimulationsEinstellungen einstellungen)
        {
            // Control handlers raised by these assignments still work on the old settings object,
            // because the replacement happens only after the loop below.
            this.stammzahl_textBox.Text = einstellungen.Stammzahl.ToString();
            this.grundflaeche_textBox.Text = einstellungen.Grundflaeche.ToString();
            this.bonitaet_numericUpDown.Value = einstellungen.Bonitaet;
            this.ertragsniveau_textBox.Text = einstellungen.Ertragsniveau.ToString();
            this.bisherigeNutzung_textBox.Text = einstellungen.BisherigeNutzung.ToString();
            // Raises simDauer_numericUpDown_ValueChanged, which resizes the intervention chart to
            // the loaded duration. This must happen before the loop, since aktualisiereEingriffe
            // indexes chart points by year.
            this.simDauer_numericUpDown.Value = einstellungen.SimulationsDauer;
            this.bestandstypen_ComboBox.SelectedIndex = bestandstypen_ComboBox.FindString(einstellungen.Bestandestyp.Bezeichnung);
            // As in the constructor: when the stored stand type label matches no entry, the first
            // entry is used.
            if (this.bestandstypen_ComboBox.SelectedIndex == -1 && bestandstypen_ComboBox.Items.Count >= 0)
            {
                bestandstypen_ComboBox.SelectedIndex = 0;

            }

            // Clears the old bars and the old object's list; it does nothing when that list is
            // already empty.
            loescheAlleEingriffe();

            foreach (Eingriff e in einstellungen.Eingriffe)
            {
                if (e.Eingriffstyp == Eingriff.Eingriffstypen.ManuellerEingriff)
                {
                    // Manual interventions are stored as one entry per BHD class, so the bar shows
                    // the sum for the year. For example, entries of 3.4 and 2.2 give 6. Passing
                    // false updates only the chart, because einstellungen already holds the
                    // entries.
                    this.aktualisiereEingriffe(e.SimJahr, e.Eingriffstyp, (int)Math.Round(einstellungen.getEingriffe(e.SimJahr).Sum(eTmp => eTmp.Eingriffsstaerke)), false);
                }
                else
                {
                    // The cast to int truncates, so a stored strength of 25.7 appears as a 25%
                    // bar.
                    this.aktualisiereEingriffe(e.SimJahr, e.Eingriffstyp, (int)e.Eingriffsstaerke, false);
                }

            }


            // From here on the loaded object is current, so the run started next reads into it and
            // later edits change it.
            this.simulationsEinstellungen = einstellungen;
            StartSim_button_Click(null, null);
           

        }

        /// <summary>
        /// Redraws the BHD, height and increment histograms for currentSimJahr with the current
        /// class width. It does nothing without a run or when the year is not an index into
        /// simulation.bestaende.
        /// </summary>
        private void updateZustandsGrafiken()
        {
            if (simulation != null && simulation.bestaende.Count > currentSimJahr && currentSimJahr >= 0)
            {
                // Each histogram is split by tree state. The series names built here are compared
                // in zustand_chart_MouseClick and must keep the same form.
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaBhd, simulation.bestaende[currentSimJahr].getStammzahl(Baum.Baumzustand.lebendig, zustandsKlassenGroesse), Properties.Resources.Bhd + "-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaBhd, simulation.bestaende[currentSimJahr].getStammzahl(Baum.Baumzustand.verdraengt, zustandsKlassenGroesse), Properties.Resources.Bhd + "-" + Properties.Resources.Verdraengt , Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaBhd, simulation.bestaende[currentSimJahr].getStammzahl(Baum.Baumzustand.geerntet, zustandsKlassenGroesse), Properties.Resources.Bhd + "-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);

                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaHoehe, simulation.bestaende[currentSimJahr].getHoehenKlassen(Baum.Baumzustand.lebendig, zustandsKlassenGroesse), Properties.Resources.Hoehe + "-" + Properties.Resources.Lebendig, Properties.Settings.Default.SeriesColorLebendig);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaHoehe, simulation.bestaende[currentSimJahr].getHoehenKlassen(Baum.Baumzustand.verdraengt, zustandsKlassenGroesse), Properties.Resources.Hoehe + "-" + Properties.Resources.Verdraengt, Properties.Settings.Default.SeriesColorVerdraengt);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaHoehe, simulation.bestaende[currentSimJahr].getHoehenKlassen(Baum.Baumzustand.geerntet, zustandsKlassenGroesse), Properties.Resources.Hoehe + "-" + Properties.Resources.Geerntet, Properties.Settings.Default.SeriesColorGeerntet);

                // Average increment per BHD class as bars, with the minimum and maximum drawn as
                // lines over them.
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaZuwachsProBhd, simulation.bestaende[currentSimJahr].getZuwachsDurchschnittProBhdKlasse(Baum.Baumzustand.lebendig, zustandsKlassenGroesse), Properties.Resources.ZuwachsProBhd, Properties.Settings.Default.SeriesColorZuwachsProBhd);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaZuwachsProBhd, simulation.bestaende[currentSimJahr].getZuwachsMinProBhdKlasse(Baum.Baumzustand.lebendig, zustandsKlassenGroesse), Properties.Resources.ZuwachsProBhdMin, Properties.Settings.Default.SeriesColorZuwachsProBhdMin, SeriesChartType.Line);
                chartGenerator.drawZustandsGrafik(ChartGenerator.ChartAreaZuwachsProBhd, simulation.bestaende[currentSimJahr].getZuwachsMaxProBhdKlasse(Baum.Baumzustand.lebendig, zustandsKlassenGroesse), Properties.Resources.ZuwachsProBhdMax, Properties.Settings.Default.SeriesColorZuwachsProBhdMax, SeriesChartType.Line);
                

                // Reloads only the area that is visible, after getAktiveChartArea has hidden all
                // others.
                this.chartGenerator.loadChartArea(zustand_chart, getAktiveChartArea(zustand_chart).Name);

                // Sets tick spacing to the class width; with width 4, labels fall every 4 units.
                foreach (ChartArea ca in zustand_chart.ChartAreas)
                {
                    ca.AxisX.Interval = zustandsKlassenGroesse;
                }

                // The title shows the selected year and the stand age stored in that year's stand.
                this.chartGenerator.setZustandsTitel(this.zustand_chart, this.currentSimJahr, simulation.bestaende[this.currentSimJahr].AlterSim);


               //EINMALIG einstellungen
                if (this.zustandsChart_panel.Enabled == false)
                {
                    // On the first draw after a run, the state panel, its class width control and
                    // the BHD area are enabled.
                    this.zustandsChart_panel.Enabled = true;
                    this.bhdKlassenGroesse_NUP.Enabled = true;
                    zustand_chart.ChartAreas[ChartGenerator.ChartAreaBhd].Visible = true;

                }
                // Update repaints the invalidated chart at once instead of waiting for the next
                // paint message.
                zustand_chart.Update();
            }
        }

        
        #region Click Events
        /// <summary>
        /// Shared click logic for the development chart. A left click selects the year under the
        /// pointer; a right click on a legend entry opens the colour menu for that series.
        /// </summary>
        private void chartClickHandler(object sender, MouseEventArgs e)
        {
            Chart chartObject = (Chart)sender;
            this.currentChartObject = chartObject; 
          

            // Also normalises visibility so that exactly one area is shown before the click is
            // read.
            ChartArea chartArea = getAktiveChartArea(chartObject);
            this.currentChartArea = chartArea;

            if (e.Button == MouseButtons.Left)
            {
                // Before any run chartGenerator is null, so clicks are ignored. Areas with dg or
                // ddom on the X axis are skipped because their X values are not years.
                if (this.chartGenerator != null &&
                    chartArea.Name != ChartGenerator.ChartAreaGrundflaecheDg &&
                    chartArea.Name != ChartGenerator.ChartAreaStammzahlDdom &&
                    chartArea.Name != ChartGenerator.ChartAreaVorratDdom
                     )
                {
                    // Converts the pixel column to an axis value and rounds it. Math.Round on
                    // decimal rounds halves to even, so 2.5 becomes year 2 and 3.5 becomes year 4.
                    int simJahr = (int)Math.Round((decimal)chartObject.ChartAreas[chartArea.Name].AxisX.PixelPositionToValue(e.X));
                    // Years 0 to Simulationsdauer inclusive are accepted; clicks left or right of
                    // the data are ignored.
                    if (simJahr >= 0 && simJahr <= this.simulation.Simulationsdauer)
                    {


                        this.updateCurrentSimJahr(simJahr);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                HitTestResult result = chartObject.HitTest(e.X, e.Y);
                if (result.ChartElementType == ChartElementType.LegendItem)
                {
                    // The legend item name is kept as the key for looking up the series in
                    // farbeAendernToolStripMenuItem_Click.
                    currentSeriesName = ((LegendItem)result.Object).Name;
                    changeColor_contextMenu.Show(System.Windows.Forms.Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Moves the vertical marker for the selected year over the development chart. The marker
        /// is the chart's first annotation, created on first use and only moved afterwards.
        /// </summary>
        private void setAnnotation(int simJahr)
        {
            if (this.entwicklung_chart.Annotations.Count == 0)
            {
                ChartGenerator.addAnnotion(this.entwicklung_chart);
            }

            if (!this.entwicklung_chart.Annotations[0].Visible)
            {
                this.entwicklung_chart.Annotations[0].Visible = true;
            }
            // The position is computed from the visible area's inner plot rectangle and not from
            // axis values, so it follows whichever area is shown.
            this.entwicklung_chart.Annotations[0].X = xPosFromSimJahr(simJahr);
        }

        /// <summary>
        /// Selecting the chart gives it focus; ProcessDialogKey handles arrow keys only while this
        /// chart is focused.
        /// </summary>
        private void entwicklung_chart_MouseClick(object sender, MouseEventArgs e)
        {
            //Required for KeyDown Event
            entwicklung_chart.Select();

            chartClickHandler(sender, e);
        }

        /// <summary>
        /// Maps a year onto the plot width as a share of the last year index. With 51 stands (years
        /// 0 to 50), year 25 gives 0.5; an inner plot starting at 10 with width 80 then yields 10 +
        /// 80 × 0.5 = 50.
        /// </summary>
        private double xPosFromSimJahr(int simJahr)
        {
            double xPos = 0;
            // Without chart areas the position stays 0.
            if (entwicklung_chart.ChartAreas.Count > 0)
            {
                ChartArea cha = entwicklung_chart.ChartAreas[getAktiveChartArea(entwicklung_chart).Name];
                double anteil = (double)simJahr / (simulation.bestaende.Count - 1);
                xPos = (cha.InnerPlotPosition.Width * anteil) + cha.InnerPlotPosition.X;

            }
            return xPos;
        }

        
        /// <summary>
        /// Central path for changing the selected year. A real change leaves manual mode; the
        /// marker and state charts are redrawn even when the year stays the same.
        /// </summary>
        private void updateCurrentSimJahr(int newSimJahr)
        {
           
            if (newSimJahr != currentSimJahr)
            {
                this.currentSimJahr = newSimJahr;
                this.manuelleEingriffeAktivieren(false);
            }
            
            this.setAnnotation(this.currentSimJahr);
            this.updateZustandsGrafiken();
            

        }
        #endregion



        #region ProcessDialogKey
        /// <summary>
        /// While the development chart has focus, Left and Right step the selected year by one.
        /// Returning false for these keys and for Up and Down keeps the base class from using them
        /// to move focus away from the chart.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            

            // That chart can be focused only once its panel is enabled in StartSim_button_Click,
            // after simulation has been set.
            if (entwicklung_chart.Focused)
            {
                int neuesSimJahr = currentSimJahr;
                
                if (keyData == Keys.Left || keyData == Keys.Right)
                {
                    if (keyData == Keys.Left)
                    {
                        neuesSimJahr--;
                        
                    }

                    if (keyData == Keys.Right)
                    {
                        neuesSimJahr++;
                        
                    }

                    // Steps beyond the ends are dropped: Left in year 0 gives -1 and is ignored.
                    if (neuesSimJahr >= 0 && neuesSimJahr <= simulation.Simulationsdauer)
                    {
                        this.updateCurrentSimJahr(neuesSimJahr);
                    }
                        return false;
                    
                    
                }

                if (keyData == Keys.Up || keyData == Keys.Down)
                {
                    return false;
                }
            }

            // Every other key is first raised as the form's KeyDown event and then passed to
            // normal dialog key handling.
            OnKeyDown(new KeyEventArgs(keyData));
            return base.ProcessDialogKey(keyData);
        }
        #endregion



        #region Eingriffe
        /// <summary>
        /// Sets or opens interventions from the intervention chart. A left click sets a classic
        /// thinning, or enters manual mode for that year; a right click opens the delete menu.
        /// </summary>
        private void eingriffe_chart_MouseClick(object sender, MouseEventArgs e)
        {
            // A drag on the X cursor leaves a selection range; clicks that end such a drag are
            // ignored and only plain clicks are handled.
            if ( eingriffe_chart.ChartAreas[0].CursorX.SelectionEnd - eingriffe_chart.ChartAreas[0].CursorX.SelectionStart > 0)
            {

            }
            else
            {
                // Any exception while handling the click is caught and discarded below, so the
                // click has no further effect.
                try
                {
                    Chart chartObject = (Chart)sender;
                    HitTestResult result = chartObject.HitTest(e.X, e.Y);
                    // Pointer height converted to the Y axis, which runs to 100, so the height
                    // reads as a percentage.
                    int prozent     = (int)Math.Round((decimal)chartObject.ChartAreas[0].AxisY.PixelPositionToValue(e.Y));
                    int simJahr     = (int)Math.Round((decimal)chartObject.ChartAreas[0].AxisX.PixelPositionToValue(e.X));


                    


                    if (e.Button == MouseButtons.Left)
                    {
                        // Accepts 1 to 100 percent and years 1 to the chosen duration; year 0 is
                        // the black start bar. The hit must not be the bare plotting area. For
                        // example, a click at 35 over year 10 sets a 35% thinning in year 10.
                        if (prozent > 0 && prozent <= 100 && simJahr > 0 && simJahr <= simDauer_numericUpDown.Value && result.ChartElementType != ChartElementType.PlottingArea)
                        {
                            if (klassische_HD_radioButton.Checked)
                            {
                                // Passing true replaces every entry of that year with this single
                                // classic thinning.
                                aktualisiereEingriffe(simJahr, Eingriff.Eingriffstypen.KlassischeHochdurchforstung, prozent, true);
                            }
                            else if (manuell_HD_radioButton.Checked)
                            {
                                //Check if year exists in simulation
                                if (simulation != null)
                                {
                                    // Manual interventions work on the stands of an existing run,
                                    // so the year must exist there. A duration raised after the
                                    // last run shows a warning instead.
                                    if (simJahr < simulation.bestaende.Count)
                                    {
                                        // The first entry of the year decides its type: a year
                                        // without entries or with manual entries can be edited
                                        // manually, while a year holding a classic thinning
                                        // cannot.
                                        bool eingriffManuellAnwendbar = simulationsEinstellungen.getEingriffe(simJahr).Count == 0 || simulationsEinstellungen.getEingriffe(simJahr)[0].Eingriffstyp == Eingriff.Eingriffstypen.ManuellerEingriff;
                                        if (eingriffManuellAnwendbar)
                                        {
                                            // Selects the year, then checks the radio button named
                                            // after the BHD area so that its histogram is shown,
                                            // and only then shows the manual banner.
                                            updateCurrentSimJahr(simJahr);
                                            ((RadioButton)zustandsChart_panel.Controls[ChartGenerator.ChartAreaBhd]).Checked = true;
                                            manuelleEingriffeAktivieren(true);

                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(Properties.Resources.ExceptionSimulationYearNotExistsMsg, Properties.Resources.ExceptionTitleWarning);
                                    }
                                }
            
                            }
                        }

                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // PointIndex is -1 when no point was hit and 0 for the start year, so both
                        // are excluded. The year is stored in the menu's Tag for
                        // eingriffLöschenToolStripMenuItem_Click.
                        if(result.PointIndex > 0 && simulationsEinstellungen.isEingriff((int)((DataPoint)result.Object).XValue ))
                        {
                            int curSimJahr = (int)((DataPoint)result.Object).XValue;
                            eingriffe_contextMenu.Items[0].Visible = true;
                            eingriffe_contextMenu.Tag = curSimJahr;
                        }
                        else
                        {
                            // Only the single-delete entry is hidden; the delete-all entry stays
                            // available on every right click.
                            eingriffe_contextMenu.Items[0].Visible = false;
                        }
                        eingriffe_contextMenu.Show(System.Windows.Forms.Cursor.Position);

                    }

                   
                }
                catch
                { }
            }
        }

        /// <summary>
        /// A left double click on a year bar opens the detail form for a classic thinning of that
        /// year. Nothing opens in manual mode.
        /// </summary>
        private void eingriffe_chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left &&
                !manuell_HD_radioButton.Checked)
            {
                Chart          chartObject = (Chart)sender;
                HitTestResult  result = chartObject.HitTest(e.X, e.Y);
                // PointIndex equals the year, because drawEingriffsChart adds point i with X value
                // i; 0 (the start year) and -1 (no hit) are excluded.
                if (result.PointIndex > 0)
                {
                    
                    Eingriff.Eingriffstypen eingriffstyp= Eingriff.Eingriffstypen.KlassischeHochdurchforstung;
                    if (klassische_HD_radioButton.Checked)
                    {
                        new eingriffeForm(this,result.PointIndex,simulationsEinstellungen, eingriffstyp).Show();
                    
                    }
                }
            }

        }

        /// <summary>
        /// Shows an intervention in the bar of its year and, when removeWhenExisting is true, also
        /// replaces that year's entries in the settings with one new entry. False is used when the
        /// list already holds the entries, as after manual edits or loading.
        /// </summary>
        public void aktualisiereEingriffe(int simJahr, Eingriff.Eingriffstypen typ, double staerke, bool removeWhenExisting)
        {
            //Add Color to Chart
            eingriffe_chart.Series[0].Points[simJahr].Color = eingriffeForm.getEingriffsColor(typ, 100);

            //Save Eingriffsliste in Settings
            
            eingriffe_chart.Series[0].Points[simJahr].Label = Math.Round(staerke, 1) + "%";
            // The bar height is the strength itself; the label rounds it to one decimal, so 12.34
            // appears as "12.3%".
            eingriffe_chart.Series[0].Points[simJahr].YValues[0] = staerke;

            if (removeWhenExisting)
            {
                simulationsEinstellungen.removeEingriffe(simJahr);

                // Removing first keeps a single entry per year for typed interventions.
                simulationsEinstellungen.Eingriffe.Add(new Eingriff(typ, simJahr, staerke));
            }
            // Writes the out-of-date notice on the progress bar if a run exists.
            this.updateSimStatusChanged();
        }

        /// <summary>
        /// Resets the bar of a year to zero, default colour and empty label, and removes all
        /// entries of that year, manual ones per BHD class included.
        /// </summary>
        public void loescheEingriff(int simJahr)
        {
            //Add Color to Chart
            eingriffe_chart.Series[0].Points[simJahr].Color = eingriffeForm.getDefaultColor();
            eingriffe_chart.Series[0].Points[simJahr].YValues[0] = 0;
            eingriffe_chart.Series[0].Points[simJahr].Label = "";
            this.simulationsEinstellungen.removeEingriffe(simJahr);
            updateSimStatusChanged();

        }
        #endregion

        /// <summary>
        /// Resets every bar from year 1 up and empties the list. Year 0 is skipped because it never
        /// holds an intervention. When the list is already empty, nothing is reset.
        /// </summary>
        private void loescheAlleEingriffe()
        {
            if (eingriffe_chart.Series.Count > 0 && simulationsEinstellungen.Eingriffe.Count > 0)
            {
                for (int i = 1; i < eingriffe_chart.Series[0].Points.Count; i++)
                {
                    eingriffe_chart.Series[0].Points[i].Label = "";
                    eingriffe_chart.Series[0].Points[i].Color = eingriffeForm.getDefaultColor();
                    eingriffe_chart.Series[0].Points[i].YValues[0] = 0;
                }

                this.simulationsEinstellungen.Eingriffe.Clear();
                updateSimStatusChanged();
            }

        }
            






        #region Eingriffes Chart
        /// <summary>
        /// Follows a change of the simulation duration: the chart gets or loses year bars, and
        /// manual mode ends when the selected year no longer fits.
        /// </summary>
        private void simDauer_numericUpDown_ValueChanged(object sender, EventArgs e)
        {

            if(this.currentSimJahr > (int)simDauer_numericUpDown.Value)
            {
                this.manuelleEingriffeAktivieren(false);
            }

            this.drawEingriffsChart((int)simDauer_numericUpDown.Value);
          
            this.updateSimStatusChanged();
        }

        /// <summary>
        /// Once a run exists, any change to interventions or duration writes a red notice onto the
        /// progress bar. The text is drawn directly and not stored, so the next repaint of the bar
        /// removes it.
        /// </summary>
        private void updateSimStatusChanged()
        {
            if (this.simulation != null)
            {
                using (Graphics g = this.progressBar.CreateGraphics())
                using (Font font = new Font("Arial", 8.25f, FontStyle.Bold))
                {
                    // Vertical placement is half the bar height minus 7; for a height of 23 this
                    // is 23 / 2 - 7 = 4 in integer division.
                    g.DrawString(Properties.Resources.SimulationNotUpdated, font, Brushes.Red, new PointF(5, (progressBar.Height / 2) - 7));
                }
            }
            
           
        }

        /// <summary>
        /// Sets up two stacked column series. Series 0 carries the intervention strengths; series 1
        /// gives every year a full-height background column of 100, which
        /// manuelleEingriffeAktivieren outlines to mark the selected year.
        /// </summary>
        private void setChartStylesEingriffe()
        {
            Series seriesEingriffe = new Series("Eingriffe");

            eingriffe_chart.Series.Add(seriesEingriffe);
            eingriffe_chart.Series.Add(new Series("BackgroundSeries"));

            //Spezifische Eigenschaften des Eingriffschart
            eingriffe_chart.Series[0].ChartType = SeriesChartType.StackedColumn;
            eingriffe_chart.Series[1].ChartType = SeriesChartType.StackedColumn;

            //Serien Farben
            eingriffe_chart.Series[0].Color = eingriffeForm.getDefaultColor();
            
            eingriffe_chart.Series[1].Color = eingriffeForm.getDefaultColor();


            //ChartArea
            eingriffe_chart.Padding = new Padding(0, 0, 0, 0);
            //Achsen
            eingriffe_chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            // X grid and interval are fixed so labels stay at every second year instead of
            // automatic spacing.
            eingriffe_chart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            eingriffe_chart.ChartAreas[0].AxisX.Minimum = 0;
            

            //Automatische Beschriftung vermeiden, da später anstatt X-Werte andere Beschriftungen möglich sind
            eingriffe_chart.ChartAreas[0].AxisX.Interval = 2;

            // The Y axis ends at 100 to match the percentage range accepted in
            // eingriffe_chart_MouseClick.
            eingriffe_chart.ChartAreas[0].AxisY.Maximum = 100;
            eingriffe_chart.ChartAreas[0].AxisY.Interval = 20;
            eingriffe_chart.ChartAreas[0].AxisY.LabelStyle.Enabled = false;
            

            //Datenbeschriftung
            eingriffe_chart.Series[0].LabelForeColor = System.Drawing.Color.Black;
            eingriffe_chart.Series[0].LabelBackColor = Color.FromArgb(180, Color.White);
            eingriffe_chart.Series[0].Font = new Font("Arial", 7, FontStyle.Bold);
            eingriffe_klassisch_label.BackColor = eingriffeForm.getEingriffsColor(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 100);
            eingriffe_manuell_label.BackColor = eingriffeForm.getEingriffsColor(Eingriff.Eingriffstypen.ManuellerEingriff, 100);
            // Dragging along X selects a range in steps of 5 years, shown in a translucent version
            // of the manual colour; such a selection makes the click handler skip the click.
            eingriffe_chart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            eingriffe_chart.ChartAreas[0].CursorX.IsUserEnabled = true;
            eingriffe_chart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            // Alpha 0 makes the cursor line itself invisible, so only the selection band shows.
            eingriffe_chart.ChartAreas[0].CursorX.LineColor = Color.FromArgb(0, 0, 0, 0);
            eingriffe_chart.ChartAreas[0].CursorX.SelectionColor = Color.FromArgb(75, eingriffeForm.getEingriffsColor(Eingriff.Eingriffstypen.ManuellerEingriff));
            eingriffe_chart.ChartAreas[0].CursorX.Interval = 5;
            
            
        }

        
        /// <summary>
        /// Keeps exactly one point per year from 0 to simDauer in both series, adding or removing
        /// points at the end. From 20 points (years 0 to 19), a duration of 25 adds years 20 to 25;
        /// a duration of 15 removes years 19 down to 16 together with their interventions.
        /// </summary>
        private void drawEingriffsChart(int simDauer)
        {
            if (eingriffe_chart.Series.Count > 0)
            {
                int tmpSimjahre = eingriffe_chart.Series[0].Points.Count;
 
                //zusätzliche Jahre hinzufügen
                for (int i = tmpSimjahre; i <= simDauer; i++)
                {
                    // Background points get 100, so each year's column reaches the top of the
                    // axis.
                    eingriffe_chart.Series[0].Points.AddXY(i, 0);
                    eingriffe_chart.Series[1].Points.AddXY(i, 100);
                }

                //überflüssige Jahre löschen
                for (int i = tmpSimjahre -1; i > simDauer;i-- )
                {
                    eingriffe_chart.Series[0].Points.RemoveAt(i);
                    eingriffe_chart.Series[1].Points.RemoveAt(i);
                    // Interventions beyond the new duration are dropped from the settings, not
                    // only from the chart.
                    this.simulationsEinstellungen.removeEingriffe(i);
                }

                //Handling Background Color
                eingriffe_chart.Series[0].Points[0].Color = System.Drawing.Color.Black;
                // The axis ends one unit past the last year (points count = simDauer + 1), leaving
                // room for the last column.
                eingriffe_chart.ChartAreas[0].AxisX.Maximum = eingriffe_chart.Series[0].Points.Count;
            }
        }
        #endregion

        #region Draw Chart Widgets


        /// <summary>
        /// Hides every area of the chart; callers then show exactly one.
        /// </summary>
        private static void hideChartAreas(Chart chartObject)
        {
            for (int i = 0; i < chartObject.ChartAreas.Count; i++)
            {
                chartObject.ChartAreas[i].Visible = false;
            }
        }

        /// <summary>
        /// Returns the visible area and hides all others. If several are visible, the first one
        /// wins; if none is, area 0 is shown and returned; a chart without areas gives null.
        /// </summary>
        private static ChartArea getAktiveChartArea(Chart chartObject)
        {
            for (int i = 0; i < chartObject.ChartAreas.Count; i++)
            {
                if (chartObject.ChartAreas[i].Visible == true)
                {
                    hideChartAreas(chartObject);
                    chartObject.ChartAreas[i].Visible = true;
                    return chartObject.ChartAreas[i];
                }
            }


            if (chartObject.ChartAreas.Count > 0)
            {
                chartObject.ChartAreas[0].Visible = true;
                return chartObject.ChartAreas[0];
            }

            return null;
        }
        #endregion

        #region Grafik RadioButtons

        /// <summary>
        /// Adds one auto-sized radio button per chart area in a row at height 24, each 13 pixels
        /// after the previous one's width; a first button 80 wide puts the second at 10 + 80 + 13 =
        /// 103. Each button is named after its area, which lets Controls[areaName] find it later.
        /// </summary>
        private void generateChartRadioButtons(Control container, Chart chart)
        {
            int left = 10;
            int top = 24;
            bool firstRadioButton = false;

            foreach (ChartArea ca in chart.ChartAreas)
            {
                RadioButton rb = new RadioButton();
                rb.Name = ca.Name;
                rb.Text = ChartGenerator.getUebersetzungChartName(ca.Name);
                container.Controls.Add(rb);
                rb.Top = top;
                rb.Left = left;
                rb.AutoSize = true;

                left = left + rb.Width + 13;

                this.addCheckedEvents(container, chart, rb);

                //Set First Checked Property
                if (!firstRadioButton)
                {
                    // Only the first button starts checked; its handler does nothing until a run
                    // exists.
                    rb.Checked = true;
                    firstRadioButton = true;
                }
            }
        }

        /// <summary>
        /// Hides and disables, or shows and enables, the radio buttons placed directly in the
        /// container. The exact type comparison skips derived types and nested controls.
        /// </summary>
        private void hidePanelRadioButtons(Control container, bool hide)
        {
            foreach (Control c in container.Controls)
            {
                if (c.GetType() == typeof(RadioButton))
                {
                    if (hide)
                    {
                        c.Enabled = false;
                        c.Visible = false;
                    }
                    else
                    {
                        c.Enabled = true;
                        c.Visible = true;
                    }
                }


            }
        }

        /// <summary>
        /// Switches the chart to the checked button's area. CheckedChanged fires for both the newly
        /// checked and the unchecked button, so only the checked one acts. FindByName skips buttons
        /// without a matching area.
        /// </summary>
        private void addCheckedEvents(Control container, Chart chart, RadioButton rb)
        {
            rb.CheckedChanged += delegate(object sender, EventArgs eventArgs)
            {
                RadioButton btn = (RadioButton)sender;
                if (btn.Checked && this.simulation != null)
                {
                    string name = btn.Name;

                    if (chart.ChartAreas.FindByName(name) != null)
                    {
                        hideChartAreas(chart);
                        chart.ChartAreas[name].Visible = true;

                        // Reloads the data of the newly shown area through the current run's
                        // generator.
                        this.chartGenerator.loadChartArea(chart, name);

                    }
                }
            };
        }






        #endregion




        
        #region Bestandstyp ComboBox
        /// <summary>
        /// Leaving the combo without a selection falls back to the first stand type if any exist.
        /// </summary>
        private void bestandstypen_ComboBox_Leave(object sender, EventArgs e)
        {
            if (bestandstypen_ComboBox.SelectedIndex < 0 && bestandstypen_ComboBox.Items.Count >= 1)
            {
                bestandstypen_ComboBox.SelectedIndex = 0;
            }
        }
        #endregion

        #region TextBox Validation

        /// <summary>
        /// Validates basal area when the box loses focus. Zero, negative or unparsable input
        /// restores the default and warns. Otherwise the derived fields are recalculated, and if
        /// that fails the previous value is restored.
        /// </summary>
        private void tb_Input_G_Leave(object sender, EventArgs e)
        {
            try
            {
                // Saved first, because updateBerechneteFelder copies the text box into the
                // settings through getSimulationsEinstellungen.
                double tmpGrundflaeche = this.simulationsEinstellungen.Grundflaeche;

                double input_g = Convert.ToDouble(grundflaeche_textBox.Text);

                if (input_g <= 0)
                {
                    // Takes the same path as a parse error, through the catch below.
                    throw new Exception();
                }
                else
                {
                    bool updateOk = this.updateBerechneteFelder();

                    if (!updateOk)
                    {
                        // For example, previous value 30 and input 80 whose derived age or hdom
                        // leaves its range: settings and box both return to 30.
                        this.simulationsEinstellungen.Grundflaeche = tmpGrundflaeche;
                        this.grundflaeche_textBox.Text = this.simulationsEinstellungen.Grundflaeche.ToString();
                    }
                        
                }
            }
            catch
            {
                // Only the text box gets the default; the settings object is not changed here.
                grundflaeche_textBox.Text = SimulationsEinstellungen.DefaultGrundflaeche.ToString();
                MessageBox.Show(Properties.Resources.ExceptionConvertMsg, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same pattern as for basal area. Convert.ToUInt32 rejects negatives, decimals and values
        /// above its range; any non-negative integer, 0 included, passes this check.
        /// </summary>
        private void tb_Input_N_Leave(object sender, EventArgs e)
        {
            try
            {
                int tmpStammzahl = this.simulationsEinstellungen.Stammzahl;

                UInt32 input_n = Convert.ToUInt32(stammzahl_textBox.Text);

                bool updateOk = this.updateBerechneteFelder();

                if (!updateOk)
                {
                    this.simulationsEinstellungen.Stammzahl = tmpStammzahl;
                    this.stammzahl_textBox.Text = this.simulationsEinstellungen.Stammzahl.ToString();
                }


                                 
            }
            catch
            {
                stammzahl_textBox.Text = SimulationsEinstellungen.DefaultStammzahl.ToString();
                MessageBox.Show(Properties.Resources.ExceptionConvertMsg, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only checks that the yield level parses and is above 0; the value reaches the settings
        /// later through getSimulationsEinstellungen.
        /// </summary>
        private void ertragsniveau_textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                double input_ertragsniveau = Convert.ToDouble(ertragsniveau_textBox.Text);

                if (input_ertragsniveau <= 0)
                {
                    throw new Exception();

                }

            }
            catch
            {
                ertragsniveau_textBox.Text = SimulationsEinstellungen.DefaultErtragsniveau.ToString();
                MessageBox.Show(Properties.Resources.ExceptionConvertMsg, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Prior use may be 0 but not negative.
        /// </summary>
        private void bisherigeNutzung_textBox_Leave(object sender, EventArgs e)
        {
            try
            {
                double input_bisherigeNutzung = Convert.ToDouble(bisherigeNutzung_textBox.Text);

                if (input_bisherigeNutzung < 0)
                {
                    throw new Exception();

                }

            }
            catch
            {
                bisherigeNutzung_textBox.Text = SimulationsEinstellungen.DefaultBisherigeNutzung.ToString();
                MessageBox.Show(Properties.Resources.ExceptionConvertMsg, Properties.Resources.ExceptionConvertTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new class width takes effect only once a year is selected; currentSimJahr leaves -1
        /// only on paths that require a run.
        /// </summary>
        private void bhdKlassenGroesse_NUP_ValueChanged(object sender, EventArgs e)
        {
            if (this.currentSimJahr != -1 && getAktiveChartArea(zustand_chart) != null && this.currentSimJahr <= simulation.Simulationsdauer)
            {
                this.zustandsKlassenGroesse = (int)bhdKlassenGroesse_NUP.Value;
                this.updateZustandsGrafiken();

            }
        }






        #endregion

        #region BonitätsEinstellungen
        /// <summary>
        /// Switches between entering the site index directly and deriving it from hdom and age. The
        /// paired radio button raises no handler, so this one covers both directions.
        /// </summary>
        private void bonitaet_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (bonitaet_radioButton.Checked)
            {
                hdom_numericDropDown.Enabled = false;
                alter_panel.Enabled = false;
                bonitaet_numericUpDown.Enabled = true;
            }
            else
            {
                hdom_numericDropDown.Enabled = true;
                alter_panel.Enabled = true;
                bonitaet_numericUpDown.Enabled = false;
                
            }
        }

        /// <summary>
        /// Manual age input is enabled only while the manual age option is checked.
        /// </summary>
        private void alterManuell_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            alterManuel_numericUpDown.Enabled = true;
        }

        private void alterNG_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            alterManuel_numericUpDown.Enabled = false;
        }
        /// <summary>
        /// Green marks a computed value; typing by the user clears it. The Focused test keeps
        /// programmatic updates, such as the computed yield level, from clearing their own mark.
        /// </summary>
        private void ertragsniveau_textBox_TextChanged(object sender, EventArgs e)
        {
            if (ertragsniveau_textBox.Focused)
            {
                ertragsniveau_textBox.BackColor = Color.White;
            }

        }

        

        /// <summary>
        /// A new hdom clears its computed mark and derives the site index, which berechneBonitaet
        /// does only while the hdom option is checked.
        /// </summary>
        private void hdom_numericDropDown_ValueChanged(object sender, EventArgs e)
        {
            hdom_numericDropDown.BackColor = Color.White;
            this.berechneBonitaet();
        }

        private void alterManuel_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            alterManuel_numericUpDown.BackColor = Color.White;
            this.berechneBonitaet();
        }


        /// <summary>
        /// Raised by user edits and also by berechneBonitaet writing a derived site index.
        /// </summary>
        private void bonitaet_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.updateBerechneteFelder();
        }
        #endregion

        #region BonitätschätzerFunctions
        private void bestandstypen_ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            this.updateBerechneteFelder();
           
        }

        /// <summary>
        /// Recalculates the fields derived from the inputs and returns false if one of them leaves
        /// its control's range. The Leave handlers use that result to restore the previous input.
        /// </summary>
        private bool updateBerechneteFelder()
        {
            bool valUpdateOK;
            try
            {
                this.bonitaet_numericUpDown.BackColor = Color.White;

                if (this.bonitaet_radioButton.Checked)
                {
                    // Its return value is not checked; after a conversion error the stand below is
                    // generated from the fields that were updated before the error plus the older
                    // values.
                    this.getSimulationsEinstellungen();
                    this.bestandBenutzereingaben = BestandesGenerator.generiereBestand(this.simulationsEinstellungen.Bestandestyp,
                                                                                        this.simulationsEinstellungen.Stammzahl,
                                                                                        this.simulationsEinstellungen.Grundflaeche,
                                                                                        this.simulationsEinstellungen.Ertragsniveau,
                                                                                        this.simulationsEinstellungen.Bonitaet,
                                                                                        this.simulationsEinstellungen.Dro);

                    // Computed ages outside the control's range of 1 to 200 make this assignment
                    // throw ArgumentOutOfRangeException, caught below.
                    this.alterNG_numericUpDown.Value = this.bestandBenutzereingaben.AlterBerechnet;
                   
                    this.alterNG_numericUpDown.BackColor = Color.GreenYellow;
                    alterNG_radioButton.Checked = true;
                    
                    // Assigning Value raises the ValueChanged handler, which sets the colour to
                    // white; the green line must therefore come after it. berechneBonitaet does
                    // nothing here because the site index option is checked.
                    this.alterManuel_numericUpDown.Value = this.bestandBenutzereingaben.AlterBerechnet;
                    this.alterManuel_numericUpDown.BackColor = Color.GreenYellow;

                    // Rounded to two decimals for a control with one decimal place and a range of
                    // 1.3 to 50; a value outside that range throws as for the age.
                    this.hdom_numericDropDown.Value = Convert.ToDecimal(Math.Round(this.bestandBenutzereingaben.getHdomSim(), 2));
                    this.hdom_numericDropDown.BackColor = Color.GreenYellow;
                }


                if (Properties.Settings.Default.BerechneErtragsniveau)
                {
                    // Uses the stand last generated in the branch above; in hdom mode this is the
                    // stand from an earlier site index calculation.
                    this.ertragsniveau_textBox.Text = Math.Round(this.bestandBenutzereingaben.berechneErtragsniveau(), 3).ToString();
                    this.ertragsniveau_textBox.BackColor = Color.GreenYellow;
                }
                valUpdateOK = true;
            }
            catch (ArgumentOutOfRangeException)
            {
               
                // BeginInvoke queues the message on the UI thread, so it appears after the current
                // event handler has finished.
                this.BeginInvoke(new MethodInvoker(showErrorHdomAlterUngueltig));
                valUpdateOK = false;
            }

            return valUpdateOK;

        }

        /// <summary>
        /// In hdom mode, derives the site index from hdom and an age, the computed one or the
        /// manual one, and writes it to the settings and the control.
        /// </summary>
        private void berechneBonitaet()
        {
            try
            {
                

                if (this.hdom_radioButton.Checked && this.hdom_numericDropDown.Value > 0)
                {
                    // The hdom control's minimum is 1.3, so the test above always passes while the
                    // control keeps its designer range.
                    double hdom = Convert.ToDouble(hdom_numericDropDown.Value);
                    int alter = Convert.ToInt32(alterNG_numericUpDown.Value);
                    if (this.alterManuell_radioButton.Checked)
                    {
                        alter = Convert.ToInt32(alterManuel_numericUpDown.Value);
                    }
                    // Math.Round rounds halves to even, so 24.5 gives 24 and 25.5 gives 26.
                    this.simulationsEinstellungen.Bonitaet = (int)Math.Round(bestandBenutzereingaben.berechneBonitaet(hdom, alter));
                    // The settings are written before the control. A result of 38 is stored in the
                    // settings, then the control's maximum of 35 makes this throw, and the message
                    // shows 38. The assignment also raises bonitaet_numericUpDown_ValueChanged.
                    this.bonitaet_numericUpDown.Value = this.simulationsEinstellungen.Bonitaet;
                    this.bonitaet_numericUpDown.BackColor = Color.GreenYellow;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                this.BeginInvoke(new MethodInvoker(showErrorBonitaetUngueltig));
            }
        }

        private void showErrorBonitaetUngueltig()
        {
            // Shows the rejected site index value held in the settings.
            MessageBox.Show(Properties.Resources.ExceptionBonitaetCalculationMsg + " (" + Properties.Resources.Bonitaet + ":" + simulationsEinstellungen.Bonitaet + "). " + Properties.Resources.ExceptionCheckUserInputsMsg, Properties.Resources.ExceptionTitleWarning);
        }

        private void showErrorHdomAlterUngueltig()
        {
            // Shows the computed age and hdom that were outside their control ranges.
            MessageBox.Show(Properties.Resources.ExceptionHdomAgeCalculationMsg +" (" + Properties.Resources.Bestandesalter + ":" + bestandBenutzereingaben.AlterBerechnet + ", hdom:" + Math.Round(bestandBenutzereingaben.getHdomSim(), 2) + "). " + Properties.Resources.ExceptionCheckUserInputsMsg, Properties.Resources.ExceptionTitleWarning);
        }
        #endregion

        #region SimulationsEinstellungenSaveAndLoad
    
        /// <summary>
        /// Controls are read into the settings before they are saved; after a conversion error
        /// nothing is saved.
        /// </summary>
        private void simulationSpeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (getSimulationsEinstellungen())
            {
                // The save form receives the same settings instance that was just filled from the
                // controls.
                new saveSettingsForm(simulationsEinstellungen).Show();
            }
           
        }

        private void simulationLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The load form receives this form, whose public loadSimulationsEinstellungen applies
            // loaded settings.
            new loadSettingsForm(this).Show();
        }
        #endregion


        private void programmBeendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Language
        private void programmNeustartenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restarts without saving settings; unsaved simulation state is lost.
            Application.Restart();
        }
        private void französischToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The language takes effect only through the constructor, so the choice is saved
            // before the restart in order to be read by the new process.
            if (MessageBox.Show(Properties.Resources.ProgramRestartWarningMsg,Properties.Resources.ExceptionTitleWarning,MessageBoxButtons.OKCancel)==DialogResult.OK)
            {
                Properties.Settings.Default.Language = "fr";
                Properties.Settings.Default.Save(); 
                Application.Restart();
            }
          

        }

        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.ProgramRestartWarningMsg, Properties.Resources.ExceptionTitleWarning, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Properties.Settings.Default.Language = "de";
                Properties.Settings.Default.Save(); 
                Application.Restart();
            }

        }

        /// <summary>
        /// Ticks the menu entry for the given two-letter code. Any code other than "de" or "fr"
        /// ticks German.
        /// </summary>
        private void setCurrentLanguageChecked(string twoLetterLanguage)
        {
            switch (twoLetterLanguage)
            {
                case "de":
                    this.deutschToolStripMenuItem.Checked = true;
                    this.französischToolStripMenuItem.Checked = false;
                    break;

                case "fr":
                    this.französischToolStripMenuItem.Checked = true;
                    this.deutschToolStripMenuItem.Checked = false;
                    break;

                default:
                    this.deutschToolStripMenuItem.Checked = true;
                    this.französischToolStripMenuItem.Checked = false;
                    break;
            }
        }
        #endregion



        #region AboutMenu
        private void überSiWaWaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new aboutForm().Show();
        }
        #endregion
        

        #region Rechtsklick auf Balken im Eingriff Chart

        
        private void eingriffLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag holds the year set in eingriffe_chart_MouseClick, which shows this entry only
            // after setting Tag.
            loescheEingriff((int)this.eingriffe_contextMenu.Tag);
        }

        

        private void alleEingriffeLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loescheAlleEingriffe();
        }

        #endregion




        /// <summary>
        /// Removes anzBaeume trees spread over the BHD range starting at bhdKlasse.
        /// </summary>
        private void eingriffManuell(int bhdKlasse, int anzBaeume, int bhdKlassengroesse)
        {
            eingriffManuell(bhdKlasse, anzBaeume, bhdKlassengroesse, false);
        }

        /// <summary>
        /// Removes every living tree in the range; -1 only fills the count parameter.
        /// </summary>
        private void eingriffManuell(int bhdKlasse, int bhdKlassengroesse)
        {
            eingriffManuell(bhdKlasse, -1, bhdKlassengroesse, true);
        }

        /// <summary>
        /// Performs a manual harvest on the selected year's stand, one 1 cm sub-class at a time.
        /// Each sub-class records or extends its own entry, and the bar then shows the year's
        /// total.
        /// </summary>
        private void eingriffManuell(int bhdKlasse, int anzBaeume, int bhdKlassengroesse, bool deleteAll)
        {
            //Alle Bäume aktive Bäume
            List<Baum> baeume = this.simulation.bestaende[currentSimJahr].getBaeume(Baum.Baumzustand.lebendig, bhdKlasse, bhdKlasse + bhdKlassengroesse).ToList<Baum>();

            //Eingriffsstärke in Prozent
            double eingriffProzentGesamt = (double)anzBaeume / baeume.Count;


            
            // Spreads the requested count proportionally. With 40 living trees in the range and 10
            // requested, the share is 0.25; a sub-class with 12 trees loses (int)3.0 = 3, one with
            // 7 trees loses (int)1.75 = 1, so truncation can remove fewer trees than requested.
            for (int i = 0; i < bhdKlassengroesse;i++ )
            {
                List<Baum> subBaeume = this.simulation.bestaende[currentSimJahr].getBaeume(Baum.Baumzustand.lebendig, bhdKlasse+i, bhdKlasse + i + 1).ToList<Baum>();

                int subAnzBaeume = (int)(eingriffProzentGesamt * subBaeume.Count);
                if (deleteAll)
                {
                    subAnzBaeume = subBaeume.Count;
                
                }
               
                Eingriff subEingriff = new Eingriff(this.currentSimJahr, bhdKlasse + i, subAnzBaeume);

                // The stand takes the trees out and returns the ones actually harvested.
                List<Baum> entnommeneBaeume = this.simulation.bestaende[currentSimJahr].eingriffManuell(subEingriff);
                
                double entnommeneGrundflaeche = entnommeneBaeume.Sum(baum => baum.Grundflaeche);
                // Strength is the removed basal area as a percentage of the stand's basal area:
                // 1.2 removed from 30 gives 1.2 / 0.3 = 4%.
                subEingriff.Eingriffsstaerke = entnommeneGrundflaeche / (this.simulation.bestaende[currentSimJahr].getGrundflaeche() / 100);
                

                // Keeps one entry per year and BHD class: a second harvest in the same class adds
                // its count and strength to the existing entry.
                if (simulationsEinstellungen.isEingriff(currentSimJahr, subEingriff.BhdKlasse))
                {
                    Eingriff tmpEingriff = simulationsEinstellungen.getEingriff(currentSimJahr, subEingriff.BhdKlasse);
                    tmpEingriff.AnzahlBaeume += subEingriff.AnzahlBaeume;
                    tmpEingriff.Eingriffsstaerke += subEingriff.Eingriffsstaerke;
                }
                else
                {
                    simulationsEinstellungen.Eingriffe.Add(subEingriff);
                }
       

            }

            // Recomputes the stand's summary figures before the histograms are redrawn from them.
            this.simulation.bestaende[this.currentSimJahr].aktualisiereKennzahlen();
            this.updateZustandsGrafiken();

           
            // The bar shows the rounded sum over all entries of the year, for example 1.3 + 1.1 =
            // 2.4 shown as 2. False leaves the list unchanged because it already holds the
            // entries.
            int gesamtEingriffsstaerke = (int)Math.Round(this.simulationsEinstellungen.getEingriffe(this.currentSimJahr).Sum(eTmp => eTmp.Eingriffsstaerke));
            this.aktualisiereEingriffe(this.currentSimJahr, Eingriff.Eingriffstypen.ManuellerEingriff, gesamtEingriffsstaerke,false);
            
        }

        /// <summary>
        /// Restores anzBaeume harvested trees spread over the BHD range starting at bhdKlasse.
        /// </summary>
        private void eingriffManuellReverse(int bhdKlasse, int anzBaeume, int bhdKlassengroesse)
        {
            eingriffManuellRestore(bhdKlasse, anzBaeume, bhdKlassengroesse,false);
        }

        /// <summary>
        /// Restores every harvested tree in the range; -1 only fills the count parameter.
        /// </summary>
        private void eingriffManuellReverse(int bhdKlasse, int bhdKlassengroesse)
        {
            eingriffManuellRestore(bhdKlasse, -1, bhdKlassengroesse, true);
        }

        /// <summary>
        /// Mirror of eingriffManuell for harvested trees, with the same proportional split and
        /// truncation. A full restore deletes the sub-class entry; a partial one subtracts count
        /// and strength from it.
        /// </summary>
        private void eingriffManuellRestore(int bhdKlasse, int anzBaeume, int bhdKlassengroesse, bool restoreAll)
        {
            //Alle geernteten Bäume
            List<Baum> baeume = this.simulation.bestaende[currentSimJahr].getBaeume(Baum.Baumzustand.geerntet, bhdKlasse, bhdKlasse + bhdKlassengroesse).ToList<Baum>();

            //Eingriffsstärke in Prozent
            double eingriffProzentGesamt = (double)anzBaeume / baeume.Count;


            
            for (int i = 0; i < bhdKlassengroesse; i++)
            {
                List<Baum> subBaeume = this.simulation.bestaende[currentSimJahr].getBaeume(Baum.Baumzustand.geerntet, bhdKlasse + i, bhdKlasse + i + 1).ToList<Baum>();

                int subAnzBaeume = (int)(eingriffProzentGesamt * subBaeume.Count);
                if (restoreAll)
                {
                    subAnzBaeume = subBaeume.Count;

                }

                Eingriff subEingriff = new Eingriff(this.currentSimJahr, bhdKlasse + i, subAnzBaeume);

                List<Baum> restoredBaeume = this.simulation.bestaende[currentSimJahr].eingriffManuellRestore(subEingriff);
                
                double restoredGrundflaeche = restoredBaeume.Sum(baum => baum.Grundflaeche);

                // Restored trees change the settings only where an entry for that year and class
                // exists.
                if (simulationsEinstellungen.isEingriff(currentSimJahr, subEingriff.BhdKlasse))
                {
                    if (restoreAll)
                    {
                        simulationsEinstellungen.Eingriffe.Remove(simulationsEinstellungen.getEingriff(currentSimJahr, bhdKlasse + i));
                    }
                    else
                    {
                        Eingriff tmpEingriff = simulationsEinstellungen.getEingriff(currentSimJahr, subEingriff.BhdKlasse);
                        tmpEingriff.AnzahlBaeume -= subEingriff.AnzahlBaeume;
                        tmpEingriff.Eingriffsstaerke -= restoredGrundflaeche / (this.simulation.bestaende[currentSimJahr].getGrundflaeche() / 100);
                    }
                }


            }
            this.simulation.bestaende[this.currentSimJahr].aktualisiereKennzahlen();
            this.updateZustandsGrafiken();
         


            int gesamtEingriffsstaerke = (int)Math.Round(this.simulationsEinstellungen.getEingriffe(this.currentSimJahr).Sum(eTmp => eTmp.Eingriffsstaerke));
            this.aktualisiereEingriffe(this.currentSimJahr, Eingriff.Eingriffstypen.ManuellerEingriff, gesamtEingriffsstaerke, false);

            // A total that rounds to 0 clears the whole year: a remaining 0.4% rounds to 0, so
            // loescheEingriff resets the bar and removes every entry of that year.
            if (gesamtEingriffsstaerke <= 0)
            {
                this.loescheEingriff(this.currentSimJahr);
            }

        
        }

        

        /// <summary>
        /// In manual mode, clicks on the BHD histogram edit the selected year. A left click on a
        /// living bar removes as many trees as the value at the pointer height; a right click
        /// removes the whole range; on a harvested bar the same clicks restore trees. Outside
        /// manual mode, a right click on a legend entry opens the colour menu.
        /// </summary>
        private void zustand_chart_MouseClick(object sender, MouseEventArgs e)
        {
            Chart chartObject = (Chart)sender;
            this.currentChartObject = chartObject;
            this.currentChartArea = getAktiveChartArea(chartObject);
            HitTestResult result = chartObject.HitTest(e.X, e.Y);

            if (eingriffManuellPanel.Visible)
            {
                // Same rule as in eingriffe_chart_MouseClick: the year must be empty or already
                // hold manual entries.
                bool eingriffManuellAnwendbar = simulationsEinstellungen.getEingriffe(this.currentSimJahr).Count == 0 || simulationsEinstellungen.getEingriffe(this.currentSimJahr)[0].Eingriffstyp == Eingriff.Eingriffstypen.ManuellerEingriff;
                if (eingriffManuellAnwendbar && result.ChartElementType == ChartElementType.DataPoint && this.manuell_HD_radioButton.Checked && currentSimJahr > 0)
                {
                    // Series are told apart by their composed names, which must match those built
                    // in updateZustandsGrafiken.
                    if (result.Series.Name == Properties.Resources.Bhd + "-" + Properties.Resources.Lebendig && e.Button == MouseButtons.Left)
                    {
                        int bhdKlassenGroesse = (int)this.bhdKlassenGroesse_NUP.Value;
                        // The count is the Y value at the pointer, not the bar height. Clicking at
                        // 15 on a bar of 40 asks for 15 trees across the class range.
                        int anzBaeume = (int)Math.Round((decimal)chartObject.ChartAreas[getAktiveChartArea(chartObject).Name].AxisY.PixelPositionToValue(e.Y));
                        //Bhd Klasse
                        int bhdKlasse = (int)((DataPoint)result.Object).XValue;
                        this.eingriffManuell(bhdKlasse, anzBaeume, bhdKlassenGroesse);

                    }
                    else if (result.Series.Name == Properties.Resources.Bhd + "-" + Properties.Resources.Lebendig && e.Button == MouseButtons.Right)
                    {
                        int bhdKlassenGroesse = (int)this.bhdKlassenGroesse_NUP.Value;
                        
                        //Bhd Klasse
                        int bhdKlasse = (int)((DataPoint)result.Object).XValue;
                        this.eingriffManuell(bhdKlasse, bhdKlassenGroesse);
                    }
                    else if (result.Series.Name == Properties.Resources.Bhd + "-"+ Properties.Resources.Geerntet && e.Button == MouseButtons.Left)
                    {
                        int bhdKlassenGroesse = (int)this.bhdKlassenGroesse_NUP.Value;
                        int anzBaeume = (int)Math.Round((decimal)chartObject.ChartAreas[getAktiveChartArea(chartObject).Name].AxisY.PixelPositionToValue(e.Y));
                        //Bhd Klasse
                        int bhdKlasse = (int)((DataPoint)result.Object).XValue;
                        this.eingriffManuellReverse(bhdKlasse, anzBaeume, bhdKlassenGroesse);
                    }
                    else if (result.Series.Name == Properties.Resources.Bhd + "-" + Properties.Resources.Geerntet && e.Button == MouseButtons.Right)
                    {
                        int bhdKlassenGroesse = (int)this.bhdKlassenGroesse_NUP.Value;
                        //Bhd Klasse
                        int bhdKlasse = (int)((DataPoint)result.Object).XValue;
                        this.eingriffManuellReverse(bhdKlasse, bhdKlassenGroesse);
                    }
                
                
                
                
                }

            }
            else if (result.ChartElementType == ChartElementType.LegendItem && e.Button == MouseButtons.Right)
            {
                
                currentSeriesName = ((LegendItem)result.Object).Name;
                changeColor_contextMenu.Show(System.Windows.Forms.Cursor.Position);

            }


        }

        private void erweiterteEinstellungenenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The advanced settings form edits the same settings instance used by the next run.
            new advancedSettingsForm(simulationsEinstellungen).Show();
        }





        #region Hilfe

        private void hilfeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the manual through the shell. A missing file or a missing associated
                // program gives the same message.
                Process.Start(Dokument.getFullAppPath(Properties.Settings.Default.FileNameBenutzeranleitung));
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show("Help File not found.", "Error");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show("Help File not found.", "Error");
            }
            catch
            {
                MessageBox.Show("Unknown error opening help file.", "Error");
            }
        }

        #endregion




       

        #region securityLockManuelleEingriffe

        /// <summary>
        /// Builds the manual-mode banner once. It is sized to the state panel's width minus 1 and
        /// is 40 pixels high, with a title and two lines of text to its right.
        /// </summary>
        private void addManuelleEingriffePanel()
        {
            eingriffManuellPanel.Width = zustandsChart_panel.Width - 1;
            eingriffManuellPanel.Height = 40;
            eingriffManuellPanel.BorderStyle = BorderStyle.Fixed3D;
            eingriffManuellPanel.BackColor = Color.Gold;
            eingriffManuellPanel.Visible = false;
            zustandsChart_panel.Controls.Add(eingriffManuellPanel);

         

            
            titleManuellEingriffLabel.Font = new Font("Arial", 9.5f, FontStyle.Bold);
            titleManuellEingriffLabel.Top = 3;
            titleManuellEingriffLabel.Left = 10;
            titleManuellEingriffLabel.Text = Properties.Resources.ManuelleEingriffeTitle + ":";
            titleManuellEingriffLabel.AutoSize = true;
            titleManuellEingriffLabel.Visible = false;
            eingriffManuellPanel.Controls.Add(titleManuellEingriffLabel);

            
            

            textManuellEingriffLabel.Font = new Font("Arial", 9, FontStyle.Regular);
            textManuellEingriffLabel.Top = titleManuellEingriffLabel.Top;
            // Placed 20 pixels right of the title; the title's auto size is computed from its font
            // and text set above.
            textManuellEingriffLabel.Left = titleManuellEingriffLabel.Right + 20; 
            textManuellEingriffLabel.Text = Properties.Resources.ManuelleEingriffeTitleZusatz1;
            textManuellEingriffLabel.AutoSize = true;
            textManuellEingriffLabel.Visible = false;
            eingriffManuellPanel.Controls.Add(textManuellEingriffLabel);

            textManuellEingriffLabel2.Font = new Font("Arial", 9, FontStyle.Regular);
            // The second text line sits 15 pixels below the first.
            textManuellEingriffLabel2.Top = titleManuellEingriffLabel.Top + 15;
            textManuellEingriffLabel2.Left = titleManuellEingriffLabel.Right + 20;
            textManuellEingriffLabel2.Text = "(" + Properties.Resources.ManuelleEingriffeTitleZusatz2 + ")";
            textManuellEingriffLabel2.AutoSize = true;
            textManuellEingriffLabel2.Visible = false;
            eingriffManuellPanel.Controls.Add(textManuellEingriffLabel2);

        }

        /// <summary>
        /// Switches the state panel between normal mode (radio buttons and title) and manual mode
        /// (gold banner). The banner's visibility is what zustand_chart_MouseClick checks.
        /// </summary>
        private void manuelleEingriffeAktivieren(bool aktivieren)
        {
            if (aktivieren)
            {
                this.hidePanelRadioButtons(zustandsChart_panel, true);
                titleBestandeszust_Label.Visible = false;
  
                eingriffManuellPanel.Visible = true;
                titleManuellEingriffLabel.Visible = true;
                textManuellEingriffLabel.Visible = true;
                textManuellEingriffLabel2.Visible = true;

                //Mark Activ Year in eingriffe_chart.


                foreach (DataPoint dp in eingriffe_chart.Series[1].Points)
                {
                    dp.BorderWidth = 0;

                }

                // Outlines the selected year's background column in gold; currentSimJahr must be
                // an index of an existing chart point.
                eingriffe_chart.Series[1].Points[currentSimJahr].BorderColor = Color.Gold;
                eingriffe_chart.Series[1].Points[currentSimJahr].BorderWidth = 2;
                    
            }
            else
            {
                titleBestandeszust_Label.Visible = true;
                this.hidePanelRadioButtons(zustandsChart_panel, false);
                eingriffManuellPanel.Visible = false;
                titleManuellEingriffLabel.Visible = false;
                textManuellEingriffLabel.Visible = false;
                textManuellEingriffLabel2.Visible = false;

                foreach (DataPoint dp in eingriffe_chart.Series[1].Points)
                {
                    dp.BorderWidth = 0;

                }
            }
        }


        #endregion



        /// <summary>
        /// Draws a thin translucent grey frame around a panel's client area.
        /// </summary>
        private void paintPanelBorder(Panel panel, PaintEventArgs e)
        {

            Rectangle rec = panel.ClientRectangle;
            // DrawRectangle also paints the pixel at X + Width, so a 200 × 100 client needs a 199
            // × 99 rectangle for the right and bottom edges to stay visible.
            rec.Width -= 1;
            rec.Height -= 1;
            using (Pen pen = new Pen(Color.FromArgb(150, 100, 100, 100)))
            {
                e.Graphics.DrawRectangle(pen, rec);
            }
        
        }
        #region PanelLayout
        private void einstellungen_panel_Paint(object sender, PaintEventArgs e)
        {
            paintPanelBorder((Panel)sender,e);

        }

        private void eingriffe_panel_Paint(object sender, PaintEventArgs e)
        {
            paintPanelBorder((Panel)sender,e);
        }

        private void entwicklungsChart_panel_Paint(object sender, PaintEventArgs e)
        {
            paintPanelBorder((Panel)sender, e);
        }

        private void zustandsChart_panel_Paint(object sender, PaintEventArgs e)
        {
            paintPanelBorder((Panel)sender, e);
        }
        #endregion

        /// <summary>
        /// Raised on both checking and unchecking, so any switch between the two modes leaves
        /// manual mode.
        /// </summary>
        private void klassische_HD_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            manuelleEingriffeAktivieren(false);
        }

        /// <summary>
        /// Every export needs a finished run with at least one stand; otherwise a warning is shown.
        /// </summary>
        private void nachXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.bestaende != null && this.simulation.bestaende.Count > 0)
            {
                try
                {
                    SiwawaFileManager.exportBestandesliste(simulation.bestaende);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.ExceptionErrorTitle);

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ExceptionNoSimulationMsg, Properties.Resources.ExceptionTitleWarning);
            }
        }

        private void nachExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.bestaende != null && this.simulation.bestaende.Count > 0)
            {
                try
                {
                    // Writes the stand list as XML to a temporary file, reads it into a DataSet
                    // and builds the Excel file from that.
                    SiwawaFileManager.exportBestandesliste(simulation.bestaende, Dokument.getFullTmpPath(SiwawaFileManager.defaultFilenameExportXmlTemp));
                    DataSet ds = new DataSet();
                    ds.ReadXml(Dokument.getFullTmpPath(SiwawaFileManager.defaultFilenameExportXmlTemp));
                    SiwawaFileManager.createExcelFileFromDataSet(ds);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message, Properties.Resources.ExceptionErrorTitle);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ExceptionNoSimulationMsg, Properties.Resources.ExceptionTitleWarning);
            }
        }

        private void öffneXMLInExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.bestaende != null && this.simulation.bestaende.Count > 0)
            {
                // The stand list and the tree list use the same temporary file name, so each
                // export overwrites the file of the other.
                string tempFilePath = Dokument.getFullTmpPath(SiwawaFileManager.defaultFilenameExportXmlTemp);
                try
                {
                    SiwawaFileManager.exportBestandesliste(simulation.bestaende, tempFilePath);
                    SiwawaFileManager.openXmlInExcel(tempFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.ExceptionErrorTitle);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ExceptionNoSimulationMsg, Properties.Resources.ExceptionTitleWarning);
            }
        }

        private void nachXMLToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.bestaende != null && this.simulation.bestaende.Count > 0)
            {
                try
                {
                    SiwawaFileManager.exportBaumlisten(simulation.bestaende);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.ExceptionErrorTitle);

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ExceptionNoSimulationMsg, Properties.Resources.ExceptionTitleWarning);
            }
        }

        private void öffneXMLInExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.bestaende != null && this.simulation.bestaende.Count > 0)
            {
                string tempFilePath = Dokument.getFullTmpPath(SiwawaFileManager.defaultFilenameExportXmlTemp);
                try
                {
                    // Writes the tree lists for all years to the temporary file and opens it in
                    // Excel.
                    SiwawaFileManager.exportBaumlisten(simulation.bestaende, tempFilePath);
                    SiwawaFileManager.openXmlInExcel(tempFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.ExceptionErrorTitle);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ExceptionNoSimulationMsg, Properties.Resources.ExceptionTitleWarning);
            }
        }



        /// <summary>
        /// Recolours the series chosen by a right click on a legend entry and records the colour in
        /// chartEinstellungen, which is passed to the generator of the next run.
        /// </summary>
        private void farbeAendernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cDialog = new ColorDialog();
                // Abbrechen lässt die Farbe der Serie unverändert.
                if (cDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                
                // currentChartObject and currentSeriesName are set by the click handler that
                // opened this menu.
                this.currentChartObject.Series[this.currentSeriesName].Color = cDialog.Color;

                // An existing override is updated only when it belongs to the same chart area;
                // otherwise the series itself is added to the overrides.
                if (chartEinstellungen.SeriesSettings.FindByName(this.currentSeriesName) != null &&
                    chartEinstellungen.SeriesSettings[this.currentSeriesName].ChartArea == this.currentChartArea.Name)
                {
                    chartEinstellungen.SeriesSettings[this.currentSeriesName].Color = cDialog.Color;
                }
                else
                {
                    chartEinstellungen.SeriesSettings.Add(this.currentChartObject.Series[this.currentSeriesName]);

                }

            }
            catch(Exception ex)
            {
                // Any failure, such as a series name not found in the chart, keeps the old stored
                // colour and shows the reason.
                MessageBox.Show(Properties.Resources.ExceptionColorNotChangedMsg + "\n\r (" + ex.Message + ")", Properties.Resources.ExceptionTitleWarning);

            }
        }


        private void problemMeldenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report form opens only after the controls have been read without a conversion
            // error.
            if (this.getSimulationsEinstellungen())
            {
                new sendSimulationSettingsAsEmail(simulationsEinstellungen).Show();
            }
        }

        private void aktuelleEntwicklungsgrafikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.entwicklung_chart.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
            // Prints in landscape; passing true shows the print dialog first.
            this.entwicklung_chart.Printing.Print(true);
        }

        private void aktuelleZustandsgrafikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zustand_chart.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
            this.zustand_chart.Printing.Print(true);
       
        }


       


 




       
    }
}

using System;
namespace SiWaWa
{
    partial class siwawa_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(siwawa_form));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.grundflaeche_textBox = new System.Windows.Forms.TextBox();
            this.stammzahl_textBox = new System.Windows.Forms.TextBox();
            this.lbl_G_Orig = new System.Windows.Forms.Label();
            this.lbl_N_Orig = new System.Windows.Forms.Label();
            this.StartSim_button = new System.Windows.Forms.Button();
            this.ertragsniveau_textBox = new System.Windows.Forms.TextBox();
            this.lbl_EN = new System.Windows.Forms.Label();
            this.lbl_Baumart = new System.Windows.Forms.Label();
            this.bestandstypen_ComboBox = new System.Windows.Forms.ComboBox();
            this.simulationsdauer_label = new System.Windows.Forms.Label();
            this.bonitaet_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.simDauer_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.entwicklung_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.zustand_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.eingriffe_panel = new System.Windows.Forms.Panel();
            this.eingriffe_manuell_label = new System.Windows.Forms.Label();
            this.manuell_HD_radioButton = new System.Windows.Forms.RadioButton();
            this.klassische_HD_radioButton = new System.Windows.Forms.RadioButton();
            this.eingriffe_klassisch_label = new System.Windows.Forms.Label();
            this.eingriffe_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.simDauer_Eingriffe_label = new System.Windows.Forms.Label();
            this.eingriffe_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eingriffLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alleEingriffeLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungen_panel = new System.Windows.Forms.Panel();
            this.bisherigeNutzung_textBox = new System.Windows.Forms.TextBox();
            this.bisherigeNutzung_label = new System.Windows.Forms.Label();
            this.bonitaet_hdom_panel = new System.Windows.Forms.Panel();
            this.hdom_numericDropDown = new System.Windows.Forms.NumericUpDown();
            this.hdom_radioButton = new System.Windows.Forms.RadioButton();
            this.bonitaet_radioButton = new System.Windows.Forms.RadioButton();
            this.alter_panel = new System.Windows.Forms.Panel();
            this.alterNG_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.alterManuel_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.alterNG_radioButton = new System.Windows.Forms.RadioButton();
            this.alterManuell_radioButton = new System.Windows.Forms.RadioButton();
            this.einstellungen_label = new System.Windows.Forms.Label();
            this.bhdKlassenGroesse_NUP = new System.Windows.Forms.NumericUpDown();
            this.klassengroesse_label = new System.Windows.Forms.Label();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simulationSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simulationLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleEntwicklungsgrafikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleZustandsgrafikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmNeustartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBeständeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffneXMLInExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBaumlistenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachXMLToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.öffneXMLInExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sprachenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.französischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erweiterteEinstellungenenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.problemMeldenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überSiWaWaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeColor_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.farbeAendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zustandsChart_panel = new System.Windows.Forms.Panel();
            this.titleBestandeszust_Label = new System.Windows.Forms.Label();
            this.entwicklungsChart_panel = new System.Windows.Forms.Panel();
            this.titleBestandesentw_Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bonitaet_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simDauer_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entwicklung_chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zustand_chart)).BeginInit();
            this.eingriffe_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eingriffe_chart)).BeginInit();
            this.eingriffe_contextMenu.SuspendLayout();
            this.einstellungen_panel.SuspendLayout();
            this.bonitaet_hdom_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hdom_numericDropDown)).BeginInit();
            this.alter_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alterNG_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alterManuel_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bhdKlassenGroesse_NUP)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.changeColor_contextMenu.SuspendLayout();
            this.zustandsChart_panel.SuspendLayout();
            this.entwicklungsChart_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grundflaeche_textBox
            // 
            resources.ApplyResources(this.grundflaeche_textBox, "grundflaeche_textBox");
            this.grundflaeche_textBox.Name = "grundflaeche_textBox";
            this.grundflaeche_textBox.Tag = "Grundfläche pro ha";
            this.grundflaeche_textBox.Leave += new System.EventHandler(this.tb_Input_G_Leave);
            // 
            // stammzahl_textBox
            // 
            resources.ApplyResources(this.stammzahl_textBox, "stammzahl_textBox");
            this.stammzahl_textBox.Name = "stammzahl_textBox";
            this.stammzahl_textBox.Tag = "Stammzahl pro ha";
            this.stammzahl_textBox.Leave += new System.EventHandler(this.tb_Input_N_Leave);
            // 
            // lbl_G_Orig
            // 
            resources.ApplyResources(this.lbl_G_Orig, "lbl_G_Orig");
            this.lbl_G_Orig.Name = "lbl_G_Orig";
            // 
            // lbl_N_Orig
            // 
            resources.ApplyResources(this.lbl_N_Orig, "lbl_N_Orig");
            this.lbl_N_Orig.Name = "lbl_N_Orig";
            // 
            // StartSim_button
            // 
            this.StartSim_button.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.StartSim_button, "StartSim_button");
            this.StartSim_button.Name = "StartSim_button";
            this.StartSim_button.UseVisualStyleBackColor = false;
            this.StartSim_button.Click += new System.EventHandler(this.StartSim_button_Click);
            // 
            // ertragsniveau_textBox
            // 
            resources.ApplyResources(this.ertragsniveau_textBox, "ertragsniveau_textBox");
            this.ertragsniveau_textBox.Name = "ertragsniveau_textBox";
            this.ertragsniveau_textBox.TextChanged += new System.EventHandler(this.ertragsniveau_textBox_TextChanged);
            this.ertragsniveau_textBox.Leave += new System.EventHandler(this.ertragsniveau_textBox_Leave);
            // 
            // lbl_EN
            // 
            resources.ApplyResources(this.lbl_EN, "lbl_EN");
            this.lbl_EN.Name = "lbl_EN";
            // 
            // lbl_Baumart
            // 
            resources.ApplyResources(this.lbl_Baumart, "lbl_Baumart");
            this.lbl_Baumart.Name = "lbl_Baumart";
            // 
            // bestandstypen_ComboBox
            // 
            this.bestandstypen_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.bestandstypen_ComboBox, "bestandstypen_ComboBox");
            this.bestandstypen_ComboBox.Name = "bestandstypen_ComboBox";
            this.bestandstypen_ComboBox.SelectedValueChanged += new System.EventHandler(this.bestandstypen_ComboBox_SelectedValueChanged);
            this.bestandstypen_ComboBox.Leave += new System.EventHandler(this.bestandstypen_ComboBox_Leave);
            // 
            // simulationsdauer_label
            // 
            resources.ApplyResources(this.simulationsdauer_label, "simulationsdauer_label");
            this.simulationsdauer_label.Name = "simulationsdauer_label";
            // 
            // bonitaet_numericUpDown
            // 
            resources.ApplyResources(this.bonitaet_numericUpDown, "bonitaet_numericUpDown");
            this.bonitaet_numericUpDown.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.bonitaet_numericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.bonitaet_numericUpDown.Name = "bonitaet_numericUpDown";
            this.bonitaet_numericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.bonitaet_numericUpDown.ValueChanged += new System.EventHandler(this.bonitaet_numericUpDown_ValueChanged);
            // 
            // simDauer_numericUpDown
            // 
            resources.ApplyResources(this.simDauer_numericUpDown, "simDauer_numericUpDown");
            this.simDauer_numericUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.simDauer_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.simDauer_numericUpDown.Name = "simDauer_numericUpDown";
            this.simDauer_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.simDauer_numericUpDown.ValueChanged += new System.EventHandler(this.simDauer_numericUpDown_ValueChanged);
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.ForestGreen;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // entwicklung_chart
            // 
            resources.ApplyResources(this.entwicklung_chart, "entwicklung_chart");
            this.entwicklung_chart.Name = "entwicklung_chart";
            this.entwicklung_chart.TabStop = false;
            this.entwicklung_chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.entwicklung_chart_MouseClick);
            // 
            // zustand_chart
            // 
            resources.ApplyResources(this.zustand_chart, "zustand_chart");
            this.zustand_chart.Name = "zustand_chart";
            this.zustand_chart.TabStop = false;
            this.zustand_chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.zustand_chart_MouseClick);
            // 
            // eingriffe_panel
            // 
            resources.ApplyResources(this.eingriffe_panel, "eingriffe_panel");
            this.eingriffe_panel.BackColor = System.Drawing.Color.Transparent;
            this.eingriffe_panel.Controls.Add(this.eingriffe_manuell_label);
            this.eingriffe_panel.Controls.Add(this.manuell_HD_radioButton);
            this.eingriffe_panel.Controls.Add(this.klassische_HD_radioButton);
            this.eingriffe_panel.Controls.Add(this.eingriffe_klassisch_label);
            this.eingriffe_panel.Controls.Add(this.progressBar);
            this.eingriffe_panel.Controls.Add(this.StartSim_button);
            this.eingriffe_panel.Controls.Add(this.eingriffe_chart);
            this.eingriffe_panel.Controls.Add(this.simDauer_Eingriffe_label);
            this.eingriffe_panel.Controls.Add(this.simDauer_numericUpDown);
            this.eingriffe_panel.Controls.Add(this.simulationsdauer_label);
            this.eingriffe_panel.Name = "eingriffe_panel";
            this.eingriffe_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.eingriffe_panel_Paint);
            // 
            // eingriffe_manuell_label
            // 
            resources.ApplyResources(this.eingriffe_manuell_label, "eingriffe_manuell_label");
            this.eingriffe_manuell_label.ForeColor = System.Drawing.Color.Black;
            this.eingriffe_manuell_label.MinimumSize = new System.Drawing.Size(150, 0);
            this.eingriffe_manuell_label.Name = "eingriffe_manuell_label";
            // 
            // manuell_HD_radioButton
            // 
            resources.ApplyResources(this.manuell_HD_radioButton, "manuell_HD_radioButton");
            this.manuell_HD_radioButton.Name = "manuell_HD_radioButton";
            this.manuell_HD_radioButton.UseVisualStyleBackColor = true;
            // 
            // klassische_HD_radioButton
            // 
            resources.ApplyResources(this.klassische_HD_radioButton, "klassische_HD_radioButton");
            this.klassische_HD_radioButton.Checked = true;
            this.klassische_HD_radioButton.Name = "klassische_HD_radioButton";
            this.klassische_HD_radioButton.TabStop = true;
            this.klassische_HD_radioButton.UseVisualStyleBackColor = true;
            this.klassische_HD_radioButton.CheckedChanged += new System.EventHandler(this.klassische_HD_radioButton_CheckedChanged);
            // 
            // eingriffe_klassisch_label
            // 
            resources.ApplyResources(this.eingriffe_klassisch_label, "eingriffe_klassisch_label");
            this.eingriffe_klassisch_label.ForeColor = System.Drawing.Color.Black;
            this.eingriffe_klassisch_label.MinimumSize = new System.Drawing.Size(150, 0);
            this.eingriffe_klassisch_label.Name = "eingriffe_klassisch_label";
            // 
            // eingriffe_chart
            // 
            this.eingriffe_chart.BackColor = System.Drawing.Color.Transparent;
            this.eingriffe_chart.BorderSkin.BackColor = System.Drawing.Color.Empty;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "eingriffe_chartArea";
            this.eingriffe_chart.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.eingriffe_chart, "eingriffe_chart");
            this.eingriffe_chart.Name = "eingriffe_chart";
            this.eingriffe_chart.TabStop = false;
            this.eingriffe_chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eingriffe_chart_MouseClick);
            this.eingriffe_chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.eingriffe_chart_MouseDoubleClick);
            // 
            // simDauer_Eingriffe_label
            // 
            resources.ApplyResources(this.simDauer_Eingriffe_label, "simDauer_Eingriffe_label");
            this.simDauer_Eingriffe_label.Name = "simDauer_Eingriffe_label";
            // 
            // eingriffe_contextMenu
            // 
            this.eingriffe_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eingriffLöschenToolStripMenuItem,
            this.alleEingriffeLöschenToolStripMenuItem});
            this.eingriffe_contextMenu.Name = "deleteEingriffe_contextMenu";
            resources.ApplyResources(this.eingriffe_contextMenu, "eingriffe_contextMenu");
            // 
            // eingriffLöschenToolStripMenuItem
            // 
            this.eingriffLöschenToolStripMenuItem.Name = "eingriffLöschenToolStripMenuItem";
            resources.ApplyResources(this.eingriffLöschenToolStripMenuItem, "eingriffLöschenToolStripMenuItem");
            this.eingriffLöschenToolStripMenuItem.Click += new System.EventHandler(this.eingriffLöschenToolStripMenuItem_Click);
            // 
            // alleEingriffeLöschenToolStripMenuItem
            // 
            this.alleEingriffeLöschenToolStripMenuItem.Name = "alleEingriffeLöschenToolStripMenuItem";
            resources.ApplyResources(this.alleEingriffeLöschenToolStripMenuItem, "alleEingriffeLöschenToolStripMenuItem");
            this.alleEingriffeLöschenToolStripMenuItem.Click += new System.EventHandler(this.alleEingriffeLöschenToolStripMenuItem_Click);
            // 
            // einstellungen_panel
            // 
            this.einstellungen_panel.BackColor = System.Drawing.Color.Transparent;
            this.einstellungen_panel.Controls.Add(this.bisherigeNutzung_textBox);
            this.einstellungen_panel.Controls.Add(this.bisherigeNutzung_label);
            this.einstellungen_panel.Controls.Add(this.bonitaet_hdom_panel);
            this.einstellungen_panel.Controls.Add(this.alter_panel);
            this.einstellungen_panel.Controls.Add(this.einstellungen_label);
            this.einstellungen_panel.Controls.Add(this.bestandstypen_ComboBox);
            this.einstellungen_panel.Controls.Add(this.grundflaeche_textBox);
            this.einstellungen_panel.Controls.Add(this.lbl_Baumart);
            this.einstellungen_panel.Controls.Add(this.stammzahl_textBox);
            this.einstellungen_panel.Controls.Add(this.lbl_EN);
            this.einstellungen_panel.Controls.Add(this.lbl_G_Orig);
            this.einstellungen_panel.Controls.Add(this.ertragsniveau_textBox);
            this.einstellungen_panel.Controls.Add(this.lbl_N_Orig);
            resources.ApplyResources(this.einstellungen_panel, "einstellungen_panel");
            this.einstellungen_panel.Name = "einstellungen_panel";
            this.einstellungen_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.einstellungen_panel_Paint);
            // 
            // bisherigeNutzung_textBox
            // 
            resources.ApplyResources(this.bisherigeNutzung_textBox, "bisherigeNutzung_textBox");
            this.bisherigeNutzung_textBox.Name = "bisherigeNutzung_textBox";
            this.bisherigeNutzung_textBox.Tag = "Stammzahl pro ha";
            this.bisherigeNutzung_textBox.Leave += new System.EventHandler(this.bisherigeNutzung_textBox_Leave);
            // 
            // bisherigeNutzung_label
            // 
            resources.ApplyResources(this.bisherigeNutzung_label, "bisherigeNutzung_label");
            this.bisherigeNutzung_label.Name = "bisherigeNutzung_label";
            // 
            // bonitaet_hdom_panel
            // 
            this.bonitaet_hdom_panel.Controls.Add(this.hdom_numericDropDown);
            this.bonitaet_hdom_panel.Controls.Add(this.bonitaet_numericUpDown);
            this.bonitaet_hdom_panel.Controls.Add(this.hdom_radioButton);
            this.bonitaet_hdom_panel.Controls.Add(this.bonitaet_radioButton);
            resources.ApplyResources(this.bonitaet_hdom_panel, "bonitaet_hdom_panel");
            this.bonitaet_hdom_panel.Name = "bonitaet_hdom_panel";
            // 
            // hdom_numericDropDown
            // 
            this.hdom_numericDropDown.DecimalPlaces = 1;
            resources.ApplyResources(this.hdom_numericDropDown, "hdom_numericDropDown");
            this.hdom_numericDropDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.hdom_numericDropDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.hdom_numericDropDown.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            65536});
            this.hdom_numericDropDown.Name = "hdom_numericDropDown";
            this.hdom_numericDropDown.Value = new decimal(new int[] {
            13,
            0,
            0,
            65536});
            this.hdom_numericDropDown.ValueChanged += new System.EventHandler(this.hdom_numericDropDown_ValueChanged);
            // 
            // hdom_radioButton
            // 
            resources.ApplyResources(this.hdom_radioButton, "hdom_radioButton");
            this.hdom_radioButton.Name = "hdom_radioButton";
            this.hdom_radioButton.UseVisualStyleBackColor = true;
            // 
            // bonitaet_radioButton
            // 
            resources.ApplyResources(this.bonitaet_radioButton, "bonitaet_radioButton");
            this.bonitaet_radioButton.Checked = true;
            this.bonitaet_radioButton.Name = "bonitaet_radioButton";
            this.bonitaet_radioButton.TabStop = true;
            this.bonitaet_radioButton.UseVisualStyleBackColor = true;
            this.bonitaet_radioButton.CheckedChanged += new System.EventHandler(this.bonitaet_radioButton_CheckedChanged);
            // 
            // alter_panel
            // 
            this.alter_panel.Controls.Add(this.alterNG_numericUpDown);
            this.alter_panel.Controls.Add(this.alterManuel_numericUpDown);
            this.alter_panel.Controls.Add(this.alterNG_radioButton);
            this.alter_panel.Controls.Add(this.alterManuell_radioButton);
            resources.ApplyResources(this.alter_panel, "alter_panel");
            this.alter_panel.Name = "alter_panel";
            // 
            // alterNG_numericUpDown
            // 
            resources.ApplyResources(this.alterNG_numericUpDown, "alterNG_numericUpDown");
            this.alterNG_numericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.alterNG_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.alterNG_numericUpDown.Name = "alterNG_numericUpDown";
            this.alterNG_numericUpDown.ReadOnly = true;
            this.alterNG_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // alterManuel_numericUpDown
            // 
            resources.ApplyResources(this.alterManuel_numericUpDown, "alterManuel_numericUpDown");
            this.alterManuel_numericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.alterManuel_numericUpDown.Name = "alterManuel_numericUpDown";
            this.alterManuel_numericUpDown.ValueChanged += new System.EventHandler(this.alterManuel_numericUpDown_ValueChanged);
            // 
            // alterNG_radioButton
            // 
            resources.ApplyResources(this.alterNG_radioButton, "alterNG_radioButton");
            this.alterNG_radioButton.Checked = true;
            this.alterNG_radioButton.Name = "alterNG_radioButton";
            this.alterNG_radioButton.TabStop = true;
            this.alterNG_radioButton.UseVisualStyleBackColor = true;
            this.alterNG_radioButton.CheckedChanged += new System.EventHandler(this.alterNG_radioButton_CheckedChanged);
            // 
            // alterManuell_radioButton
            // 
            resources.ApplyResources(this.alterManuell_radioButton, "alterManuell_radioButton");
            this.alterManuell_radioButton.Name = "alterManuell_radioButton";
            this.alterManuell_radioButton.UseVisualStyleBackColor = true;
            this.alterManuell_radioButton.CheckedChanged += new System.EventHandler(this.alterManuell_radioButton_CheckedChanged);
            // 
            // einstellungen_label
            // 
            resources.ApplyResources(this.einstellungen_label, "einstellungen_label");
            this.einstellungen_label.Name = "einstellungen_label";
            // 
            // bhdKlassenGroesse_NUP
            // 
            resources.ApplyResources(this.bhdKlassenGroesse_NUP, "bhdKlassenGroesse_NUP");
            this.bhdKlassenGroesse_NUP.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bhdKlassenGroesse_NUP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bhdKlassenGroesse_NUP.Name = "bhdKlassenGroesse_NUP";
            this.bhdKlassenGroesse_NUP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bhdKlassenGroesse_NUP.ValueChanged += new System.EventHandler(this.bhdKlassenGroesse_NUP_ValueChanged);
            // 
            // klassengroesse_label
            // 
            resources.ApplyResources(this.klassengroesse_label, "klassengroesse_label");
            this.klassengroesse_label.BackColor = System.Drawing.Color.White;
            this.klassengroesse_label.Name = "klassengroesse_label";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.einstellungenToolStripMenuItem,
            this.aboutToolStripMenuItem});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simulationSpeichernToolStripMenuItem,
            this.simulationLadenToolStripMenuItem,
            this.druckenToolStripMenuItem,
            this.programmNeustartenToolStripMenuItem,
            this.programmBeendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // simulationSpeichernToolStripMenuItem
            // 
            this.simulationSpeichernToolStripMenuItem.Name = "simulationSpeichernToolStripMenuItem";
            resources.ApplyResources(this.simulationSpeichernToolStripMenuItem, "simulationSpeichernToolStripMenuItem");
            this.simulationSpeichernToolStripMenuItem.Click += new System.EventHandler(this.simulationSpeichernToolStripMenuItem_Click);
            // 
            // simulationLadenToolStripMenuItem
            // 
            this.simulationLadenToolStripMenuItem.Name = "simulationLadenToolStripMenuItem";
            resources.ApplyResources(this.simulationLadenToolStripMenuItem, "simulationLadenToolStripMenuItem");
            this.simulationLadenToolStripMenuItem.Click += new System.EventHandler(this.simulationLadenToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktuelleEntwicklungsgrafikToolStripMenuItem,
            this.aktuelleZustandsgrafikToolStripMenuItem});
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            resources.ApplyResources(this.druckenToolStripMenuItem, "druckenToolStripMenuItem");
            // 
            // aktuelleEntwicklungsgrafikToolStripMenuItem
            // 
            this.aktuelleEntwicklungsgrafikToolStripMenuItem.Name = "aktuelleEntwicklungsgrafikToolStripMenuItem";
            resources.ApplyResources(this.aktuelleEntwicklungsgrafikToolStripMenuItem, "aktuelleEntwicklungsgrafikToolStripMenuItem");
            this.aktuelleEntwicklungsgrafikToolStripMenuItem.Click += new System.EventHandler(this.aktuelleEntwicklungsgrafikToolStripMenuItem_Click);
            // 
            // aktuelleZustandsgrafikToolStripMenuItem
            // 
            this.aktuelleZustandsgrafikToolStripMenuItem.Name = "aktuelleZustandsgrafikToolStripMenuItem";
            resources.ApplyResources(this.aktuelleZustandsgrafikToolStripMenuItem, "aktuelleZustandsgrafikToolStripMenuItem");
            this.aktuelleZustandsgrafikToolStripMenuItem.Click += new System.EventHandler(this.aktuelleZustandsgrafikToolStripMenuItem_Click);
            // 
            // programmNeustartenToolStripMenuItem
            // 
            this.programmNeustartenToolStripMenuItem.Name = "programmNeustartenToolStripMenuItem";
            resources.ApplyResources(this.programmNeustartenToolStripMenuItem, "programmNeustartenToolStripMenuItem");
            this.programmNeustartenToolStripMenuItem.Click += new System.EventHandler(this.programmNeustartenToolStripMenuItem_Click);
            // 
            // programmBeendenToolStripMenuItem
            // 
            this.programmBeendenToolStripMenuItem.Name = "programmBeendenToolStripMenuItem";
            resources.ApplyResources(this.programmBeendenToolStripMenuItem, "programmBeendenToolStripMenuItem");
            this.programmBeendenToolStripMenuItem.Click += new System.EventHandler(this.programmBeendenToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportBeständeToolStripMenuItem,
            this.exportBaumlistenToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            // 
            // exportBeständeToolStripMenuItem
            // 
            this.exportBeständeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.nachXMLToolStripMenuItem, this.nachExcelToolStripMenuItem, this.öffneXMLInExcelToolStripMenuItem});
            this.exportBeständeToolStripMenuItem.Name = "exportBeständeToolStripMenuItem";
            resources.ApplyResources(this.exportBeständeToolStripMenuItem, "exportBeständeToolStripMenuItem");
            // 
            // nachXMLToolStripMenuItem
            // 
            this.nachXMLToolStripMenuItem.Name = "nachXMLToolStripMenuItem";
            resources.ApplyResources(this.nachXMLToolStripMenuItem, "nachXMLToolStripMenuItem");
            this.nachXMLToolStripMenuItem.Click += new System.EventHandler(this.nachXMLToolStripMenuItem_Click);
            // 
            // nachExcelToolStripMenuItem
            // 
            this.nachExcelToolStripMenuItem.Name = "nachExcelToolStripMenuItem";
            resources.ApplyResources(this.nachExcelToolStripMenuItem, "nachExcelToolStripMenuItem");
            this.nachExcelToolStripMenuItem.Click += new System.EventHandler(this.nachExcelToolStripMenuItem_Click);
            // 
            // öffneXMLInExcelToolStripMenuItem
            // 
            this.öffneXMLInExcelToolStripMenuItem.Name = "öffneXMLInExcelToolStripMenuItem";
            resources.ApplyResources(this.öffneXMLInExcelToolStripMenuItem, "öffneXMLInExcelToolStripMenuItem");
            this.öffneXMLInExcelToolStripMenuItem.Click += new System.EventHandler(this.öffneXMLInExcelToolStripMenuItem_Click);
            // 
            // exportBaumlistenToolStripMenuItem
            // 
            this.exportBaumlistenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nachXMLToolStripMenuItem1,
            this.öffneXMLInExcelToolStripMenuItem1});
            this.exportBaumlistenToolStripMenuItem.Name = "exportBaumlistenToolStripMenuItem";
            resources.ApplyResources(this.exportBaumlistenToolStripMenuItem, "exportBaumlistenToolStripMenuItem");
            // 
            // nachXMLToolStripMenuItem1
            // 
            this.nachXMLToolStripMenuItem1.Name = "nachXMLToolStripMenuItem1";
            resources.ApplyResources(this.nachXMLToolStripMenuItem1, "nachXMLToolStripMenuItem1");
            this.nachXMLToolStripMenuItem1.Click += new System.EventHandler(this.nachXMLToolStripMenuItem1_Click);
            // 
            // öffneXMLInExcelToolStripMenuItem1
            // 
            this.öffneXMLInExcelToolStripMenuItem1.Name = "öffneXMLInExcelToolStripMenuItem1";
            resources.ApplyResources(this.öffneXMLInExcelToolStripMenuItem1, "öffneXMLInExcelToolStripMenuItem1");
            this.öffneXMLInExcelToolStripMenuItem1.Click += new System.EventHandler(this.öffneXMLInExcelToolStripMenuItem1_Click);
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sprachenToolStripMenuItem,
            this.erweiterteEinstellungenenToolStripMenuItem});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            // 
            // sprachenToolStripMenuItem
            // 
            this.sprachenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deutschToolStripMenuItem,
            this.französischToolStripMenuItem});
            this.sprachenToolStripMenuItem.Name = "sprachenToolStripMenuItem";
            resources.ApplyResources(this.sprachenToolStripMenuItem, "sprachenToolStripMenuItem");
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            resources.ApplyResources(this.deutschToolStripMenuItem, "deutschToolStripMenuItem");
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // französischToolStripMenuItem
            // 
            this.französischToolStripMenuItem.Name = "französischToolStripMenuItem";
            resources.ApplyResources(this.französischToolStripMenuItem, "französischToolStripMenuItem");
            this.französischToolStripMenuItem.Click += new System.EventHandler(this.französischToolStripMenuItem_Click);
            // 
            // erweiterteEinstellungenenToolStripMenuItem
            // 
            this.erweiterteEinstellungenenToolStripMenuItem.Name = "erweiterteEinstellungenenToolStripMenuItem";
            resources.ApplyResources(this.erweiterteEinstellungenenToolStripMenuItem, "erweiterteEinstellungenenToolStripMenuItem");
            this.erweiterteEinstellungenenToolStripMenuItem.Click += new System.EventHandler(this.erweiterteEinstellungenenToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hilfeToolStripMenuItem,
            this.problemMeldenToolStripMenuItem,
            this.überSiWaWaToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.hilfeToolStripMenuItem_Click);
            // 
            // problemMeldenToolStripMenuItem
            // 
            this.problemMeldenToolStripMenuItem.Name = "problemMeldenToolStripMenuItem";
            resources.ApplyResources(this.problemMeldenToolStripMenuItem, "problemMeldenToolStripMenuItem");
            this.problemMeldenToolStripMenuItem.Click += new System.EventHandler(this.problemMeldenToolStripMenuItem_Click);
            // 
            // überSiWaWaToolStripMenuItem
            // 
            this.überSiWaWaToolStripMenuItem.Name = "überSiWaWaToolStripMenuItem";
            resources.ApplyResources(this.überSiWaWaToolStripMenuItem, "überSiWaWaToolStripMenuItem");
            this.überSiWaWaToolStripMenuItem.Click += new System.EventHandler(this.überSiWaWaToolStripMenuItem_Click);
            // 
            // changeColor_contextMenu
            // 
            this.changeColor_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.farbeAendernToolStripMenuItem});
            this.changeColor_contextMenu.Name = "changeColor_contextMenu";
            resources.ApplyResources(this.changeColor_contextMenu, "changeColor_contextMenu");
            // 
            // farbeAendernToolStripMenuItem
            // 
            this.farbeAendernToolStripMenuItem.Name = "farbeAendernToolStripMenuItem";
            resources.ApplyResources(this.farbeAendernToolStripMenuItem, "farbeAendernToolStripMenuItem");
            this.farbeAendernToolStripMenuItem.Click += new System.EventHandler(this.farbeAendernToolStripMenuItem_Click);
            // 
            // zustandsChart_panel
            // 
            this.zustandsChart_panel.BackColor = System.Drawing.Color.Transparent;
            this.zustandsChart_panel.Controls.Add(this.titleBestandeszust_Label);
            this.zustandsChart_panel.Controls.Add(this.bhdKlassenGroesse_NUP);
            this.zustandsChart_panel.Controls.Add(this.klassengroesse_label);
            this.zustandsChart_panel.Controls.Add(this.zustand_chart);
            resources.ApplyResources(this.zustandsChart_panel, "zustandsChart_panel");
            this.zustandsChart_panel.Name = "zustandsChart_panel";
            this.zustandsChart_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.zustandsChart_panel_Paint);
            // 
            // titleBestandeszust_Label
            // 
            resources.ApplyResources(this.titleBestandeszust_Label, "titleBestandeszust_Label");
            this.titleBestandeszust_Label.Name = "titleBestandeszust_Label";
            // 
            // entwicklungsChart_panel
            // 
            this.entwicklungsChart_panel.BackColor = System.Drawing.Color.Transparent;
            this.entwicklungsChart_panel.Controls.Add(this.titleBestandesentw_Label);
            this.entwicklungsChart_panel.Controls.Add(this.entwicklung_chart);
            resources.ApplyResources(this.entwicklungsChart_panel, "entwicklungsChart_panel");
            this.entwicklungsChart_panel.Name = "entwicklungsChart_panel";
            this.entwicklungsChart_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.entwicklungsChart_panel_Paint);
            // 
            // titleBestandesentw_Label
            // 
            resources.ApplyResources(this.titleBestandesentw_Label, "titleBestandesentw_Label");
            this.titleBestandesentw_Label.Name = "titleBestandesentw_Label";
            // 
            // siwawa_form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.entwicklungsChart_panel);
            this.Controls.Add(this.zustandsChart_panel);
            this.Controls.Add(this.einstellungen_panel);
            this.Controls.Add(this.eingriffe_panel);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "siwawa_form";
            this.Tag = "";
            ((System.ComponentModel.ISupportInitialize)(this.bonitaet_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simDauer_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entwicklung_chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zustand_chart)).EndInit();
            this.eingriffe_panel.ResumeLayout(false);
            this.eingriffe_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eingriffe_chart)).EndInit();
            this.eingriffe_contextMenu.ResumeLayout(false);
            this.einstellungen_panel.ResumeLayout(false);
            this.einstellungen_panel.PerformLayout();
            this.bonitaet_hdom_panel.ResumeLayout(false);
            this.bonitaet_hdom_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hdom_numericDropDown)).EndInit();
            this.alter_panel.ResumeLayout(false);
            this.alter_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alterNG_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alterManuel_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bhdKlassenGroesse_NUP)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.changeColor_contextMenu.ResumeLayout(false);
            this.zustandsChart_panel.ResumeLayout(false);
            this.zustandsChart_panel.PerformLayout();
            this.entwicklungsChart_panel.ResumeLayout(false);
            this.entwicklungsChart_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox grundflaeche_textBox;
        private System.Windows.Forms.TextBox stammzahl_textBox;
        private System.Windows.Forms.Label lbl_G_Orig;
        private System.Windows.Forms.Label lbl_N_Orig;
        private System.Windows.Forms.Button StartSim_button;
        private System.Windows.Forms.TextBox ertragsniveau_textBox;
        private System.Windows.Forms.Label lbl_EN;
        private System.Windows.Forms.Label lbl_Baumart;
        private System.Windows.Forms.ComboBox bestandstypen_ComboBox;
        private System.Windows.Forms.Label simulationsdauer_label;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.NumericUpDown bonitaet_numericUpDown;
        private System.Windows.Forms.NumericUpDown simDauer_numericUpDown;
        private System.Windows.Forms.Panel eingriffe_panel;
        private System.Windows.Forms.Label simDauer_Eingriffe_label;
        private System.Windows.Forms.DataVisualization.Charting.Chart eingriffe_chart;
        private System.Windows.Forms.Panel einstellungen_panel;
        private System.Windows.Forms.Label einstellungen_label;
        private System.Windows.Forms.Label eingriffe_klassisch_label;
        private System.Windows.Forms.DataVisualization.Charting.Chart entwicklung_chart;
        private System.Windows.Forms.DataVisualization.Charting.Chart zustand_chart;
        private System.Windows.Forms.NumericUpDown bhdKlassenGroesse_NUP;
        private System.Windows.Forms.Label klassengroesse_label;
        private System.Windows.Forms.RadioButton hdom_radioButton;
        private System.Windows.Forms.RadioButton bonitaet_radioButton;
        private System.Windows.Forms.RadioButton alterManuell_radioButton;
        private System.Windows.Forms.RadioButton alterNG_radioButton;
        private System.Windows.Forms.Panel bonitaet_hdom_panel;
        private System.Windows.Forms.Panel alter_panel;
        private System.Windows.Forms.RadioButton manuell_HD_radioButton;
        private System.Windows.Forms.RadioButton klassische_HD_radioButton;
        private System.Windows.Forms.NumericUpDown hdom_numericDropDown;
        private System.Windows.Forms.NumericUpDown alterManuel_numericUpDown;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simulationSpeichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simulationLadenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmBeendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sprachenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem französischToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überSiWaWaToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip eingriffe_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem alleEingriffeLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmNeustartenToolStripMenuItem;
        private System.Windows.Forms.Label eingriffe_manuell_label;
        private System.Windows.Forms.ToolStripMenuItem erweiterteEinstellungenenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eingriffLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.TextBox bisherigeNutzung_textBox;
        private System.Windows.Forms.Label bisherigeNutzung_label;
        private System.Windows.Forms.ContextMenuStrip changeColor_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem farbeAendernToolStripMenuItem;
        private System.Windows.Forms.Panel zustandsChart_panel;
        private System.Windows.Forms.Panel entwicklungsChart_panel;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBaumlistenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBeständeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem öffneXMLInExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachXMLToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem öffneXMLInExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem problemMeldenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktuelleEntwicklungsgrafikToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktuelleZustandsgrafikToolStripMenuItem;
        private System.Windows.Forms.Label titleBestandeszust_Label;
        private System.Windows.Forms.Label titleBestandesentw_Label;
        private System.Windows.Forms.NumericUpDown alterNG_numericUpDown;
    }
}

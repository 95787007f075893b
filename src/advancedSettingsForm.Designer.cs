namespace SiWaWa
{
    partial class advancedSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(advancedSettingsForm));
            this.saveAdvancedSettings_button = new System.Windows.Forms.Button();
            this.cancelAdvancedSettings_button = new System.Windows.Forms.Button();
            this.lueckenGroesse_Label = new System.Windows.Forms.Label();
            this.lueckengroesse_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DRO_label = new System.Windows.Forms.Label();
            this.dro_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.series_colorDialog = new System.Windows.Forms.ColorDialog();
            this.farbeLebendig_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.farbeLebendig_button = new System.Windows.Forms.Button();
            this.farbeVerdraengt_Button = new System.Windows.Forms.Button();
            this.farbeGeerntet_Button = new System.Windows.Forms.Button();
            this.farbeinst_GroupBox = new System.Windows.Forms.GroupBox();
            this.einstellungen_tabControll = new System.Windows.Forms.TabControl();
            this.simEinst_tabPage = new System.Windows.Forms.TabPage();
            this.prgEinst_tabPage = new System.Windows.Forms.TabPage();
            this.berechneErtragsniveau_checkBox = new System.Windows.Forms.CheckBox();
            this.berechneErtragsniveau_label = new System.Windows.Forms.Label();
            this.zuruecksetzen_button = new System.Windows.Forms.Button();
            this.lueckenGroessePrg_Label = new System.Windows.Forms.Label();
            this.droPrg_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lueckengroessePrg_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DROPrg_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lueckengroesse_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dro_NumericUpDown)).BeginInit();
            this.farbeinst_GroupBox.SuspendLayout();
            this.einstellungen_tabControll.SuspendLayout();
            this.simEinst_tabPage.SuspendLayout();
            this.prgEinst_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.droPrg_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueckengroessePrg_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // saveAdvancedSettings_button
            // 
            resources.ApplyResources(this.saveAdvancedSettings_button, "saveAdvancedSettings_button");
            this.saveAdvancedSettings_button.Name = "saveAdvancedSettings_button";
            this.saveAdvancedSettings_button.UseVisualStyleBackColor = true;
            this.saveAdvancedSettings_button.Click += new System.EventHandler(this.saveAdvancedSettings_button_Click);
            // 
            // cancelAdvancedSettings_button
            // 
            resources.ApplyResources(this.cancelAdvancedSettings_button, "cancelAdvancedSettings_button");
            this.cancelAdvancedSettings_button.Name = "cancelAdvancedSettings_button";
            this.cancelAdvancedSettings_button.UseVisualStyleBackColor = true;
            this.cancelAdvancedSettings_button.Click += new System.EventHandler(this.cancelAdvancedSettings_button_Click);
            // 
            // lueckenGroesse_Label
            // 
            resources.ApplyResources(this.lueckenGroesse_Label, "lueckenGroesse_Label");
            this.lueckenGroesse_Label.Name = "lueckenGroesse_Label";
            // 
            // lueckengroesse_NumericUpDown
            // 
            resources.ApplyResources(this.lueckengroesse_NumericUpDown, "lueckengroesse_NumericUpDown");
            this.lueckengroesse_NumericUpDown.Name = "lueckengroesse_NumericUpDown";
            // 
            // DRO_label
            // 
            resources.ApplyResources(this.DRO_label, "DRO_label");
            this.DRO_label.Name = "DRO_label";
            // 
            // dro_NumericUpDown
            // 
            this.dro_NumericUpDown.DecimalPlaces = 3;
            this.dro_NumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.dro_NumericUpDown, "dro_NumericUpDown");
            this.dro_NumericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dro_NumericUpDown.Name = "dro_NumericUpDown";
            this.dro_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // farbeLebendig_label
            // 
            resources.ApplyResources(this.farbeLebendig_label, "farbeLebendig_label");
            this.farbeLebendig_label.Name = "farbeLebendig_label";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // farbeLebendig_button
            // 
            resources.ApplyResources(this.farbeLebendig_button, "farbeLebendig_button");
            this.farbeLebendig_button.Name = "farbeLebendig_button";
            this.farbeLebendig_button.UseVisualStyleBackColor = true;
            this.farbeLebendig_button.Click += new System.EventHandler(this.farbeLebendig_button_Click);
            // 
            // farbeVerdraengt_Button
            // 
            resources.ApplyResources(this.farbeVerdraengt_Button, "farbeVerdraengt_Button");
            this.farbeVerdraengt_Button.Name = "farbeVerdraengt_Button";
            this.farbeVerdraengt_Button.UseVisualStyleBackColor = true;
            this.farbeVerdraengt_Button.Click += new System.EventHandler(this.farbeVerdraengt_Button_Click);
            // 
            // farbeGeerntet_Button
            // 
            resources.ApplyResources(this.farbeGeerntet_Button, "farbeGeerntet_Button");
            this.farbeGeerntet_Button.Name = "farbeGeerntet_Button";
            this.farbeGeerntet_Button.UseVisualStyleBackColor = true;
            this.farbeGeerntet_Button.Click += new System.EventHandler(this.farbeGeerntet_Button_Click);
            // 
            // farbeinst_GroupBox
            // 
            this.farbeinst_GroupBox.Controls.Add(this.farbeGeerntet_Button);
            this.farbeinst_GroupBox.Controls.Add(this.farbeVerdraengt_Button);
            this.farbeinst_GroupBox.Controls.Add(this.farbeLebendig_button);
            this.farbeinst_GroupBox.Controls.Add(this.label2);
            this.farbeinst_GroupBox.Controls.Add(this.label1);
            this.farbeinst_GroupBox.Controls.Add(this.farbeLebendig_label);
            resources.ApplyResources(this.farbeinst_GroupBox, "farbeinst_GroupBox");
            this.farbeinst_GroupBox.Name = "farbeinst_GroupBox";
            this.farbeinst_GroupBox.TabStop = false;
            // 
            // einstellungen_tabControll
            // 
            this.einstellungen_tabControll.Controls.Add(this.simEinst_tabPage);
            this.einstellungen_tabControll.Controls.Add(this.prgEinst_tabPage);
            resources.ApplyResources(this.einstellungen_tabControll, "einstellungen_tabControll");
            this.einstellungen_tabControll.Name = "einstellungen_tabControll";
            this.einstellungen_tabControll.SelectedIndex = 0;
            // 
            // simEinst_tabPage
            // 
            this.simEinst_tabPage.Controls.Add(this.lueckenGroesse_Label);
            this.simEinst_tabPage.Controls.Add(this.dro_NumericUpDown);
            this.simEinst_tabPage.Controls.Add(this.lueckengroesse_NumericUpDown);
            this.simEinst_tabPage.Controls.Add(this.DRO_label);
            resources.ApplyResources(this.simEinst_tabPage, "simEinst_tabPage");
            this.simEinst_tabPage.Name = "simEinst_tabPage";
            this.simEinst_tabPage.UseVisualStyleBackColor = true;
            // 
            // prgEinst_tabPage
            // 
            this.prgEinst_tabPage.Controls.Add(this.berechneErtragsniveau_checkBox);
            this.prgEinst_tabPage.Controls.Add(this.berechneErtragsniveau_label);
            this.prgEinst_tabPage.Controls.Add(this.zuruecksetzen_button);
            this.prgEinst_tabPage.Controls.Add(this.lueckenGroessePrg_Label);
            this.prgEinst_tabPage.Controls.Add(this.droPrg_NumericUpDown);
            this.prgEinst_tabPage.Controls.Add(this.farbeinst_GroupBox);
            this.prgEinst_tabPage.Controls.Add(this.lueckengroessePrg_NumericUpDown);
            this.prgEinst_tabPage.Controls.Add(this.DROPrg_label);
            resources.ApplyResources(this.prgEinst_tabPage, "prgEinst_tabPage");
            this.prgEinst_tabPage.Name = "prgEinst_tabPage";
            this.prgEinst_tabPage.UseVisualStyleBackColor = true;
            // 
            // berechneErtragsniveau_checkBox
            // 
            resources.ApplyResources(this.berechneErtragsniveau_checkBox, "berechneErtragsniveau_checkBox");
            this.berechneErtragsniveau_checkBox.Checked = true;
            this.berechneErtragsniveau_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.berechneErtragsniveau_checkBox.Name = "berechneErtragsniveau_checkBox";
            this.berechneErtragsniveau_checkBox.UseVisualStyleBackColor = true;
            // 
            // berechneErtragsniveau_label
            // 
            resources.ApplyResources(this.berechneErtragsniveau_label, "berechneErtragsniveau_label");
            this.berechneErtragsniveau_label.Name = "berechneErtragsniveau_label";
            // 
            // zuruecksetzen_button
            // 
            resources.ApplyResources(this.zuruecksetzen_button, "zuruecksetzen_button");
            this.zuruecksetzen_button.Name = "zuruecksetzen_button";
            this.zuruecksetzen_button.UseVisualStyleBackColor = true;
            this.zuruecksetzen_button.Click += new System.EventHandler(this.zuruecksetzen_button_Click);
            // 
            // lueckenGroessePrg_Label
            // 
            resources.ApplyResources(this.lueckenGroessePrg_Label, "lueckenGroessePrg_Label");
            this.lueckenGroessePrg_Label.Name = "lueckenGroessePrg_Label";
            // 
            // droPrg_NumericUpDown
            // 
            this.droPrg_NumericUpDown.DecimalPlaces = 3;
            this.droPrg_NumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.droPrg_NumericUpDown, "droPrg_NumericUpDown");
            this.droPrg_NumericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.droPrg_NumericUpDown.Name = "droPrg_NumericUpDown";
            this.droPrg_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lueckengroessePrg_NumericUpDown
            // 
            resources.ApplyResources(this.lueckengroessePrg_NumericUpDown, "lueckengroessePrg_NumericUpDown");
            this.lueckengroessePrg_NumericUpDown.Name = "lueckengroessePrg_NumericUpDown";
            // 
            // DROPrg_label
            // 
            resources.ApplyResources(this.DROPrg_label, "DROPrg_label");
            this.DROPrg_label.Name = "DROPrg_label";
            // 
            // advancedSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.einstellungen_tabControll);
            this.Controls.Add(this.cancelAdvancedSettings_button);
            this.Controls.Add(this.saveAdvancedSettings_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "advancedSettingsForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.lueckengroesse_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dro_NumericUpDown)).EndInit();
            this.farbeinst_GroupBox.ResumeLayout(false);
            this.farbeinst_GroupBox.PerformLayout();
            this.einstellungen_tabControll.ResumeLayout(false);
            this.simEinst_tabPage.ResumeLayout(false);
            this.simEinst_tabPage.PerformLayout();
            this.prgEinst_tabPage.ResumeLayout(false);
            this.prgEinst_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.droPrg_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueckengroessePrg_NumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button saveAdvancedSettings_button;
        private System.Windows.Forms.Button cancelAdvancedSettings_button;
        private System.Windows.Forms.Label lueckenGroesse_Label;
        private System.Windows.Forms.NumericUpDown lueckengroesse_NumericUpDown;
        private System.Windows.Forms.Label DRO_label;
        private System.Windows.Forms.NumericUpDown dro_NumericUpDown;
        private System.Windows.Forms.ColorDialog series_colorDialog;
        private System.Windows.Forms.Label farbeLebendig_label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button farbeLebendig_button;
        private System.Windows.Forms.Button farbeVerdraengt_Button;
        private System.Windows.Forms.Button farbeGeerntet_Button;
        private System.Windows.Forms.GroupBox farbeinst_GroupBox;
        private System.Windows.Forms.TabControl einstellungen_tabControll;
        private System.Windows.Forms.TabPage simEinst_tabPage;
        private System.Windows.Forms.TabPage prgEinst_tabPage;
        private System.Windows.Forms.Label lueckenGroessePrg_Label;
        private System.Windows.Forms.NumericUpDown droPrg_NumericUpDown;
        private System.Windows.Forms.NumericUpDown lueckengroessePrg_NumericUpDown;
        private System.Windows.Forms.Label DROPrg_label;
        private System.Windows.Forms.Button zuruecksetzen_button;
        private System.Windows.Forms.CheckBox berechneErtragsniveau_checkBox;
        private System.Windows.Forms.Label berechneErtragsniveau_label;
    }
}

namespace LANNOLOR.Chart.PropertyControls
{
    partial class LegendControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.checkEditVisible = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditColorizedText = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMarginHorizontal = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMarginVertical = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizedText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginHorizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginVertical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditVisible
            // 
            this.checkEditVisible.Location = new System.Drawing.Point(4, 4);
            this.checkEditVisible.Name = "checkEditVisible";
            this.checkEditVisible.Properties.Caption = "Visible";
            this.checkEditVisible.Size = new System.Drawing.Size(75, 19);
            this.checkEditVisible.TabIndex = 0;
            this.checkEditVisible.CheckedChanged += new System.EventHandler(this.CheckEditVisible_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEditAlignment);
            this.panelControl1.Controls.Add(this.checkEditColorizedText);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.spinEditMarginHorizontal);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.spinEditMarginVertical);
            this.panelControl1.Location = new System.Drawing.Point(4, 30);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(419, 130);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Alignment";
            // 
            // comboBoxEditAlignment
            // 
            this.comboBoxEditAlignment.Location = new System.Drawing.Point(113, 7);
            this.comboBoxEditAlignment.Name = "comboBoxEditAlignment";
            this.comboBoxEditAlignment.Properties.Sorted = true;
            this.comboBoxEditAlignment.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditAlignment.TabIndex = 1;
            this.comboBoxEditAlignment.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditAlignment_SelectedValueChanged);
            // 
            // checkEditColorizedText
            // 
            this.checkEditColorizedText.Location = new System.Drawing.Point(7, 36);
            this.checkEditColorizedText.Name = "checkEditColorizedText";
            this.checkEditColorizedText.Properties.Caption = "Text in series colours";
            this.checkEditColorizedText.Size = new System.Drawing.Size(206, 19);
            this.checkEditColorizedText.TabIndex = 2;
            this.checkEditColorizedText.CheckedChanged += new System.EventHandler(this.CheckEditColorizedText_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Horizontal margin";
            // 
            // spinEditMarginHorizontal
            // 
            this.spinEditMarginHorizontal.Location = new System.Drawing.Point(113, 65);
            this.spinEditMarginHorizontal.Name = "spinEditMarginHorizontal";
            this.spinEditMarginHorizontal.Size = new System.Drawing.Size(100, 20);
            this.spinEditMarginHorizontal.TabIndex = 4;
            this.spinEditMarginHorizontal.ValueChanged += new System.EventHandler(this.SpinEditMarginHorizontal_ValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 97);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Vertical margin";
            // 
            // spinEditMarginVertical
            // 
            this.spinEditMarginVertical.Location = new System.Drawing.Point(113, 94);
            this.spinEditMarginVertical.Name = "spinEditMarginVertical";
            this.spinEditMarginVertical.Size = new System.Drawing.Size(100, 20);
            this.spinEditMarginVertical.TabIndex = 6;
            this.spinEditMarginVertical.ValueChanged += new System.EventHandler(this.SpinEditMarginVertical_ValueChanged);
            // 
            // LegendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.checkEditVisible);
            this.Name = "LegendControl";
            this.Size = new System.Drawing.Size(426, 342);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizedText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginHorizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMarginVertical.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditVisible;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAlignment;
        private DevExpress.XtraEditors.CheckEdit checkEditColorizedText;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEditMarginHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEditMarginVertical;
    }
}

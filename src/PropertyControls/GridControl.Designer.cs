namespace LANNOLOR.Chart.PropertyControls
{
    partial class GridControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditGridVisible = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditVerticalLinesVisible = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorEditLinesColor = new DevExpress.XtraEditors.ColorEdit();
            this.spinEditLinesWidth = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditLinesStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVerticalLinesVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLinesColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinesStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditGridVisible
            // 
            this.checkEditGridVisible.Location = new System.Drawing.Point(4, 4);
            this.checkEditGridVisible.Name = "checkEditGridVisible";
            this.checkEditGridVisible.Properties.Caption = "Visible";
            this.checkEditGridVisible.Size = new System.Drawing.Size(75, 19);
            this.checkEditGridVisible.TabIndex = 0;
            this.checkEditGridVisible.CheckedChanged += new System.EventHandler(this.CheckEditGridVisible_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.checkedListBoxControl1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.checkEditVerticalLinesVisible);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.colorEditLinesColor);
            this.panelControl1.Controls.Add(this.spinEditLinesWidth);
            this.panelControl1.Controls.Add(this.comboBoxEditLinesStyle);
            this.panelControl1.Location = new System.Drawing.Point(4, 30);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(419, 154);
            this.panelControl1.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(121, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Show horizontal grid lines";
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.Location = new System.Drawing.Point(7, 57);
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.Size = new System.Drawing.Size(312, 41);
            this.checkedListBoxControl1.TabIndex = 9;
            this.checkedListBoxControl1.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.CheckedListBoxControl1_ItemCheck);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(219, 104);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(25, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Color";
            // 
            // checkEditVerticalLinesVisible
            // 
            this.checkEditVerticalLinesVisible.Location = new System.Drawing.Point(7, 7);
            this.checkEditVerticalLinesVisible.Name = "checkEditVerticalLinesVisible";
            this.checkEditVerticalLinesVisible.Properties.Caption = "Show vertical grid lines";
            this.checkEditVerticalLinesVisible.Size = new System.Drawing.Size(164, 19);
            this.checkEditVerticalLinesVisible.TabIndex = 2;
            this.checkEditVerticalLinesVisible.CheckedChanged += new System.EventHandler(this.CheckEditVerticalLinesVisible_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(113, 104);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Width";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 104);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Style";
            // 
            // colorEditLinesColor
            // 
            this.colorEditLinesColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditLinesColor.Location = new System.Drawing.Point(219, 123);
            this.colorEditLinesColor.Name = "colorEditLinesColor";
            this.colorEditLinesColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditLinesColor.Size = new System.Drawing.Size(100, 20);
            this.colorEditLinesColor.TabIndex = 5;
            this.colorEditLinesColor.EditValueChanged += new System.EventHandler(this.ColorEditLinesColor_EditValueChanged);
            // 
            // spinEditLinesWidth
            // 
            this.spinEditLinesWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLinesWidth.Location = new System.Drawing.Point(113, 123);
            this.spinEditLinesWidth.Name = "spinEditLinesWidth";
            this.spinEditLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLinesWidth.Size = new System.Drawing.Size(100, 20);
            this.spinEditLinesWidth.TabIndex = 4;
            this.spinEditLinesWidth.ValueChanged += new System.EventHandler(this.SpinEditLinesWidth_ValueChanged);
            // 
            // comboBoxEditLinesStyle
            // 
            this.comboBoxEditLinesStyle.Location = new System.Drawing.Point(7, 123);
            this.comboBoxEditLinesStyle.Name = "comboBoxEditLinesStyle";
            this.comboBoxEditLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLinesStyle.Properties.Sorted = true;
            this.comboBoxEditLinesStyle.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLinesStyle.TabIndex = 3;
            this.comboBoxEditLinesStyle.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditLinesStyle_SelectedValueChanged);
            // 
            // GridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.checkEditGridVisible);
            this.Name = "GridControl";
            this.Size = new System.Drawing.Size(426, 342);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVerticalLinesVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLinesColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinesStyle.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditGridVisible;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ColorEdit colorEditLinesColor;
        private DevExpress.XtraEditors.SpinEdit spinEditLinesWidth;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinesStyle;
        private DevExpress.XtraEditors.CheckEdit checkEditVerticalLinesVisible;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
    }
}

namespace LANNOLOR.Chart.PropertyControls
{
    partial class ItemsControl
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Series";
            // 
            // comboBoxEditSeries
            // 
            this.comboBoxEditSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditSeries.Location = new System.Drawing.Point(50, 4);
            this.comboBoxEditSeries.Name = "comboBoxEditSeries";
            this.comboBoxEditSeries.Size = new System.Drawing.Size(372, 20);
            this.comboBoxEditSeries.TabIndex = 1;
            this.comboBoxEditSeries.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditSeries_SelectedValueChanged);
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGridControl1.Location = new System.Drawing.Point(4, 30);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.Size = new System.Drawing.Size(418, 308);
            this.propertyGridControl1.TabIndex = 2;
            // 
            // ItemsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGridControl1);
            this.Controls.Add(this.comboBoxEditSeries);
            this.Controls.Add(this.labelControl1);
            this.Name = "ItemsControl";
            this.Size = new System.Drawing.Size(426, 342);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSeries;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
    }
}

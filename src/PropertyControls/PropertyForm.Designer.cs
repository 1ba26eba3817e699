namespace LANNOLOR.Chart.PropertyControls
{
    partial class PropertyForm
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
            this.propertyControl1 = new LANNOLOR.Chart.PropertyControls.PropertyControl();
            this.SuspendLayout();
            // 
            // propertyControl1
            // 
            this.propertyControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyControl1.Location = new System.Drawing.Point(12, 12);
            this.propertyControl1.Name = "propertyControl1";
            this.propertyControl1.Size = new System.Drawing.Size(260, 237);
            this.propertyControl1.StylePresenter = null;
            this.propertyControl1.TabIndex = 0;
            // 
            // PropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.propertyControl1);
            this.Name = "PropertyForm";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        private PropertyControl propertyControl1;

    }
}

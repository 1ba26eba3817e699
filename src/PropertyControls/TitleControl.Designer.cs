namespace LANNOLOR.Chart.PropertyControls
{
    partial class TitleControl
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
            this.textEditTitleText = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTitleVisible = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEditTitleFont = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEditSubtitleFont = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditSubtitleVisible = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSubtitleText = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitleText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSubtitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSubtitleVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubtitleText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditTitleText
            // 
            this.textEditTitleText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditTitleText.Location = new System.Drawing.Point(26, 47);
            this.textEditTitleText.Name = "textEditTitleText";
            this.textEditTitleText.Size = new System.Drawing.Size(506, 20);
            this.textEditTitleText.TabIndex = 4;
            this.textEditTitleText.EditValueChanged += new System.EventHandler(this.TextEditTitleText_EditValueChanged);
            // 
            // checkEditTitleVisible
            // 
            this.checkEditTitleVisible.Location = new System.Drawing.Point(7, 22);
            this.checkEditTitleVisible.Name = "checkEditTitleVisible";
            this.checkEditTitleVisible.Properties.Caption = "Title visible";
            this.checkEditTitleVisible.Size = new System.Drawing.Size(119, 19);
            this.checkEditTitleVisible.TabIndex = 3;
            this.checkEditTitleVisible.CheckedChanged += new System.EventHandler(this.CheckEditTitleVisible_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.buttonEditTitleFont);
            this.groupControl1.Controls.Add(this.checkEditTitleVisible);
            this.groupControl1.Controls.Add(this.textEditTitleText);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(539, 102);
            this.groupControl1.TabIndex = 6;
            // 
            // buttonEditTitleFont
            // 
            this.buttonEditTitleFont.EditValue = "Font";
            this.buttonEditTitleFont.Location = new System.Drawing.Point(26, 73);
            this.buttonEditTitleFont.Name = "buttonEditTitleFont";
            this.buttonEditTitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditTitleFont.Properties.ReadOnly = true;
            this.buttonEditTitleFont.Size = new System.Drawing.Size(100, 20);
            this.buttonEditTitleFont.TabIndex = 32;
            this.buttonEditTitleFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditTitleFont_ButtonClick);
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Controls.Add(this.buttonEditSubtitleFont);
            this.groupControl2.Controls.Add(this.checkEditSubtitleVisible);
            this.groupControl2.Controls.Add(this.textEditSubtitleText);
            this.groupControl2.Location = new System.Drawing.Point(3, 111);
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(539, 102);
            this.groupControl2.TabIndex = 7;
            // 
            // buttonEditSubtitleFont
            // 
            this.buttonEditSubtitleFont.EditValue = "Font";
            this.buttonEditSubtitleFont.Location = new System.Drawing.Point(26, 73);
            this.buttonEditSubtitleFont.Name = "buttonEditSubtitleFont";
            this.buttonEditSubtitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditSubtitleFont.Properties.ReadOnly = true;
            this.buttonEditSubtitleFont.Size = new System.Drawing.Size(100, 20);
            this.buttonEditSubtitleFont.TabIndex = 32;
            this.buttonEditSubtitleFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditSubtitleFont_ButtonClick);
            // 
            // checkEditSubtitleVisible
            // 
            this.checkEditSubtitleVisible.Location = new System.Drawing.Point(7, 22);
            this.checkEditSubtitleVisible.Name = "checkEditSubtitleVisible";
            this.checkEditSubtitleVisible.Properties.Caption = "Subtitle visible";
            this.checkEditSubtitleVisible.Size = new System.Drawing.Size(119, 19);
            this.checkEditSubtitleVisible.TabIndex = 3;
            this.checkEditSubtitleVisible.CheckedChanged += new System.EventHandler(this.CheckEditSubtitleVisible_CheckedChanged);
            // 
            // textEditSubtitleText
            // 
            this.textEditSubtitleText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditSubtitleText.Location = new System.Drawing.Point(26, 47);
            this.textEditSubtitleText.Name = "textEditSubtitleText";
            this.textEditSubtitleText.Size = new System.Drawing.Size(506, 20);
            this.textEditSubtitleText.TabIndex = 4;
            this.textEditSubtitleText.EditValueChanged += new System.EventHandler(this.TextEditSubtitleText_EditValueChanged);
            // 
            // TitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "TitleControl";
            this.Size = new System.Drawing.Size(545, 378);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitleText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSubtitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSubtitleVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubtitleText.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditTitleText;
        private DevExpress.XtraEditors.CheckEdit checkEditTitleVisible;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEditTitleFont;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditSubtitleVisible;
        private DevExpress.XtraEditors.TextEdit textEditSubtitleText;
        private DevExpress.XtraEditors.ButtonEdit buttonEditSubtitleFont;
    }
}

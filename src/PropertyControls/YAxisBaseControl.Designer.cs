namespace LANNOLOR.Chart.PropertyControls
{
    partial class YAxisBaseControl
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEditMargin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEditIntervalTo = new DevExpress.XtraEditors.TextEdit();
            this.textEditIntervalFrom = new DevExpress.XtraEditors.TextEdit();
            this.checkEditInverted = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonIntervalZoomToAll = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.spinEditTickmarksMinorCount = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.spinEditTickmarksMajorSpan = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditTickmarksCustom = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1000Separator = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.buttonEditLabelFont = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditTitleUserDefined = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditTitleFont = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditTitleText = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTitleVisible = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIntervalTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIntervalFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInverted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTickmarksMinorCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTickmarksMajorSpan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTickmarksCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1000Separator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLabelFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitleText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.textEditMargin);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.textEditIntervalTo);
            this.groupControl1.Controls.Add(this.textEditIntervalFrom);
            this.groupControl1.Controls.Add(this.checkEditInverted);
            this.groupControl1.Controls.Add(this.simpleButtonIntervalZoomToAll);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(614, 140);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Interval";
            // 
            // textEditMargin
            // 
            this.textEditMargin.Location = new System.Drawing.Point(30, 111);
            this.textEditMargin.Name = "textEditMargin";
            this.textEditMargin.Properties.Mask.EditMask = "\\-{0,1}\\d+(.\\d+){0,1}";
            this.textEditMargin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditMargin.Properties.Mask.ShowPlaceHolders = false;
            this.textEditMargin.Size = new System.Drawing.Size(100, 20);
            this.textEditMargin.TabIndex = 12;
            this.textEditMargin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.TextEditMargin_EditValueChanging);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(30, 92);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(32, 13);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "Margin";
            // 
            // textEditIntervalTo
            // 
            this.textEditIntervalTo.Location = new System.Drawing.Point(113, 41);
            this.textEditIntervalTo.Name = "textEditIntervalTo";
            this.textEditIntervalTo.Properties.Mask.EditMask = "\\-{0,1}\\d+(.\\d+){0,1}";
            this.textEditIntervalTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditIntervalTo.Properties.Mask.ShowPlaceHolders = false;
            this.textEditIntervalTo.Size = new System.Drawing.Size(100, 20);
            this.textEditIntervalTo.TabIndex = 10;
            this.textEditIntervalTo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.TextEditIntervalTo_EditValueChanging);
            // 
            // textEditIntervalFrom
            // 
            this.textEditIntervalFrom.Location = new System.Drawing.Point(7, 41);
            this.textEditIntervalFrom.Name = "textEditIntervalFrom";
            this.textEditIntervalFrom.Properties.Mask.EditMask = "\\-{0,1}\\d+(.\\d+){0,1}";
            this.textEditIntervalFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditIntervalFrom.Properties.Mask.ShowPlaceHolders = false;
            this.textEditIntervalFrom.Size = new System.Drawing.Size(100, 20);
            this.textEditIntervalFrom.TabIndex = 9;
            this.textEditIntervalFrom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.TextEditIntervalFrom_EditValueChanging);
            // 
            // checkEditInverted
            // 
            this.checkEditInverted.Location = new System.Drawing.Point(30, 67);
            this.checkEditInverted.Name = "checkEditInverted";
            this.checkEditInverted.Properties.AutoWidth = true;
            this.checkEditInverted.Properties.Caption = "Reverse axis";
            this.checkEditInverted.Size = new System.Drawing.Size(84, 19);
            this.checkEditInverted.TabIndex = 8;
            this.checkEditInverted.CheckedChanged += new System.EventHandler(this.CheckEditInverted_CheckedChanged);
            // 
            // simpleButtonIntervalZoomToAll
            // 
            this.simpleButtonIntervalZoomToAll.Location = new System.Drawing.Point(219, 39);
            this.simpleButtonIntervalZoomToAll.Name = "simpleButtonIntervalZoomToAll";
            this.simpleButtonIntervalZoomToAll.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonIntervalZoomToAll.TabIndex = 7;
            this.simpleButtonIntervalZoomToAll.Text = "Zoom to all";
            this.simpleButtonIntervalZoomToAll.Click += new System.EventHandler(this.SimpleButtonIntervalZoomToAll_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(113, 22);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "To";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "From";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Controls.Add(this.panelControl1);
            this.groupControl2.Controls.Add(this.checkEditTickmarksCustom);
            this.groupControl2.Location = new System.Drawing.Point(3, 149);
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(614, 90);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Tickmarks";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.spinEditTickmarksMinorCount);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.spinEditTickmarksMajorSpan);
            this.panelControl1.Location = new System.Drawing.Point(5, 30);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(604, 57);
            this.panelControl1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 27);
            this.label1.TabIndex = 10;
            this.label1.Text = "Interval between major marks";
            // 
            // spinEditTickmarksMinorCount
            // 
            this.spinEditTickmarksMinorCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTickmarksMinorCount.Location = new System.Drawing.Point(131, 32);
            this.spinEditTickmarksMinorCount.Name = "spinEditTickmarksMinorCount";
            this.spinEditTickmarksMinorCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTickmarksMinorCount.Size = new System.Drawing.Size(100, 20);
            this.spinEditTickmarksMinorCount.TabIndex = 8;
            this.spinEditTickmarksMinorCount.EditValueChanged += new System.EventHandler(this.SpinEditTickmarksMinorCount_EditValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(128, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 27);
            this.label2.TabIndex = 11;
            this.label2.Text = "Number of minor marks";
            // 
            // spinEditTickmarksMajorSpan
            // 
            this.spinEditTickmarksMajorSpan.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTickmarksMajorSpan.Location = new System.Drawing.Point(25, 32);
            this.spinEditTickmarksMajorSpan.Name = "spinEditTickmarksMajorSpan";
            this.spinEditTickmarksMajorSpan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTickmarksMajorSpan.Size = new System.Drawing.Size(100, 20);
            this.spinEditTickmarksMajorSpan.TabIndex = 5;
            this.spinEditTickmarksMajorSpan.EditValueChanged += new System.EventHandler(this.SpinEditTickmarksMajorSpan_EditValueChanged);
            // 
            // checkEditTickmarksCustom
            // 
            this.checkEditTickmarksCustom.Location = new System.Drawing.Point(7, 5);
            this.checkEditTickmarksCustom.Name = "checkEditTickmarksCustom";
            this.checkEditTickmarksCustom.Properties.Caption = "User defined tickmarks";
            this.checkEditTickmarksCustom.Size = new System.Drawing.Size(131, 19);
            this.checkEditTickmarksCustom.TabIndex = 4;
            this.checkEditTickmarksCustom.CheckedChanged += new System.EventHandler(this.CheckEditTickmarksCustom_CheckedChanged);
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.checkEdit1000Separator);
            this.groupControl4.Controls.Add(this.spinEditDecimals);
            this.groupControl4.Controls.Add(this.buttonEditLabelFont);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Location = new System.Drawing.Point(3, 245);
            this.groupControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl4.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(614, 93);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = "Labels";
            // 
            // checkEdit1000Separator
            // 
            this.checkEdit1000Separator.Location = new System.Drawing.Point(136, 41);
            this.checkEdit1000Separator.Name = "checkEdit1000Separator";
            this.checkEdit1000Separator.Properties.Caption = "Use 1000 separator";
            this.checkEdit1000Separator.Size = new System.Drawing.Size(131, 19);
            this.checkEdit1000Separator.TabIndex = 10;
            this.checkEdit1000Separator.CheckedChanged += new System.EventHandler(this.CheckEdit1000Separator_CheckedChanged);
            // 
            // spinEditDecimals
            // 
            this.spinEditDecimals.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDecimals.Location = new System.Drawing.Point(30, 41);
            this.spinEditDecimals.Name = "spinEditDecimals";
            this.spinEditDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDecimals.Size = new System.Drawing.Size(100, 20);
            this.spinEditDecimals.TabIndex = 10;
            this.spinEditDecimals.EditValueChanged += new System.EventHandler(this.SpinEditDecimals_EditValueChanged);
            // 
            // buttonEditLabelFont
            // 
            this.buttonEditLabelFont.EditValue = "Font";
            this.buttonEditLabelFont.Location = new System.Drawing.Point(30, 67);
            this.buttonEditLabelFont.Name = "buttonEditLabelFont";
            this.buttonEditLabelFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditLabelFont.Properties.ReadOnly = true;
            this.buttonEditLabelFont.Properties.Click += new System.EventHandler(this.ButtonEditLabelFont_Properties_Click);
            this.buttonEditLabelFont.Size = new System.Drawing.Size(100, 20);
            this.buttonEditLabelFont.TabIndex = 31;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(30, 22);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(41, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Decimals";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl3.Controls.Add(this.checkEditTitleUserDefined);
            this.groupControl3.Controls.Add(this.buttonEditTitleFont);
            this.groupControl3.Controls.Add(this.textEditTitleText);
            this.groupControl3.Controls.Add(this.checkEditTitleVisible);
            this.groupControl3.Location = new System.Drawing.Point(3, 344);
            this.groupControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl3.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(614, 106);
            this.groupControl3.TabIndex = 5;
            this.groupControl3.Text = "Title";
            // 
            // checkEditTitleUserDefined
            // 
            this.checkEditTitleUserDefined.Location = new System.Drawing.Point(30, 30);
            this.checkEditTitleUserDefined.Name = "checkEditTitleUserDefined";
            this.checkEditTitleUserDefined.Properties.AutoWidth = true;
            this.checkEditTitleUserDefined.Properties.Caption = "User defined text";
            this.checkEditTitleUserDefined.Size = new System.Drawing.Size(106, 19);
            this.checkEditTitleUserDefined.TabIndex = 32;
            this.checkEditTitleUserDefined.CheckedChanged += new System.EventHandler(this.CheckEditTitleUserDefined_CheckedChanged);
            // 
            // buttonEditTitleFont
            // 
            this.buttonEditTitleFont.EditValue = "Font";
            this.buttonEditTitleFont.Location = new System.Drawing.Point(30, 81);
            this.buttonEditTitleFont.Name = "buttonEditTitleFont";
            this.buttonEditTitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditTitleFont.Properties.ReadOnly = true;
            this.buttonEditTitleFont.Size = new System.Drawing.Size(100, 20);
            this.buttonEditTitleFont.TabIndex = 31;
            this.buttonEditTitleFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditTitleFont_ButtonClick);
            // 
            // textEditTitleText
            // 
            this.textEditTitleText.Location = new System.Drawing.Point(30, 55);
            this.textEditTitleText.Name = "textEditTitleText";
            this.textEditTitleText.Size = new System.Drawing.Size(206, 20);
            this.textEditTitleText.TabIndex = 10;
            this.textEditTitleText.EditValueChanged += new System.EventHandler(this.TextEditTitleText_EditValueChanged);
            // 
            // checkEditTitleVisible
            // 
            this.checkEditTitleVisible.Location = new System.Drawing.Point(5, 5);
            this.checkEditTitleVisible.Name = "checkEditTitleVisible";
            this.checkEditTitleVisible.Properties.Caption = "Title visible";
            this.checkEditTitleVisible.Size = new System.Drawing.Size(104, 19);
            this.checkEditTitleVisible.TabIndex = 5;
            this.checkEditTitleVisible.CheckedChanged += new System.EventHandler(this.CheckEditTitleVisible_CheckedChanged);
            // 
            // YAxisBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "YAxisBaseControl";
            this.Size = new System.Drawing.Size(620, 453);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIntervalTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIntervalFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInverted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTickmarksMinorCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTickmarksMajorSpan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTickmarksCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1000Separator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLabelFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitleText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditInverted;
        private DevExpress.XtraEditors.SimpleButton simpleButtonIntervalZoomToAll;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SpinEdit spinEditTickmarksMinorCount;
        private DevExpress.XtraEditors.CheckEdit checkEditTickmarksCustom;
        private DevExpress.XtraEditors.SpinEdit spinEditTickmarksMajorSpan;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1000Separator;
        private DevExpress.XtraEditors.SpinEdit spinEditDecimals;
        private DevExpress.XtraEditors.ButtonEdit buttonEditLabelFont;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEditTitleFont;
        private DevExpress.XtraEditors.TextEdit textEditTitleText;
        private DevExpress.XtraEditors.CheckEdit checkEditTitleVisible;
        private DevExpress.XtraEditors.TextEdit textEditIntervalFrom;
        private DevExpress.XtraEditors.TextEdit textEditIntervalTo;
        private DevExpress.XtraEditors.TextEdit textEditMargin;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditTitleUserDefined;
    }
}

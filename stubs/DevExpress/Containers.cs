// Stand-in for the DevExpress WinForms editors: only what LANNOLOR.Chart calls, written from its callers.
// This file: buttons, labels, group boxes, panels, forms, the message box, tabs and the property grid.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Look-and-feel switches the designer code sets; they change nothing here.</summary>
    public class LookAndFeelSettings
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;

        public bool UseWindowsXPTheme { get; set; }
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>A Label that sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>A GroupBox with a caption (Text); with BorderStyles.NoBorder it draws neither frame nor caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        public BorderStyles BorderStyle
        {
            get => _borderStyle;
            set { _borderStyle = value; Invalidate(); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_borderStyle != BorderStyles.NoBorder)
                base.OnPaint(e);
        }
    }

    /// <summary>A Panel; BorderStyles.NoBorder draws no border, any other style a single line.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>
    /// A TabControl of XtraTabPages. The designer code selects a page before adding the pages, so
    /// such a selection is applied at EndInit.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _pendingPage;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !TabPages.Contains(value))
                    _pendingPage = value;
                else
                    SelectedTab = value;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (_pendingPage != null && TabPages.Contains(_pendingPage))
                SelectedTab = _pendingPage;
            _pendingPage = null;
        }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A PropertyGrid (so callers may also set BrowsableAttributes) editing SelectedObject.</summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}

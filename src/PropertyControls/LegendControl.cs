/*
 * Binds the editors to the ChartStyle.Legend of a StylePresenter both ways. InitControls fills the
 * alignment list and the margin limits once. The StylePresenter setter moves the LegendChanged
 * subscription and copies the legend into the editors. Each editor's handler writes its value
 * straight back into the legend. The presenter must be set before the visible, alignment and
 * text-colour editors change, since their handlers use it without a check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Steema.TeeChart;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// LegendControl component
    /// </summary>
    public partial class LegendControl : UserControl
    {
        private StylePresenter _stylePresenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public LegendControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills editors that method creates.
            InitControls();
        }

        /// <summary>
        /// Gets/sets the stylepresenter
        /// </summary>
        public StylePresenter StylePresenter
        {
            get { return _stylePresenter; }
            set
            {
                if (_stylePresenter != null)
                    _stylePresenter.LegendChanged -= StylePresenter_LegendChanged;
                _stylePresenter = value;
                if (_stylePresenter == null)
                    return;
                _stylePresenter.LegendChanged += StylePresenter_LegendChanged;
                UpdateControls();
            }
        }

        private void StylePresenter_LegendChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateControls();
        }

        private void InitControls()
        {
            foreach (LegendAlignments alignment in Enum.GetValues(typeof(LegendAlignments)))
            {
                // Entries are the enum names, which the alignment handler parses back. The
                // designer sorts the list, so it is in name order, not value order.
                comboBoxEditAlignment.Properties.Items.Add(alignment.ToString());
            }

            // The margins are bounded by the range the legend allows.
            foreach (var spinEdit in new[] { spinEditMarginHorizontal, spinEditMarginVertical })
            {
                // "n0" keeps the entry to whole numbers, matching the int the handlers store.
                spinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                spinEdit.Properties.Mask.EditMask = "n0";
                spinEdit.Properties.MinValue = Legend.MarginMin;
                spinEdit.Properties.MaxValue = Legend.MarginMax;
            }
        }

        /// <summary>
        /// Copies the shared legend into every editor; the editors' handlers write the same values back.
        /// </summary>
        private void UpdateControls()
        {
            var legend = StylePresenter.ChartStyle.Legend;
            checkEditVisible.Checked = legend.Visible;
            // The other legend settings can only be edited while the legend is visible.
            panelControl1.Enabled = legend.Visible;
            // Receives the enum value rather than one of the listed strings; the handler reads
            // EditValue through ToString, so either form gives the same name.
            comboBoxEditAlignment.EditValue = legend.Alignment;
            checkEditColorizedText.Checked = legend.ColorizedText;
            spinEditMarginHorizontal.Value = legend.MarginHorizontal;
            spinEditMarginVertical.Value = legend.MarginVertical;
        }

        #region Event handlers

        private void CheckEditVisible_CheckedChanged(object sender, EventArgs e)
        {
            bool visible = ((CheckEdit)sender).Checked;
            StylePresenter.ChartStyle.Legend.Visible = visible;
            // Mirrors the enabling done in UpdateControls, so ticking the box enables the panel at
            // once.
            panelControl1.Enabled = visible;
        }

        private void ComboBoxEditAlignment_SelectedValueChanged(object sender, EventArgs e)
        {
            // Parses the name back into the enum; a name that is not one of its members would
            // throw.
            StylePresenter.ChartStyle.Legend.Alignment = (LegendAlignments)Enum.Parse(typeof(LegendAlignments), ((ComboBoxEdit)sender).EditValue.ToString());
        }

        private void CheckEditColorizedText_CheckedChanged(object sender, EventArgs e)
        {
            StylePresenter.ChartStyle.Legend.ColorizedText = ((CheckEdit)sender).Checked;
        }

        private void SpinEditMarginHorizontal_ValueChanged(object sender, EventArgs e)
        {
            // The spin edit can fire before a presenter is assigned.
            if (StylePresenter == null)
                return;
            // The cast drops any fraction, so 12.7 would be stored as 12.
            StylePresenter.ChartStyle.Legend.MarginHorizontal = (int)((SpinEdit)sender).Value;
        }

        private void SpinEditMarginVertical_ValueChanged(object sender, EventArgs e)
        {
            if (StylePresenter == null)
                return;
            StylePresenter.ChartStyle.Legend.MarginVertical = (int)((SpinEdit)sender).Value;
        }

        #endregion
    }
}

/*
 * Edits the grid part of the chart style held by a StylePresenter: overall visibility, vertical
 * lines, one checked item per Y axis for horizontal lines, and line style, width and color.
 * Assigning StylePresenter subscribes to its GridStyleChanged event and copies the style into the
 * editors through UpdateControls. Each editor's change handler writes its value back into
 * ChartStyle. Y axis items are matched to ChartStyle.YAxisList by position, and most handlers use
 * StylePresenter directly, so a presenter should be assigned before the user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LANNOLOR.Chart;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// GridControl component
    /// </summary>
    public partial class GridControl : UserControl
    {
        /// <summary>
        /// Presenter whose grid style is shown and edited; null until the property is set.
        /// </summary>
        private StylePresenter _stylePresenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public GridControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills and limits editors that must already
            // exist.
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
                // A replaced presenter no longer updates these controls.
                if (_stylePresenter != null)
                    _stylePresenter.GridStyleChanged -= StylePresenter_GridStyleChanged;
                _stylePresenter = value;
                if (_stylePresenter == null)
                    return;
                _stylePresenter.GridStyleChanged += StylePresenter_GridStyleChanged;
                // Loads the new presenter's current values into the editors right after
                // subscribing.
                UpdateControls();
            }
        }

        /// <summary>
        /// Gets/sets the list of YAxis names
        /// </summary>
        public List<string> YAxisNameList
        {
            // Returns the item captions in list order, which is the order used to index YAxisList.
            get { return checkedListBoxControl1.Items.Cast<CheckedListBoxItem>().Select(c => c.Description).ToList(); }
            set
            {
                // A null list leaves the existing items unchanged.
                if (value == null)
                    return;

                checkedListBoxControl1.Items.Clear();
                foreach (string name in value)
                {
                    checkedListBoxControl1.Items.Add(new CheckedListBoxItem(true, name));
                }
                //Controls are updated
                if (StylePresenter != null)
                {
                    // Item i takes its state from YAxisList[i], so three names need at least axes
                    // 0 to 2.
                    for (int i = 0; i < checkedListBoxControl1.Items.Count; i++)
                    {
                        checkedListBoxControl1.Items[i].CheckState = StylePresenter.ChartStyle.YAxisList[i].GridHorizontalLinesVisible ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    }
                }
                
            }
        }

        private void StylePresenter_GridStyleChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateControls();
        }

        private void InitControls()
        {
            // Adds every DashStyle name except Custom as text; the combo is sorted, so items show
            // alphabetically.
            foreach (DashStyle dashStyle in Enum.GetValues(typeof(DashStyle)))
            {
                if (dashStyle != DashStyle.Custom)
                    comboBoxEditLinesStyle.Properties.Items.Add(dashStyle.ToString());
            }

            // Whole numbers only ("n0" has no decimals), bounded by the GridStyle width limits.
            spinEditLinesWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            spinEditLinesWidth.Properties.Mask.EditMask = "n0";
            spinEditLinesWidth.Properties.MinValue = GridStyle.LineWidthMin;
            spinEditLinesWidth.Properties.MaxValue = GridStyle.LineWidthMax;

            colorEditLinesColor.Properties.ShowSystemColors = false;
        }

        private void UpdateControls()
        {
            
            bool visible = StylePresenter.ChartStyle.GridStyle.Visible;
            checkEditGridVisible.Checked = visible;
            // A hidden grid disables every line setting inside the panel.
            panelControl1.Enabled = visible;
            checkEditVerticalLinesVisible.Checked = StylePresenter.ChartStyle.GridStyle.VerticalLinesVisible;
            // Assigning editor values raises their change handlers, which write the same values
            // back to GridStyle.
            for (int i = 0; i < checkedListBoxControl1.Items.Count; i++)
            {
                checkedListBoxControl1.Items[i].CheckState = StylePresenter.ChartStyle.YAxisList[i].GridHorizontalLinesVisible ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
            // The style handler parses EditValue.ToString(), so a DashStyle value round-trips
            // through its name, e.g. Dash to "Dash" to Dash.
            comboBoxEditLinesStyle.EditValue = StylePresenter.ChartStyle.GridStyle.LineStyle;
            spinEditLinesWidth.Value = StylePresenter.ChartStyle.GridStyle.LineWidth;
            colorEditLinesColor.Color = StylePresenter.ChartStyle.GridStyle.LineColor;
        }


        #region Event handlers

        private void CheckEditGridVisible_CheckedChanged(object sender, EventArgs e)
        {
            bool visible = ((CheckEdit)sender).Checked;
            StylePresenter.ChartStyle.GridStyle.Visible = visible;
            // Keeps the panel's enabled state in step with the checkbox, as UpdateControls does.
            panelControl1.Enabled = visible;
        }

        private void CheckEditVerticalLinesVisible_CheckedChanged(object sender, EventArgs e)
        {
            StylePresenter.ChartStyle.GridStyle.VerticalLinesVisible = ((CheckEdit)sender).Checked;
        }

        private void ComboBoxEditLinesStyle_SelectedValueChanged(object sender, EventArgs e)
        {

            // Enum.Parse accepts only names added by InitControls or set by UpdateControls.
            StylePresenter.ChartStyle.GridStyle.LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), ((ComboBoxEdit)sender).EditValue.ToString());
        }

        
        private void SpinEditLinesWidth_ValueChanged(object sender, EventArgs e)
        {
            if (StylePresenter == null)
                return;
            // The decimal is truncated to int; with the n0 mask it is already whole.
            StylePresenter.ChartStyle.GridStyle.LineWidth = (int)((SpinEdit)sender).Value;
        }

        private void ColorEditLinesColor_EditValueChanged(object sender, EventArgs e)
        {
            StylePresenter.ChartStyle.GridStyle.LineColor = ((ColorEdit)sender).Color;
        }

        private void CheckedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The axis at the item's index becomes current while its flag changes, then the
            // previous current axis is restored.
            YAxis oldYAxisStyle = StylePresenter.YAxisCurrent;
            this.StylePresenter.YAxisCurrent = this.StylePresenter.ChartStyle.YAxisList[e.Index]; 
            // e.State is the item's new state, so Checked means horizontal lines are shown.
            this.StylePresenter.ChartStyle.YAxisList[e.Index].GridHorizontalLinesVisible = e.State == System.Windows.Forms.CheckState.Checked;
            this.StylePresenter.YAxisCurrent = oldYAxisStyle;
        }

        #endregion
    }
}

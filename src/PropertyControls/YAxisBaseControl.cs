/*
 * Keeps the editors of this control and one YAxis in step both ways. Setting YAxis subscribes to
 * the axis's PropertyChanged and fills every editor through UpdateControls. Edits in the editors
 * are written back to the axis by the handlers, and axis changes are pushed into the editors by
 * Yaxis_PropertyChanged. Setting StylePresenter links the control to a ChartControl, whose
 * PanOrZoomed event refreshes the From and To boxes from the chart's left or right axis.
 * SetIntervalFrom and SetIntervalTo detach the changing handlers while they write, so a write made
 * by code is not sent back into the axis as if the user had typed it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// YAxisBaseControl
    /// </summary>
    public partial class YAxisBaseControl : UserControl
    {
        /// <summary>
        /// The axis being edited. Every handler reads or writes it without a null check, so the
        /// handlers assume YAxis has been set first.
        /// </summary>
        private YAxis _yaxis;
        /// <summary>
        /// Only kept for its ParentChart, which decides which chart the range boxes follow and
        /// which chart gets UpdateChartExtent.
        /// </summary>
        private StylePresenter _stylePresenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public YAxisBaseControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that its numeric masks and spin limits replace the
            // regex masks set by the designer on the From and To boxes.
            InitControls();
        }

        /// <summary>
        /// Returns the StylePresenter
        /// </summary>
        public StylePresenter StylePresenter
        {
            get { return _stylePresenter; }
            set
            {
                // The field is stored before the null check, so assigning null clears the getter's
                // value but leaves ParentChart and its subscription as they were.
                _stylePresenter = value;

                if (_stylePresenter == null)
                    return;

                // The range boxes stop following the chart of a replaced presenter.
                if (ParentChart != null)
                    ParentChart.PanOrZoomed -= ParentChart_PanOrZoomed;

				// The cast uses as, so a presenter whose ParentChart is not a ChartControl leaves
				// ParentChart null and the range boxes stop following any chart.
				ParentChart = _stylePresenter.ParentChart as ChartControl;

                if (ParentChart != null)
                {
                    ParentChart.PanOrZoomed += ParentChart_PanOrZoomed;
                }
            }
        }


        /// <summary>
        /// Gets or sets the YAxis
        /// </summary>
        public YAxis YAxis
        {
            get { return _yaxis; }
            set
            {
                // Detaching from the old axis first means edits to a replaced axis no longer reach
                // these editors.
                if (_yaxis != null)
                    _yaxis.PropertyChanged -= Yaxis_PropertyChanged;
                _yaxis = value;
                if (_yaxis == null)
                    return;

                _yaxis.PropertyChanged += Yaxis_PropertyChanged;

                // Only reached for a non-null axis. Assigning null leaves the editors showing the
                // last axis's values.
                UpdateControls();
            }
        }

        /// <summary>
        /// Gets or sets the parent chart.
        /// </summary>
        /// <value>A <see cref="ChartControl"/>.</value>
        private ChartControl ParentChart { get; set; }


        /// <summary>
        /// Mirrors the chart's current visible range into the From and To boxes after the user pans
        /// or zooms, without writing the values back into the axis.
        /// </summary>
        private void ParentChart_PanOrZoomed(object sender, EventArgs e)
        {
            // If the axis name is neither Y1 nor Y2, these extremes are what the boxes receive.
            double minValue = double.MinValue;
            double maxValue = double.MaxValue;
            // Y1 is read from the chart's left axis and Y2 from its right axis.
            switch (_yaxis.Name)
            {
                case "Y1": 
                    minValue = ParentChart.Chart.Axes.Left.Minimum;
                    maxValue = ParentChart.Chart.Axes.Left.Maximum;
                    break;
                case "Y2": 
                    minValue = ParentChart.Chart.Axes.Right.Minimum;
                    maxValue = ParentChart.Chart.Axes.Right.Maximum;
                    break;
            }

            // Only a value that really differs is written, so a pan that leaves one end unchanged
            // does not touch that box.
            if (Math.Abs(Convert.ToDouble(textEditIntervalFrom.EditValue) - minValue) > double.Epsilon)
            {
                SetIntervalFrom(minValue);
            }
            if (Math.Abs(Convert.ToDouble(textEditIntervalTo.EditValue) - maxValue) > double.Epsilon)
            {
                SetIntervalTo(maxValue);
            }
        }


        /// <summary>
        /// Shows a value in the From box without raising TextEditIntervalFrom_EditValueChanging, so
        /// no model write and no UpdateChartExtent follow.
        /// </summary>
        private void SetIntervalFrom(double value)
        {
            if (!string.IsNullOrEmpty(textEditIntervalFrom.Text) && Math.Abs(Convert.ToDouble(textEditIntervalFrom.EditValue) - value) < double.Epsilon)
                return;

            // Detach, write, reattach. Without this, setting EditValue would run the changing
            // handler, which writes the axis and redraws the chart extent.
            textEditIntervalFrom.EditValueChanging -= TextEditIntervalFrom_EditValueChanging;
            textEditIntervalFrom.EditValue = value;
            textEditIntervalFrom.EditValueChanging += TextEditIntervalFrom_EditValueChanging;
        }

        private void SetIntervalTo(double value)
        {
            if (!string.IsNullOrEmpty(textEditIntervalTo.Text) && Math.Abs(Convert.ToDouble(textEditIntervalTo.EditValue) - value) < double.Epsilon)
                return;

            textEditIntervalTo.EditValueChanging -= TextEditIntervalTo_EditValueChanging;
            textEditIntervalTo.EditValue = value;
            textEditIntervalTo.EditValueChanging += TextEditIntervalTo_EditValueChanging;
        }

        /// <summary>
        /// Pushes one changed axis property into its editor. Unlisted property names are ignored.
        /// </summary>
        private void Yaxis_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IntervalFrom":
                case "IntervalTo":
                    // A change to either end refreshes both boxes. SetIntervalFrom and
                    // SetIntervalTo skip whichever box already matches.
                    SetIntervalFrom(_yaxis.IntervalFrom);
                    SetIntervalTo(_yaxis.IntervalTo);
                    break;
                case "Inverted":
                    checkEditInverted.Checked = _yaxis.Inverted;
                    break;
                case "IntervalMargin":
                    textEditMargin.EditValue = _yaxis.IntervalMargin;
                    break;
                case "TickmarksUserDefined":
                    // The tickmark spin editors sit in panelControl1, so disabling the panel
                    // disables both of them together.
                    bool enabled = _yaxis.TickmarksUserDefined;
                    checkEditTickmarksCustom.Checked = enabled;
                    panelControl1.Enabled = enabled;
                    break;
                case "TickmarksMajorSpan":
                    spinEditTickmarksMajorSpan.Value = (decimal)_yaxis.TickmarksMajorSpan;
                    break;
                case "TickmarksMinorCount":
                    spinEditTickmarksMinorCount.Value = _yaxis.TickmarksMinorCount;
                    break;
                case "LabelFont":
                    var font = _yaxis.LabelFont;
                    // Takes the face, style and unit from the axis font but keeps the button's own
                    // size, so the button shows the face without growing.
                    buttonEditLabelFont.Font = new Font(font.Name, buttonEditLabelFont.Font.Size, font.Style, font.Unit);
                    break;
                case "LabelDecimalCount":
                    // The decimal count becomes a numeric mask. For example, a count of 2 gives
                    // "n2", so From, To and the major span display and edit two decimals.
                    textEditIntervalFrom.Properties.Mask.EditMask = "n" + _yaxis.LabelDecimalCount;
                    textEditIntervalTo.Properties.Mask.EditMask = "n" + _yaxis.LabelDecimalCount;
                    spinEditTickmarksMajorSpan.Properties.Mask.EditMask = "n" + _yaxis.LabelDecimalCount;
                    spinEditDecimals.Value = _yaxis.LabelDecimalCount;
                    break;
                case "LabelUse1000Separator":
                    checkEdit1000Separator.Checked = _yaxis.LabelUse1000Separator;
                    break;
                case "TitleVisible":
                    bool visible = _yaxis.TitleVisible;
                    checkEditTitleVisible.Checked = visible;
                    // The title text box is enabled only when the title is visible and user
                    // defined. For example, visible with not user defined leaves it disabled.
                    textEditTitleText.Enabled = visible && _yaxis.TitleUserDefined;
                    buttonEditTitleFont.Enabled = visible;
                    break;
                case "TitleUserDefined":
                    checkEditTitleUserDefined.Checked = _yaxis.TitleUserDefined;
                    textEditTitleText.Enabled = _yaxis.TitleVisible && _yaxis.TitleUserDefined;
                    break;
                case "TitleText":
                    textEditTitleText.Text = _yaxis.TitleText;
                    break;
                case "TitleFont":
                    var titleFont = _yaxis.TitleFont;
                    buttonEditTitleFont.Font = new Font(titleFont.Name, buttonEditTitleFont.Font.Size, titleFont.Style, titleFont.Unit);
                    break;
            }
        }

        /// <summary>
        /// Sets masks and value limits that do not depend on an axis. The YAxis constants used here
        /// are static, so this works before any axis is assigned.
        /// </summary>
        private void InitControls()
        {
            textEditIntervalFrom.Properties.Mask.MaskType = MaskType.Numeric;
            textEditIntervalFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEditIntervalTo.Properties.Mask.MaskType = MaskType.Numeric;
            textEditIntervalTo.Properties.Mask.UseMaskAsDisplayFormat = true;

            spinEditTickmarksMajorSpan.Properties.Mask.MaskType = MaskType.Numeric;
            spinEditTickmarksMajorSpan.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The spin editor's range is the axis's allowed range for the major span, converted
            // from double to decimal because SpinEdit works in decimal.
            spinEditTickmarksMajorSpan.Properties.MinValue = (decimal)YAxis.TickmarksMajorSpanMin;
            spinEditTickmarksMajorSpan.Properties.MaxValue = (decimal)YAxis.TickmarksMajorSpanMax;

            spinEditTickmarksMinorCount.Properties.Mask.MaskType = MaskType.Numeric;
            spinEditTickmarksMinorCount.Properties.Mask.EditMask = "n0";
            spinEditTickmarksMinorCount.Properties.Mask.UseMaskAsDisplayFormat = true;
            spinEditTickmarksMinorCount.Properties.MinValue = YAxis.TickmarksMinorCountMin;
            spinEditTickmarksMinorCount.Properties.MaxValue = YAxis.TickmarksMinorCountMax;

            spinEditDecimals.Properties.Mask.MaskType = MaskType.Numeric;
            spinEditDecimals.Properties.Mask.EditMask = "n0";
            spinEditDecimals.Properties.MinValue = YAxis.LabelDecimalCountMin;
            spinEditDecimals.Properties.MaxValue = YAxis.LabelDecimalCountMax;
        }

        /// <summary>
        /// Fills every editor from _yaxis. Only the YAxis setter calls it, after a non-null check.
        /// </summary>
        private void UpdateControls()
        {
            // Built once and shared by From, To and the major span, so all three show the same
            // number of decimals as the labels.
            var editMask = string.Format("n{0}", _yaxis.LabelDecimalCount);
            textEditIntervalFrom.Properties.Mask.EditMask = editMask;
            textEditIntervalTo.Properties.Mask.EditMask = editMask;
            // Routed through SetIntervalFrom and SetIntervalTo so that filling the boxes does not
            // write back into the axis or redraw the chart.
            SetIntervalFrom(_yaxis.IntervalFrom);
            SetIntervalTo(_yaxis.IntervalTo);
            checkEditInverted.Checked = _yaxis.Inverted;

            textEditMargin.EditValue = _yaxis.IntervalMargin;

            var enabled = _yaxis.TickmarksUserDefined;
            checkEditTickmarksCustom.Checked = enabled;
            panelControl1.Enabled = enabled;
            spinEditTickmarksMajorSpan.Properties.Mask.EditMask = editMask;
            spinEditTickmarksMajorSpan.Value = (decimal)_yaxis.TickmarksMajorSpan;
            spinEditTickmarksMinorCount.Value = _yaxis.TickmarksMinorCount;

            var font = _yaxis.LabelFont;
            buttonEditLabelFont.Font = new Font(font.Name, buttonEditLabelFont.Font.Size, font.Style, font.Unit);
            spinEditDecimals.Value = _yaxis.LabelDecimalCount;
            checkEdit1000Separator.Checked = _yaxis.LabelUse1000Separator;

            // Title visibility gates the user-defined check, the text box and the font button
            // together, as in CheckEditTitleVisible_CheckedChanged.
            enabled = _yaxis.TitleVisible;
            checkEditTitleVisible.Checked = enabled;
            checkEditTitleUserDefined.Enabled = enabled;
            checkEditTitleUserDefined.Checked = _yaxis.TitleUserDefined;
            textEditTitleText.Enabled = enabled && _yaxis.TitleUserDefined;
            textEditTitleText.Text = _yaxis.TitleText;

            var titleFont = _yaxis.TitleFont;
            buttonEditTitleFont.Font = new Font(titleFont.Name, buttonEditTitleFont.Font.Size, titleFont.Style, titleFont.Unit);
            buttonEditTitleFont.Enabled = enabled;
        }

        #region Event handlers
        private void TextEditIntervalFrom_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var str = Convert.ToString(e.NewValue, CultureInfo.InvariantCulture);
            double value;
            // A number is formatted and typed text parsed with the invariant culture. Text that
            // does not parse cancels the change, so the box keeps its previous value.
            if (double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                // A value within double.Epsilon of the current one is treated as no change, so
                // neither the axis nor the chart extent is touched.
                if (Math.Abs(_yaxis.IntervalFrom - value) > double.Epsilon)
                {
                    _yaxis.IntervalFrom = value;
                    // Without a linked chart, only the axis is updated.
                    if (ParentChart != null) ParentChart.UpdateChartExtent();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Works like the From handler for the upper end: invariant parsing, cancellation of text
        /// that does not parse, and a chart extent update only when the value really changes.
        /// </summary>
        private void TextEditIntervalTo_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var str = Convert.ToString(e.NewValue, CultureInfo.InvariantCulture);

            double value;
            if (double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                if (Math.Abs(_yaxis.IntervalTo - value) > double.Epsilon)
                {
                    _yaxis.IntervalTo = value;
                    if (ParentChart != null) ParentChart.UpdateChartExtent();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the range to the data's full extent for this axis. It writes both boxes and the
        /// axis, then redraws once.
        /// </summary>
        private void SimpleButtonIntervalZoomToAll_Click(object sender, EventArgs e)
        {
            if (ParentChart == null) return;

            // Starts inverted, so an axis named neither Y1 nor Y2 gets From set to double.MaxValue
            // and To set to double.MinValue.
            double minValue = double.MaxValue;
            double maxValue = double.MinValue;
            // Y1 takes entries 0 and 1 of AxesMinMax and Y2 takes entries 4 and 5, as minimum and
            // maximum.
            var snapshot = ParentChart.GetDataMinMaxSnapshot();
            switch (_yaxis.Name)
            {
                case "Y1":
                    minValue = snapshot.AxesMinMax[0];
                    maxValue = snapshot.AxesMinMax[1];
                    break;
                case "Y2":
                    minValue = snapshot.AxesMinMax[4];
                    maxValue = snapshot.AxesMinMax[5];
                    break;
            }

            // These direct writes raise the changing handlers, so the axis and chart may already
            // be updated before the explicit assignments below. Those assignments then guarantee
            // the axis values even if a change was cancelled.
            textEditIntervalFrom.EditValue = minValue;
            textEditIntervalTo.EditValue = maxValue;

            _yaxis.IntervalFrom = minValue;
            _yaxis.IntervalTo = maxValue;

            // Redraws with the new range once the axis holds both ends.
            ParentChart.UpdateChartExtent();
        }

        private void CheckEditInverted_CheckedChanged(object sender, EventArgs e)
        {
            _yaxis.Inverted = ((CheckEdit)sender).Checked;
        }

        /// <summary>
        /// Accepts only text that int.TryParse reads as a whole number in the current culture, so
        /// text such as 2.5 cancels the change and the box keeps its old value.
        /// </summary>
        private void TextEditMargin_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var str = e.NewValue.ToString();
            int value;
            if (int.TryParse(str, out value))
            {
                // Any nonzero difference counts as a change, so re-entering the same margin leaves
                // the axis untouched.
                if (Math.Abs(_yaxis.IntervalMargin - value) > 0)
                {
                    _yaxis.IntervalMargin = value;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enables the major span and minor count editors only while user-defined tickmarks are on.
        /// </summary>
        private void CheckEditTickmarksCustom_CheckedChanged(object sender, EventArgs e)
        {
            var enabled = ((CheckEdit)sender).Checked;
            _yaxis.TickmarksUserDefined = enabled;
            panelControl1.Enabled = enabled;
        }

        private void SpinEditTickmarksMajorSpan_EditValueChanged(object sender, EventArgs e)
        {
            // SpinEdit values are decimal, while the axis stores the span as double.
            _yaxis.TickmarksMajorSpan = (double)((SpinEdit)sender).Value;
        }

        private void SpinEditTickmarksMinorCount_EditValueChanged(object sender, EventArgs e)
        {
            // The cast truncates toward zero. The spin limits from InitControls keep the value
            // within the axis's minimum and maximum count.
            _yaxis.TickmarksMinorCount = (int)((SpinEdit)sender).Value;
        }

        /// <summary>
        /// Wired to a click anywhere on the read-only editor. The title font editor responds only
        /// to its button.
        /// </summary>
        private void ButtonEditLabelFont_Properties_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current label font and is disposed after use. Cancelling
            // leaves both the axis and the button unchanged.
            using (FontDialog fontDialog = new FontDialog { Font = _yaxis.LabelFont })
            {
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    var font = fontDialog.Font;
                    _yaxis.LabelFont = font;
                    // The button keeps its own size and only takes the chosen face, style and
                    // unit.
                    var size = ((ButtonEdit)sender).Font.Size;
                    ((ButtonEdit)sender).Font = new Font(font.Name, size, font.Style, font.Unit);
                }
            }
        }

        private void SpinEditDecimals_EditValueChanged(object sender, EventArgs e)
        {
            _yaxis.LabelDecimalCount = (int)((SpinEdit) sender).Value;
            // Keeps the major span showing as many decimals as the labels. For example, 3 decimals
            // gives the mask "n3".
            spinEditTickmarksMajorSpan.Properties.Mask.EditMask = string.Format("n{0}", _yaxis.LabelDecimalCount);
        }

        private void CheckEdit1000Separator_CheckedChanged(object sender, EventArgs e)
        {
            _yaxis.LabelUse1000Separator = ((CheckEdit) sender).Checked;
        }

        private void CheckEditTitleVisible_CheckedChanged(object sender, EventArgs e)
        {
            var visible = ((CheckEdit)sender).Checked;
            _yaxis.TitleVisible = visible;
            checkEditTitleUserDefined.Enabled = visible;
            // Hiding the title disables the user-defined check, the text box and the font button.
            // Showing it re-enables the text box only if the title is also user defined.
            textEditTitleText.Enabled = visible && _yaxis.TitleUserDefined;
            buttonEditTitleFont.Enabled = visible;
        }

        private void CheckEditTitleUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            var userDefined = ((CheckEdit)sender).Checked;
            _yaxis.TitleUserDefined = userDefined;
            // Enables the text box from this check alone, without reading TitleVisible.
            textEditTitleText.Enabled = userDefined;
        }

        private void TextEditTitleText_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit, so the axis title follows each keystroke.
            _yaxis.TitleText = ((TextEdit)sender).Text;
        }

        /// <summary>
        /// Opens a font dialog seeded with the title font. On OK it stores the chosen font in the
        /// axis and previews the face on the button at the button's current size.
        /// </summary>
        private void ButtonEditTitleFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (FontDialog fontDialog = new FontDialog { Font = _yaxis.TitleFont })
            {
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    var font = fontDialog.Font;
                    _yaxis.TitleFont = font;
                    var size = ((ButtonEdit)sender).Font.Size;
                    ((ButtonEdit)sender).Font = new Font(font.Name, size, font.Style, font.Unit);
                }
            }
        }
        #endregion
    }
}

/*
 * Keeps a combo box of series and a property grid in step with a StylePresenter. Assigning a
 * presenter moves both event subscriptions from the old one to the new one and fills the list. A
 * change to the series collection refills the list; a change of current series only reselects.
 * Picking an entry sets the presenter's current series. The grid follows only through
 * SelectCurrent, so after a pick it changes only when the presenter reports the new current
 * series.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// ItemsControl component: lists the chart's series styles and shows the picked one's public
    /// settings for editing.
    /// </summary>
    public partial class ItemsControl : UserControl
    {
        /// <summary>
        /// Null until assigned; UpdateControls, SelectCurrent and the combo box handler use it
        /// without a check.
        /// </summary>
        private StylePresenter _stylePresenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public ItemsControl()
        {
            InitializeComponent();
            // Only the settings marked [Public] are offered.
            propertyGridControl1.BrowsableAttributes = new AttributeCollection(new PublicAttribute());
        }

        /// <summary>
        /// Gets/sets the stylepresenter
        /// </summary>
        public StylePresenter StylePresenter
        {
            get { return _stylePresenter; }
            set
            {
                // Unsubscribes first, so changes on a replaced presenter no longer reach this
                // control.
                if (_stylePresenter != null)
                {
                    _stylePresenter.ChartStyle.SeriesStyleCollection.CollectionChanged -= SeriesStyleCollection_CollectionChanged;
                    _stylePresenter.SeriesStyleCurrentChanged -= StylePresenter_SeriesStyleCurrentChanged;
                }
                _stylePresenter = value;
                // Setting null leaves the list and the grid showing whatever they last held.
                if (_stylePresenter == null)
                    return;
                _stylePresenter.ChartStyle.SeriesStyleCollection.CollectionChanged += SeriesStyleCollection_CollectionChanged;
                _stylePresenter.SeriesStyleCurrentChanged += StylePresenter_SeriesStyleCurrentChanged;
                UpdateControls();
            }
        }

        private void SeriesStyleCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateControls();
        }

        private void StylePresenter_SeriesStyleCurrentChanged(object sender, EventArgs e)
        {
            SelectCurrent();
        }

        /// <summary>
        /// Lists every series style, as "position. title" (the name where the title is empty).
        /// </summary>
        private void UpdateControls()
        {
            // Rebuilt from scratch each time. With "Flow" as the name of an untitled first style
            // and "Level" as the second one's title, the entries read "1. Flow" and "2. Level".
            var items = comboBoxEditSeries.Properties.Items;
            items.Clear();
            var seriesStyles = StylePresenter.ChartStyle.SeriesStyleCollection;
            for (var i = 0; i < seriesStyles.Count; i++)
            {
                var title = string.IsNullOrEmpty(seriesStyles[i].TitleText) ? seriesStyles[i].Name : seriesStyles[i].TitleText;
                items.Add(string.Format("{0}. {1}", i + 1, title));
            }
            // Clearing the items drops the selection, so it is restored from the presenter.
            SelectCurrent();
        }

        private void SelectCurrent()
        {
            // -1 when there is no current style or it is not in the collection, which empties both
            // the combo box and the grid.
            var index = StylePresenter.ChartStyle.SeriesStyleCollection.IndexOf(StylePresenter.SeriesStyleCurrent);
            comboBoxEditSeries.EditValue = index < 0 ? null : comboBoxEditSeries.Properties.Items[index];
            propertyGridControl1.SelectedObject = index < 0 ? null : StylePresenter.SeriesStyleCurrent;
        }

        #region Event handlers

        private void ComboBoxEditSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            // The number prefix keeps every entry distinct even when titles repeat, and entries
            // are listed in collection order, so the position found is also the collection index.
            var index = comboBoxEditSeries.EditValue == null ? -1 : comboBoxEditSeries.Properties.Items.IndexOf(comboBoxEditSeries.EditValue);
            if (index < 0)
                return;
            StylePresenter.SeriesStyleCurrent = StylePresenter.ChartStyle.SeriesStyleCollection[index];
        }

        #endregion
    }
}

/*
 * Binds two editor groups, title and subtitle, to the ChartStyle of an assigned StylePresenter;
 * each group has a visibility check, a text box and a font button. Assigning StylePresenter
 * subscribes to the style's PropertyChanged and fills the editors, and each later style change
 * refills them through UpdateControls. The editor handlers write user input back to the same
 * ChartStyle, so a presenter must be assigned before the user edits anything, because every
 * handler reads StylePresenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LANNOLOR.Chart.PropertyControls
{
    public partial class TitleControl : UserControl
    {
        /// <summary>
        /// Presenter whose ChartStyle the editors read and write; null until first assigned.
        /// </summary>
        private StylePresenter _stylePresenter;

        public TitleControl()
        {
            InitializeComponent();
            InitControls();
        }

        #region Public Properties

        public virtual StylePresenter StylePresenter
        {
            get { return _stylePresenter; }
            set
            {
                // The style of a replaced presenter no longer updates these controls.
                if (_stylePresenter != null)
                    _stylePresenter.ChartStyle.PropertyChanged -= ChartStyle_PropertyChanged;
                _stylePresenter = value;
                // Assigning null only drops the old subscription, so the editors keep showing the
                // last values.
                if (_stylePresenter == null)
                    return;
                _stylePresenter.ChartStyle.PropertyChanged += ChartStyle_PropertyChanged;
                UpdateControls();
            }
        }

        #endregion Public Properties

        private void InitControls()
        {
        }

        #region EventHandler

        /// <summary>
        /// Refreshes every editor for any property name, not only the title ones.
        /// </summary>
        private void ChartStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateControls();
        }

        #endregion EventHandler

        #region Update controls

        private void UpdateControls()
        {
            bool v;

            // Setting Checked and Text below raises the editors' change handlers when the value
            // differs, which write the same value back to ChartStyle.
            v = StylePresenter.ChartStyle.TitleVisible;
            checkEditTitleVisible.Checked = v;
            textEditTitleText.Enabled = v;
            textEditTitleText.Text = StylePresenter.ChartStyle.TitleText;
            Font f = StylePresenter.ChartStyle.TitleFont;
            // Only the face, style and unit come from the style font; the button keeps its own
            // size, so Arial 24 Bold shown on an 8.25 button becomes Arial 8.25 Bold.
            buttonEditTitleFont.Font = new Font(f.Name, buttonEditTitleFont.Font.Size, f.Style, f.Unit);
            buttonEditTitleFont.Enabled = v;

            v = StylePresenter.ChartStyle.SubTitleVisible;
            checkEditSubtitleVisible.Checked = v;
            textEditSubtitleText.Enabled = v;
            textEditSubtitleText.Text = StylePresenter.ChartStyle.SubTitleText;
            f = StylePresenter.ChartStyle.SubTitleFont;
            buttonEditSubtitleFont.Font = new Font(f.Name, buttonEditSubtitleFont.Font.Size, f.Style, f.Unit);
            buttonEditSubtitleFont.Enabled = v;
        }

        #endregion Update controls

        #region Eventhandlers

        private void CheckEditTitleVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling follows the check at once, without waiting for a style notification.
            bool v = ((CheckEdit)sender).Checked;
            StylePresenter.ChartStyle.TitleVisible = v;
            textEditTitleText.Enabled = v;
            buttonEditTitleFont.Enabled = v;
        }

        private void TextEditTitleText_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit, so each keystroke is written through to the style.
            StylePresenter.ChartStyle.TitleText = ((TextEdit)sender).Text;
        }

        private void ButtonEditTitleFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (var dlg = new FontDialog())
            {
                dlg.Font = StylePresenter.ChartStyle.TitleFont;

                // Cancelling leaves both the style and the button font unchanged.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                Font f = dlg.Font;

                // The style receives the full chosen font, including its size.
                StylePresenter.ChartStyle.TitleFont = f;

                // The button previews the chosen face at its own size, as in UpdateControls.
                float size = ((ButtonEdit)sender).Font.Size;
                ((ButtonEdit)sender).Font = new Font(f.Name, size, f.Style, f.Unit);
            }
        }

        private void CheckEditSubtitleVisible_CheckedChanged(object sender, EventArgs e)
        {
            bool v = ((CheckEdit)sender).Checked;
            // Mirrors the title handler for the subtitle editors.
            StylePresenter.ChartStyle.SubTitleVisible = v;
            textEditSubtitleText.Enabled = v;
            buttonEditSubtitleFont.Enabled = v;
        }

        private void TextEditSubtitleText_EditValueChanged(object sender, EventArgs e)
        {
            StylePresenter.ChartStyle.SubTitleText = ((TextEdit)sender).Text;
        }

        private void ButtonEditSubtitleFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (var dlg = new FontDialog())
            {
                dlg.Font = StylePresenter.ChartStyle.SubTitleFont;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                Font f = dlg.Font;

                // Same flow as the title font button, applied to SubTitleFont.
                StylePresenter.ChartStyle.SubTitleFont = f;

                float size = ((ButtonEdit)sender).Font.Size;
                ((ButtonEdit)sender).Font = new Font(f.Name, size, f.Style, f.Unit);
            }
        }

        #endregion Eventhandlers
    }
}

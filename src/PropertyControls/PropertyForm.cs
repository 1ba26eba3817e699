/*
 * Dialog that hosts one PropertyControl and passes its StylePresenter straight through; the
 * caption comes from resources at load, replacing the designer's placeholder.
 */
using DevExpress.XtraEditors;
using LANNOLOR.Chart.Properties;

namespace LANNOLOR.Chart.PropertyControls
{
    public partial class PropertyForm : XtraForm
    {
        public PropertyForm()
        {
            InitializeComponent();
            ShowIcon = false;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Text = Resources.TitleProperties;
        }

        public StylePresenter StylePresenter
        {
            get { return propertyControl1.StylePresenter; }
            set { propertyControl1.StylePresenter = value; }
        }
    }
}

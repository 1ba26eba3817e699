using System.Windows.Forms;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// LabelControl component; the property form hands it nothing, so it holds no editors.
    /// </summary>
    public partial class LabelControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LabelControl()
        {
            InitializeComponent();
        }
    }
}

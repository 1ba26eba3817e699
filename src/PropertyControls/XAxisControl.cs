using System.Windows.Forms;

namespace LANNOLOR.Chart.PropertyControls
{
    /// <summary>
    /// XAxisControl component; the property form hands it nothing, so it holds no editors.
    /// </summary>
    public partial class XAxisControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public XAxisControl()
        {
            InitializeComponent();
        }
    }
}

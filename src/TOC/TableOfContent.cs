using System.Collections.Generic;
using System.Windows.Forms;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.TOC.GUI
{
    /// <summary>
    /// A plain list of style appearances, each shown by its title.
    /// </summary>
    public class TableOfContent : ListBox
    {
        private readonly List<IStyleAppearance> _styleAppeareanceList = new List<IStyleAppearance>();

        /// <summary>
        /// Gets the appearances this table of contents lists.
        /// </summary>
        public List<IStyleAppearance> StyleAppeareanceList
        {
            get { return _styleAppeareanceList; }
        }

        /// <summary>
        /// Refreshes the list from <see cref="StyleAppeareanceList"/>.
        /// </summary>
        public void UpdateContent()
        {
            BeginUpdate();
            Items.Clear();
            foreach (var styleAppearance in _styleAppeareanceList)
            {
                Items.Add(styleAppearance.Title);
            }
            EndUpdate();
        }
    }
}

using System.Windows.Forms;

namespace velveRex.Controls
{
    /// <summary>
    /// Uses a cell template that allows typing into the drop-down rather than only picking from it.
    /// </summary>
    public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// Initializes a new instance of the DataGridViewComboEditBoxColumn class.
        /// </summary>
        public DataGridViewComboEditBoxColumn()
        {
            DataGridViewComboEditBoxCell cell = new DataGridViewComboEditBoxCell();
            this.CellTemplate = cell;
        }
    }
}

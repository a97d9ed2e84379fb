/*
 * Sets DataGridViewDisableButtonCell as the column's cell template, so cells the grid adds for
 * this column use that type.
 */
using System.Windows.Forms;

namespace ZenraRel
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }
}

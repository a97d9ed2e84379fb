/*
 * A DataGridView subclass with no members of its own.
 */
using System.Windows.Forms;

namespace ZenraRel
{
    public class MRDataGridView : DataGridView
    {
    }
}

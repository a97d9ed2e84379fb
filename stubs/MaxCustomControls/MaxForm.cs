// Stand-in for the MaxCustomControls assembly that 3ds Max (the host) ships. 3ds Max is not
// here: MaxForm is a plain Form, so that ZenraRel.MainForm can be built and shown without it.
using System.Windows.Forms;

namespace MaxCustomControls
{
    public class MaxForm : Form
    {
    }
}

// Stand-in for the host program's skin library (PCISkin): CBaseForm is its themed form, here a
// plain Form.
using System.Windows.Forms;

namespace PCISkin.Forms
{
    public class CBaseForm : Form
    {
    }
}

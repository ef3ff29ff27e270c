// Stand-in for the host program's skin library (PCISkin): CBaseForm is its themed form, here a
// plain form without a frame, since the skin draws its own (the report page puts a close picture
// in the top strip of the logo window).
using System.Windows.Forms;

namespace PCISkin.Forms
{
    public class CBaseForm : Form
    {
        public CBaseForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace LibControls
{
    /// <summary>
    /// Section header label of the report page.
    /// </summary>
    public class CLabel : Label
    {
        public CLabel()
        {
        }

        public CLabel(IContainer container)
        {
            container.Add(this);
        }
    }
}

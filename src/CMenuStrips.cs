using System.ComponentModel;
using System.Windows.Forms;

namespace LibControls
{
    /// <summary>
    /// Context menu that opens only while IsOpen is true. CTabControl sets it while the mouse is
    /// over a tab and clears it when the mouse leaves the strip.
    /// </summary>
    public class CMenuStrips : ContextMenuStrip
    {
        private bool isOpen = true;

        public CMenuStrips()
        {
        }

        public CMenuStrips(IContainer container) : base(container)
        {
        }

        [Browsable(false)]
        public bool IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);
            if (!isOpen)
            {
                e.Cancel = true;
            }
        }
    }
}

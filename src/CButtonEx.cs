/*
 * Paints the normal button face first, then a one-pixel frame over its outer edge in BorderColor;
 * setting the colour repaints at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LibControls
{
    /// <summary>
    /// Button that draws its border in BorderColor; Color.Empty draws none.
    /// </summary>
    public class CButtonEx : Button
    {
        private Color borderColor = Color.Black;

        public CButtonEx()
        {
        }

        public CButtonEx(IContainer container)
        {
            // Adding itself to the container lets the container dispose of it.
            container.Add(this);
        }

        [Description("边框颜色"), Category("CControls")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(borderColor))
            {
                // Width - 1 and Height - 1 keep the one-pixel pen inside the control: a
                // 100-pixel-wide button is framed on columns 0..99.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
    }
}

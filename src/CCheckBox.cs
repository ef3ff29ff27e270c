/*
 * Check box that paints its own look over the standard WinForms one: a coloured frame, a filled
 * oval when checked, and its own label. On each paint the base class draws first. The current
 * colour style is then mapped onto three colour fields, and the box, border, dot and text are
 * redrawn on top. Entering and leaving with the mouse flips a hover flag that changes the
 * background and border brushes. Entering, leaving, moving and pressing all invalidate the
 * control, so its look follows the pointer.
 */
namespace LibControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class CCheckBox : CheckBox
    {
        private IContainer components;
        /// <summary>
        /// These three colours start as the WhiteBlackGreen set from setStyleColor. setStyleColor
        /// overwrites them on every paint, so StyleColor decides what is actually drawn.
        /// </summary>
        private Color bkColor = CControlsStyle.color_White;
        private Color addColor = CControlsStyle.color_Black;
        private Color mainStyleColor = CControlsStyle.color_Green;
        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave. ReDrawControlPaint reads it to choose the
        /// hover drawing.
        /// </summary>
        private bool isMouseEnter;
        private ColorStyle styleColor;

        public CCheckBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds the control to the container first, so the container disposes it. It then turns on
        /// user painting with double buffering and all painting in WM_PAINT, so OnPaint draws the
        /// whole control without flicker.
        /// </summary>
        public CCheckBox(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            base.UpdateStyles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.ResumeLayout(false);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Repaints straight away, so the drawing catches up with the Checked state the base
            // class may change on the click.
            base.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.isMouseEnter = true;
            // Passing true also invalidates child controls. The repaint then switches to the hover
            // background and border.
            base.Invalidate(true);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.isMouseEnter = false;
            base.Invalidate(true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Every pointer move causes a full repaint.
            base.Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base check box draws first. Everything below paints over it, so the custom look
            // wins.
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle clipRectangle = e.ClipRectangle;
            if ((clipRectangle.Width >= 0) && (e.ClipRectangle.Height >= 0))
            {
                // Colours are refreshed from styleColor just before drawing, so a StyleColor
                // change takes effect on the next paint.
                this.setStyleColor();
                this.ReDrawControlPaint(e);
            }
        }

        private void ReDrawControlPaint(PaintEventArgs e)
        {
            // The box is sized from the control's height: 8 px in, a quarter of the way down, 20
            // wide and half as tall. A 24 px control gives (8, 6, 20, 12). Below 2 px of height the
            // box is empty and nothing is drawn, not even the text.
            Rectangle rect = new Rectangle(8, this.ClientRectangle.Height / 4, 20, this.ClientRectangle.Height / 2);
            if ((rect.Width > 0) && (rect.Height > 0))
            {
                // Needs a parent control. The parent's back colour covers what the base check box
                // drew, starting 2 px left of the control.
                e.Graphics.FillRectangle(new SolidBrush(this.Parent.BackColor), this.ClientRectangle.X - 2, this.ClientRectangle.Y, this.ClientRectangle.Width + 2, this.ClientRectangle.Height);
                // This brush fades from bkColor to the parent's back colour along the backward
                // diagonal. Only the non-hover branch uses it.
                Brush backgroundBrush = new LinearGradientBrush(this.ClientRectangle, this.bkColor, this.Parent.BackColor, LinearGradientMode.BackwardDiagonal);
                if (this.isMouseEnter)
                {
                    // When hovered, the whole control is filled with solid bkColor instead of the
                    // gradient.
                    e.Graphics.FillRectangle(new SolidBrush(this.bkColor), this.ClientRectangle);
                    // The 3 px hover border fades down the box from mainStyleColor to the same
                    // colour at alpha 80.
                    Brush hoverBorderBrush = new LinearGradientBrush(rect, this.mainStyleColor, Color.FromArgb(80, this.mainStyleColor.R, this.mainStyleColor.G, this.mainStyleColor.B), LinearGradientMode.Vertical);
                    e.Graphics.DrawRectangle(new Pen(hoverBorderBrush, 3f), rect);
                }
                else if ((rect.Width > 0) && (rect.Height > 0))
                {
                    try
                    {
                        e.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle);
                        // The normal border fades from mainStyleColor to addColor at alpha 80, so
                        // the bottom edge takes the secondary colour.
                        Brush borderBrush = new LinearGradientBrush(rect, this.mainStyleColor, Color.FromArgb(80, this.addColor.R, this.addColor.G, this.addColor.B), LinearGradientMode.Vertical);
                        e.Graphics.DrawRectangle(new Pen(borderBrush, 3f), rect);
                    }
                    catch (Exception exception)
                    {
                        // A drawing error is only logged to the console. Painting goes on with the
                        // check dot and label.
                        Console.WriteLine("CCheckBox.cs:" + exception.ToString());
                    }
                }
                if (base.Checked && ((rect.Width > 0) && (rect.Height > 0)))
                {
                    try
                    {
                        // The dot is inset 2 px on every side, so the 24 px example box (8, 6, 20,
                        // 12) gives a dot at (10, 8, 16, 8).
                        Rectangle dotRect = new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);
                        Brush dotBrush = new LinearGradientBrush(dotRect, this.mainStyleColor, this.addColor, LinearGradientMode.Vertical);
                        e.Graphics.FillEllipse(dotBrush, dotRect);
                        // A 2 px outline in bkColor sets the dot apart from the 3 px border around
                        // it.
                        e.Graphics.DrawEllipse(new Pen(new SolidBrush(this.bkColor), 2f), dotRect);
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine("CCheckBox.cs:" + exception.ToString());
                    }
                }
                Size size = TextRenderer.MeasureText(this.Text, this.Font);
                // Centres the label vertically: a 24 px control with 15 px text gives an offset of 4.
                int textTop = (this.ClientRectangle.Height - size.Height) / 2;
                // The label starts at x 30, which is 2 px right of the box's right edge (8 + 20).
                // It is always drawn in SystemColors.WindowText, not in ForeColor.
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(SystemColors.WindowText), new PointF(this.ClientRectangle.X + 30, this.ClientRectangle.Y + textTop));
            }
        }

        /// <summary>
        /// Maps the five named styles to colour triples. Any other ColorStyle value leaves the
        /// current colours as they are.
        /// </summary>
        private void setStyleColor()
        {
            switch (this.styleColor)
            {
                case ColorStyle.WhiteBlackGreen:
                    this.addColor = CControlsStyle.color_Black;
                    this.mainStyleColor = CControlsStyle.color_Green;
                    this.bkColor = CControlsStyle.color_White;
                    break;

                case ColorStyle.WhiteBlackBlue:
                    this.addColor = CControlsStyle.color_Black;
                    this.mainStyleColor = CControlsStyle.color_Blue1;
                    this.bkColor = CControlsStyle.color_White;
                    break;

                case ColorStyle.WhiteBlueOrange:
                    this.addColor = CControlsStyle.color_Blue2;
                    this.mainStyleColor = CControlsStyle.color_Orange;
                    this.bkColor = CControlsStyle.color_White;
                    break;

                case ColorStyle.WhiteBlackDarkBlue:
                    this.addColor = CControlsStyle.color_Black;
                    this.mainStyleColor = CControlsStyle.color_DarkBlue;
                    this.bkColor = CControlsStyle.color_White;
                    break;

                case ColorStyle.WhiteLightGreenOrange:
                    this.addColor = CControlsStyle.color_Blue3;
                    this.mainStyleColor = CControlsStyle.color_LightOrange;
                    this.bkColor = CControlsStyle.color_White;
                    break;
            }
        }

        [Description("已定颜色风格"), Category("CControls")]
        public ColorStyle StyleColor
        {
            get
            {
                return this.styleColor;
            }
            set
            {
                // Only a real change triggers a repaint. Setting the same value again changes
                // nothing on screen.
                if (value != this.styleColor)
                {
                    this.styleColor = value;
                    base.Invalidate();
                }
                else
                {
                    this.styleColor = value;
                }
            }
        }
    }
}

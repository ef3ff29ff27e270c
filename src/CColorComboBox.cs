/*
 * Paints the combo box's rows itself. MeasureItem sizes each row to fit the font or the image
 * list's image. DrawItem fills the row, draws the image whose index matches the item, centres the
 * text vertically and, when IsShowBorder is set, frames the edit area. StyleColor picks the
 * highlight and frame colour through MainStyleColor, and every property setter invalidates so a
 * change shows at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LibControls
{
    /// <summary>
    /// Combo box that draws and measures its own items: the selected item in the colour of
    /// StyleColor, each item after its MyImageList image when a list is set, and the selection
    /// box with a border in that colour when IsShowBorder. DrawMode must be an owner-draw mode.
    /// </summary>
    public class CColorComboBox : ComboBox
    {
        private ColorStyle styleColor;
        private bool isShowBorder;
        private ImageList myImageList;

        public CColorComboBox()
        {
        }

        public CColorComboBox(IContainer container)
        {
            container.Add(this);
        }

        [Description("是否显示边框"), Category("CControls")]
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set
            {
                isShowBorder = value;
                this.Invalidate();
            }
        }

        [Description("项目图标"), Category("CControls")]
        public ImageList MyImageList
        {
            get { return myImageList; }
            set
            {
                myImageList = value;
                this.Invalidate();
            }
        }

        [Description("已定颜色风格"), Category("CControls")]
        public ColorStyle StyleColor
        {
            get { return styleColor; }
            set
            {
                styleColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// WhiteBlackGreen has no case of its own and takes the default green, as does any value
        /// outside the enum.
        /// </summary>
        private Color MainStyleColor
        {
            get
            {
                switch (styleColor)
                {
                    case ColorStyle.WhiteBlackBlue:
                        return CControlsStyle.color_Blue1;
                    case ColorStyle.WhiteBlueOrange:
                        return CControlsStyle.color_Orange;
                    case ColorStyle.WhiteBlackDarkBlue:
                        return CControlsStyle.color_DarkBlue;
                    case ColorStyle.WhiteLightGreenOrange:
                        return CControlsStyle.color_LightOrange;
                    default:
                        return CControlsStyle.color_Green;
                }
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // Windows Forms raises MeasureItem only when DrawMode is OwnerDrawVariable; in fixed
            // owner-draw mode this method is not used.
            base.OnMeasureItem(e);
            int imageHeight = myImageList == null ? 0 : myImageList.ImageSize.Height;
            // The taller of text and image plus 4 pixels of padding: a font height of 17 with
            // 16-pixel images gives 21.
            e.ItemHeight = Math.Max(this.Font.Height, imageHeight) + 4;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Index -1 occurs, for example, when the edit area is drawn with nothing selected;
            // nothing is painted in that case.
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? MainStyleColor : this.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            int x = e.Bounds.X + 2;
            // Images are matched to items by index; items beyond the image count get no image and
            // no gap before their text.
            if (myImageList != null && e.Index < myImageList.Images.Count)
            {
                // Centres the image in the row: a 21-pixel row with a 16-pixel image gives an
                // offset of 2.
                myImageList.Draw(e.Graphics, x, e.Bounds.Y + (e.Bounds.Height - myImageList.ImageSize.Height) / 2, e.Index);
                x += myImageList.ImageSize.Width + 2;
            }
            string text = this.GetItemText(this.Items[e.Index]);
            Size size = TextRenderer.MeasureText(text, this.Font);
            using (Brush fore = new SolidBrush(selected ? CControlsStyle.color_White : this.ForeColor))
            {
                // Selected rows get white text on the style colour; other rows use the control's
                // own colours.
                e.Graphics.DrawString(text, this.Font, fore, x, e.Bounds.Y + (e.Bounds.Height - size.Height) / 2);
            }
            // ComboBoxEdit marks drawing of the closed box's edit part, so the frame never appears
            // on the dropped-down rows.
            if (isShowBorder && (e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                using (Pen border = new Pen(MainStyleColor))
                {
                    e.Graphics.DrawRectangle(border, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }
        }
    }
}

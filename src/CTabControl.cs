/*
 * Paints a TabControl by hand. OnPaint fills the invalidated area with fillBKcolor, then
 * PaintTabPage draws each tab as a gradient from its group colour to black, with a border, a
 * yellow underline when focused, a hover highlight, a 16-pixel close box and a centred, possibly
 * shortened title. Per-tab state lives in tabPagesList, one entry per tab in TabPages order, whose
 * fields drive that painting. DeleteTable removes the selected tab from both lists, and
 * UpdateTabPagesListIndex renumbers the entries, moves focus to the first one and dissolves groups
 * left with one member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LibControls
{
    public class CTabControl : TabControl
    {
        private const int CLOSE_SIZE = 15;
        /// <summary>
        /// Starts at the enum's zero value while fillBKcolor starts black; the two are only matched
        /// up once StyleColor is assigned.
        /// </summary>
        private ColorStyle styleColor = 0;
        private System.ComponentModel.IContainer components;

        [Category("CControls")]
        [Description("已定颜色风格")]
        public ColorStyle StyleColor
        {
            get { return styleColor; }
            set
            {
                // The repaint inside this branch runs before fillBKcolor is chosen below, so it is
                // the Invalidate and Update at the end that show the new background. Update forces
                // the paint now instead of leaving it to the message queue.
                if (value != styleColor)
                {
                    styleColor = value;

                    this.Invalidate(true);
                    this.Update();
                }
                else
                {
                    styleColor = value;
                }
                // WhiteBlueOrange selects color_Blue1 as the background; every other style selects
                // color_Black.
                if (styleColor == ColorStyle.WhiteBlueOrange)
                {
                    fillBKcolor = CControlsStyle.color_Blue1;

                }
                else
                {
                    fillBKcolor = CControlsStyle.color_Black;
                }

                this.Invalidate(true);
                this.Update();
            }
        }

        /// <summary>
        /// Each tab paint overwrites this with 255 or 80, depending on whether the pointer is
        /// inside that tab's close box, so the value 50 only lasts until the first paint.
        /// </summary>
        private int closeButtonBorderColorAlpha = 50;
        private int tabPagesBorderColorAlpha = 80;
        private bool ifEnterLeave;

        private int CloseButtonBorderColorAlpha
        {
            get { return closeButtonBorderColorAlpha; }
            set
            {
                closeButtonBorderColorAlpha = value;
            }
        }

        private int TabPagesBorderColorAlpha
        {
            get { return tabPagesBorderColorAlpha; }
            set
            {
                tabPagesBorderColorAlpha = value;
            }
        }

        /// <summary>
        /// Holds one entry per tab, kept in TabPages order. This class never adds entries; it only
        /// removes, renumbers and rewrites them.
        /// </summary>
        private List<tabPagesStruct> tabPagesList = new List<tabPagesStruct>();

        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<tabPagesStruct> TabPagesList
        {
            get { return tabPagesList; }
            set { tabPagesList = value; }
        }

        private tabPagesStruct oldFocusPage;

        public tabPagesStruct OldFocusPage
        {
            get { return oldFocusPage; }
            set { oldFocusPage = value; }
        }

        /// <summary>
        /// When true, PaintTabPages paints nothing unless tabPagesList has exactly one entry per
        /// tab.
        /// </summary>
        public bool isControlKeyDown = false;

        public bool IsControlKeyDown
        {
            get { return isControlKeyDown; }
            set { isControlKeyDown = value; }
        }


        /// <summary>
        /// Maps a group colour to the colour at the top of a tab's gradient. An enum value not
        /// listed here leaves Color.Empty.
        /// </summary>
        private Color GetTabPageBackgroundColor(TabPagesGroupColorStyle style)
        {
            Color backColor = new Color();
            switch (style)
            {
                case TabPagesGroupColorStyle.Yellow:
                    backColor = Color.Yellow;
                    break;

                case TabPagesGroupColorStyle.Blue:
                    backColor = Color.FromArgb(57, 128, 244);
                    break;

                case TabPagesGroupColorStyle.Orange:
                    backColor = Color.Orange;
                    break;

                case TabPagesGroupColorStyle.Tomato:
                    backColor = Color.Tomato;
                    break;

                case TabPagesGroupColorStyle.Pink:
                    backColor = Color.Pink;
                    break;

                case TabPagesGroupColorStyle.DefaultFocusColor:
                    backColor = Color.FromArgb(174, 215, 168);
                    break;

                case TabPagesGroupColorStyle.DefaultNoFocusColor:
                    backColor = Color.White;
                    break;
            }
            return backColor;
        }

        /// <summary>
        /// Returns the lowest group id from 0 to 4 that no grouped entry uses. It returns -1 when
        /// all five are taken or the list is null or empty.
        /// </summary>
        public int GetCountOfFreeGroups()
        {
            if (tabPagesList != null && tabPagesList.Count > 0)
            {
                int groupIndex = 0;
                int index = 0;
                for (groupIndex = 0; groupIndex < 5; groupIndex++)
                {
                    for (index = 0; index < tabPagesList.Count; index++)
                    {
                        if (tabPagesList[index].isGrouped)
                        {
                            int groupId = tabPagesList[index].groupId;
                            if (groupId == groupIndex)
                            {
                                break;
                            }
                        }
                    }
                    // Reaching the end of the scan means no grouped entry carries groupIndex.
                    // Example: grouped ids {0, 1, 3} return 2.
                    if (index == tabPagesList.Count)
                    {
                        return groupIndex;
                    }
                }
                if (groupIndex == 6)
                {
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the largest groupId among grouped entries rather than a count. Ids {0, 2} give
        /// 2, no grouped entries give 0, and a null or empty list gives -1.
        /// </summary>
        public int GetCountOfExistGroups()
        {
            int maxGroupId = 0;
            if (tabPagesList != null && tabPagesList.Count > 0)
            {
                for (int index = 0; index < tabPagesList.Count; index++)
                {
                    if (tabPagesList[index].isGrouped)
                    {
                        int groupId = tabPagesList[index].groupId;
                        if (groupId > maxGroupId)
                        {
                            maxGroupId = groupId;
                        }
                    }
                }
                return maxGroupId;
            }
            return -1;
        }

        /// <summary>
        /// Returns the largest numeric color value among grouped entries in the same way: 0 when
        /// none are grouped and -1 for a null or empty list.
        /// </summary>
        public int GetCountOfUsedColors()
        {
            int maxColor = 0;
            if (tabPagesList != null && tabPagesList.Count > 0)
            {
                for (int index = 0; index < tabPagesList.Count; index++)
                {
                    if (tabPagesList[index].isGrouped)
                    {
                        int color = (int)tabPagesList[index].color;
                        if (color > maxColor)
                        {
                            maxColor = color;
                        }
                    }
                }
                return maxColor;
            }
            return -1;
        }

        /// <summary>
        /// Counts entries whose groupId equals IdOfGroup without checking isGrouped, so passing -1
        /// also counts entries that UpdateTabPagesListIndex has reset. Returns 0 for a null or
        /// empty list.
        /// </summary>
        public int GetCountOfGroupMemebers(int IdOfGroup)
        {
            int countOfTabPages = 0;
            if (tabPagesList != null && tabPagesList.Count > 0)
            {
                for (int index = 0; index < tabPagesList.Count; index++)
                {
                    if (tabPagesList[index].groupId == IdOfGroup)
                    {
                        countOfTabPages++;
                    }
                }
                return countOfTabPages;
            }
            return 0;
        }

        /// <summary>
        /// Both indexes must be valid list positions. Two ungrouped entries that both hold groupId
        /// -1 also count as the same group.
        /// </summary>
        public bool IsPagesInTheSameGroup(int onePageIndex, int anotherPageIndex)
        {
            if (tabPagesList[onePageIndex].groupId == tabPagesList[anotherPageIndex].groupId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the colour of the first entry with this id, or DefaultNoFocusColor when no entry
        /// has it.
        /// </summary>
        public TabPagesGroupColorStyle GetGroupColor(int IdOfGroup)
        {
            for (int index = 0; index < tabPagesList.Count; index++)
            {
                if (tabPagesList[index].groupId == IdOfGroup)
                {
                    return tabPagesList[index].color;
                }
            }
            return TabPagesGroupColorStyle.DefaultNoFocusColor;
        }

        /// <summary>
        /// Marks every colour value from 0 to 4 held by any entry, grouped or not, prints the marks
        /// to the console and returns the lowest unmarked value. Example: entries using colours 0
        /// and 1 print 1 ,1 ,0 ,0 , 0 and return 2. Returns -1 when all five are used or the list
        /// is null or empty.
        /// </summary>
        public int GetNotUsedGroupColorIndex()
        {
            int[] tempColor = new int[5];
            if (tabPagesList == null)
            {
                return -1;
            }
            if (tabPagesList != null && tabPagesList.Count > 0)
            {
                for (int entryIndex = 0; entryIndex < tabPagesList.Count; entryIndex++)
                {
                    for (int colorIndex = 0; colorIndex < 5; colorIndex++)
                    {
                        if((int)(tabPagesList[entryIndex].color) == colorIndex)
                        {
                            tempColor[colorIndex] = 1;
                        }
                    }
                }
                Console.Write("used group color: ");
                for (int index = 0; index < 4; index++)
                {
                    Console.Write(tempColor[index] + " ,");
                }
                Console.WriteLine(" " + tempColor[4] + "\n");
                for (int colorIndex = 0; colorIndex < 5; colorIndex++)
                {
                    if (tempColor[colorIndex] == 0)
                    {
                        return colorIndex;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Restores the list's rules after a tab has been removed. closeIndex -1 returns at once
        /// and skips the Refresh at the end.
        /// </summary>
        public void UpdateTabPagesListIndex(int closeIndex)
        {
            if (closeIndex == -1)
            {
                return;
            }
            if (tabPagesList.Count <= 0)
            {
                return;
            }
            if (tabPagesList != null && tabPagesList.Count > 1)
            {
                // Each entry is read, changed and stored back, so the change holds whether
                // tabPagesStruct is a value type or a reference type; index becomes the entry's
                // new position.
                for (int index = 0; index < tabPagesList.Count; index++)
                {
                    tabPagesStruct tabPagesList_Temp = tabPagesList[index];

                    tabPagesList_Temp.index = index;
                    tabPagesList[index] = tabPagesList_Temp;
                }
                // Focus in the list always moves to entry 0; the control's SelectedIndex is not
                // changed here. Entry 0 keeps its group and colour only while at least one other
                // entry still shares its groupId.
                tabPagesStruct firstPage = tabPagesList[0];
                firstPage.isFocused = true;
                if (firstPage.isGrouped && (GetCountOfGroupMemebers(firstPage.groupId) >= 2))
                {
                    firstPage.color = tabPagesList[0].color;
                }
                else
                {
                    firstPage.color = TabPagesGroupColorStyle.DefaultFocusColor;
                    firstPage.groupId = -1;
                    firstPage.isGrouped = false;
                }
                tabPagesList[0] = firstPage;
                // Later entries lose focus, and ungrouped ones get the no-focus colour. A grouped
                // entry whose groupId now has fewer than two members is ungrouped, so closing one
                // tab of a two-tab group leaves the other one ungrouped.
                for (int index = 1; index < tabPagesList.Count; index++)
                {
                    tabPagesStruct tabPagesList_Temp = tabPagesList[index];

                    tabPagesList_Temp.isFocused = false;
                    if (!tabPagesList[index].isGrouped)
                    {
                        tabPagesList_Temp.color = TabPagesGroupColorStyle.DefaultNoFocusColor;
                    }
                    if ((tabPagesList[index].isGrouped)
                        && GetCountOfGroupMemebers(tabPagesList_Temp.groupId) < 2)
                    {
                        tabPagesList_Temp.isGrouped = false;
                        tabPagesList_Temp.groupId = -1;
                        tabPagesList_Temp.color = TabPagesGroupColorStyle.DefaultNoFocusColor;
                    }
                    tabPagesList[index] = tabPagesList_Temp;
                }
            }
            // When a single tab is left, it is always focused and ungrouped, with the focus
            // colour.
            if (tabPagesList != null && tabPagesList.Count == 1)
            {
                tabPagesStruct tabPagesList_Temp = tabPagesList[0];
                tabPagesList_Temp.index = 0;
                tabPagesList_Temp.isFocused = true;
                if (tabPagesList[0].isGrouped)
                {
                    tabPagesList_Temp.isGrouped = false;
                    tabPagesList_Temp.groupId = -1;
                }
                tabPagesList_Temp.color = TabPagesGroupColorStyle.DefaultFocusColor;
                tabPagesList[0] = tabPagesList_Temp;
            }

            // Refresh repaints at once, so the rewritten colours show without waiting for another
            // event.
            this.Refresh();
        }

        private ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Set to the index of the tab under the pointer while a context menu is attached. This
        /// class only writes it, so it keeps its last value after the pointer leaves.
        /// </summary>
        public int thisIndexPage = -1;

        private Image irImage;
        public Image IRImage
        {
            set { this.irImage = value; }
        }


        private Color tabPageBackColor = System.Drawing.Color.White;
        private Color tabPageBorderColor = System.Drawing.Color.Black;

        public CTabControl()
        {
            InitializeComponent();
            SetStyles();
        }

        /// <summary>
        /// Registering with the container lets it dispose this control together with its other
        /// components.
        /// </summary>
        public CTabControl(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            SetStyles();
        }

        private void SetStyles()
        {

            // UserPaint together with AllPaintingInWmPaint makes OnPaint draw the whole control,
            // background included. The double-buffer flags draw into an off-screen buffer first,
            // which avoids flicker during the frequent hover repaints.
            this.SetStyle(ControlStyles.ContainerControl
                        | ControlStyles.UserPaint
                        | ControlStyles.ResizeRedraw
                        | ControlStyles.Selectable
                        | ControlStyles.SupportsTransparentBackColor
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.DoubleBuffer
                        | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
        }

        private Color fillBKcolor = CControlsStyle.color_Black;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle tabcontrolrect = e.ClipRectangle;

            // An empty invalidated area paints neither the background nor the tabs.
            if (tabcontrolrect.Height <= 0 || e.ClipRectangle.Width <= 0)
                return;

            // Only the clip rectangle is filled, yet PaintTabPages draws every tab whatever the
            // clip. The thick pen repaints the edges of that area in the same colour.
            e.Graphics.FillRectangle(new SolidBrush(fillBKcolor), e.ClipRectangle);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(fillBKcolor), 10), e.ClipRectangle);

            PaintTabPages(e);
        }

        private void PaintTabPages(System.Windows.Forms.PaintEventArgs e)
        {
            // PaintTabPage reads tabPagesList[index] whenever the list is not empty, so a
            // non-empty list needs an entry for every tab. With isControlKeyDown set, the count is
            // checked first and a mismatch skips every tab.
            if (this.TabCount > 0)
            {
                if (!isControlKeyDown)
                {
                    for (int index = 0; index < this.TabCount; index++)
                    {
                        PaintTabPage(e, index);
                    }
                }
                else
                {
                    if (tabPagesList.Count != this.TabCount)
                    {
                        return;
                    }
                    for (int index = 0; index < tabPagesList.Count; index++)
                    {
                        PaintTabPage(e, index);
                    }
                }
            }
        }

        private void PaintTabPage(System.Windows.Forms.PaintEventArgs e, int index)
        {
            // tabPageBackColor is a field, so with an empty list and an enabled first page it
            // keeps the colour of the tab painted before, which is White at first.
            if (IsNewTabPageOfNull() || this.TabPages.Count == 0)
            {
                tabPageBackColor = CControlsStyle.color_White;
            }
            else
            {
                if (tabPagesList.Count > 0)
                {
                    TabPagesGroupColorStyle style = tabPagesList[index].color;
                    tabPageBackColor = GetTabPageBackgroundColor(style);
                }
            }
            // The gradient runs from top to bottom, from the tab colour to color_Black, across the
            // full tab rectangle. The path it fills is 4 pixels narrower and shorter.
            GraphicsPath border_path = GetMyTabGraphicsPath(index);
            Rectangle rect = this.GetTabRect(index);
            Brush fillBrush = new LinearGradientBrush(rect, tabPageBackColor, CControlsStyle.color_Black, LinearGradientMode.Vertical);

            //填充项背景色.
            e.Graphics.FillPath(fillBrush, border_path);
            fillBrush.Dispose();
            Pen drawPen;

            if (IsNewTabPageOfNull())
            {
                drawPen = new Pen(new SolidBrush(tabPageBackColor), 1);
            }
            else
            {
                // A focused entry gets the opaque border; every other entry gets the same colour
                // at alpha 200.
                if (tabPagesList.Count > 0 && tabPagesList[index].isFocused)
                {
                    drawPen = new Pen(new SolidBrush(tabPageBorderColor), 1);
                }
                else
                {
                    drawPen = new Pen(new SolidBrush(Color.FromArgb(200, tabPageBorderColor.R, tabPageBorderColor.G, tabPageBorderColor.B)), 1);
                }
            }
            e.Graphics.DrawPath(drawPen, border_path);
            border_path.Dispose();

            if (!IsNewTabPageOfNull() && tabPagesList.Count > 0 && tabPagesList[index].isFocused)
            {

                e.Graphics.DrawLine(new System.Drawing.Pen(Color.Yellow, 1F), new Point(rect.X + 2, rect.Y + rect.Height - 6), new Point(rect.X + rect.Width - 6, rect.Y + rect.Height - 6));
            }
            drawPen.Dispose();

            //鼠标移到按钮上边矩形也显示
            if (ifEnterLeave)
            {
                // The hover test moves the tab's top-left corner 4 pixels up and left and pulls
                // its bottom-right in by 8. It compares in screen coordinates because
                // Control.MousePosition is given in screen space.
                Point point_up = new Point(rect.X - 4, rect.Y - 4);//获取左上角坐标
                Point point_down = new Point(rect.X + rect.Width - 8, rect.Y + rect.Height - 8);//获取右下角坐标
                Rectangle selectRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 4, rect.Height - 4);

                Point point_up_1 = PointToScreen(point_up);//获取左上角坐标
                Point point_down_1 = PointToScreen(point_down);//获取右下角坐标

                if (point_up_1.X < Control.MousePosition.X && point_down_1.X > Control.MousePosition.X)
                {
                    if (point_up_1.Y < Control.MousePosition.Y && point_down_1.Y > Control.MousePosition.Y)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(40, tabPageBorderColor.R, tabPageBorderColor.G, tabPageBorderColor.G)), selectRect);

                        // The cast needs the attached menu to be a CMenuStrips; any other
                        // ContextMenuStrip type throws InvalidCastException here.
                        if (this.ContextMenuStrip != null)
                        {
                            thisIndexPage = index;
                            LibControls.CMenuStrips cs = (LibControls.CMenuStrips)this.ContextMenuStrip;
                            cs.IsOpen = true;
                        }
                    }
                }
            }
            else
            {
                // After the pointer leaves the control, the next paint sets the menu's IsOpen to
                // false. OnMouseLeave itself does not repaint.
                if (this.ContextMenuStrip != null)
                {
                    LibControls.CMenuStrips cs = (LibControls.CMenuStrips)this.ContextMenuStrip;
                    cs.IsOpen = false;
                }
            }
            //添加关闭按钮
            GraphicsPath blackbutton_path = new GraphicsPath();
            blackbutton_path.Reset();
            // The close box is 16×16 at y = 4, 23 pixels in from the right edge given by ItemSize,
            // which is the same for every tab under fixed sizing. Example: rect.X = 0 and
            // ItemSize.Width = 120 place it from (97, 4) to (113, 20).
            Rectangle blackbutton_rect = new Rectangle((rect.X + ItemSize.Width) - 23, 4, 16, 16);
            blackbutton_path.AddRectangle(blackbutton_rect);
            //鼠标范围内颜色加深
            Point point_up1 = PointToScreen(new Point(blackbutton_rect.X, blackbutton_rect.Y));//左上角
            Point point_down1 = PointToScreen(new Point(blackbutton_rect.X + blackbutton_rect.Width, blackbutton_rect.Y + blackbutton_rect.Height));//右下角

            // When the pointer is strictly inside the box, the alpha rises to 255 for both the
            // border and the red X; anywhere else it is 80.
            if (point_up1.X < Control.MousePosition.X && point_down1.X > Control.MousePosition.X)
            {
                if (point_up1.Y < Control.MousePosition.Y && point_down1.Y > Control.MousePosition.Y)
                {
                    closeButtonBorderColorAlpha = 255;
                }
                else
                {
                    closeButtonBorderColorAlpha = 80;
                }
            }
            else
            {
                closeButtonBorderColorAlpha = 80;
            }
            //绘制黑色边框
            Brush brush = new SolidBrush(Color.FromArgb(closeButtonBorderColorAlpha, 10, 10, 10));
            e.Graphics.DrawPath(new Pen(brush, 1), blackbutton_path);
            blackbutton_path.Dispose();
            brush.Dispose();
            //绘制关闭所用的“X”
            e.Graphics.DrawLine(new Pen(new SolidBrush(System.Drawing.Color.FromArgb(closeButtonBorderColorAlpha, 255, 0, 0)), 2), blackbutton_rect.X + 2, blackbutton_rect.Y + 2, blackbutton_rect.X + (blackbutton_rect.Width - 2), blackbutton_rect.Y + blackbutton_rect.Height - 2);
            e.Graphics.DrawLine(new Pen(new SolidBrush(System.Drawing.Color.FromArgb(closeButtonBorderColorAlpha, 255, 0, 0)), 2), blackbutton_rect.X + 2, blackbutton_rect.Y + (blackbutton_rect.Height - 2), blackbutton_rect.X + (blackbutton_rect.Width - 2), blackbutton_rect.Y + 2);

            //设置控件头标题值
            string showTitle = this.TabPages[index].Text;

            //获取显示文本字符串大小
            Size size = TextRenderer.MeasureText(showTitle, this.Font);

            //x坐标
            int x = (rect.Width - 23 - size.Width) / 2;

            //y坐标
            int y = (rect.Height - size.Height) / 2;

            //文本大于规定宽度裁剪
            if (size.Width > rect.Width)
            {
                // An over-wide title keeps at most 10 characters. If getStringLength counts those
                // as more than 10, it drops to 5 characters. Example: a 17-letter ASCII title
                // becomes its first 10 letters plus "...", while 10 Chinese characters count 20
                // and become 5 plus "...". Substring(0, 5) is in range because five or fewer
                // characters count at most 10.
                showTitle = showTitle.Substring(0, Math.Min(10, showTitle.Length));
                if (CControlsStyle.getStringLength(showTitle) > 10)
                {
                    showTitle = showTitle.Substring(0, 5) + "...";
                }
                else
                {
                    showTitle += "...";
                }

                size = TextRenderer.MeasureText(showTitle, this.Font);
                // Subtracting 23 from the width centres the title in the part of the tab left of
                // the close box.
                x = (rect.Width - 23 - size.Width) / 2;

                y = (rect.Height - size.Height) / 2;
            }
            e.Graphics.DrawString(showTitle, this.Font, new SolidBrush(SystemColors.WindowText), new PointF(rect.X + x, rect.Y + y - 2));
        }

        /// <summary>
        /// 获取Tab控件指定索引路径对象.
        /// </summary>
        private GraphicsPath GetMyTabGraphicsPath(int index)
        {
            // The caller owns the returned path and disposes it. The 4-pixel shrink leaves a gap
            // between adjacent tabs.
            GraphicsPath border_path = new GraphicsPath();
            border_path.Reset();
            Rectangle rect = this.GetTabRect(index);
            Rectangle border_rect = new Rectangle(rect.X, rect.Y, rect.Width - 4, rect.Height - 4); // 用小矩形 画一个TAB的边框.
            border_path.AddRectangle(border_rect);
            return border_path;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The whole control is invalidated on every move, so the hover highlight and close-box
            // alpha, both worked out during painting, follow the pointer.
            this.Invalidate();
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public void DeleteImage(string imageName)
        {
            // Deletes the named file in a Text folder beside the executable; if the file does not
            // exist, nothing happens.
            string currentPathDir = System.Windows.Forms.Application.StartupPath;
            string imagePath = currentPathDir + @"\Text\" + imageName;
            if (System.IO.File.Exists(imagePath))
            {
                System.IO.File.Delete(imagePath);
            }
        }

        public void DeleteTable()
        {
            int closeIndex = -1;//-1 stand for deleting all indexs
            if (this.TabCount == 0)
            {
                // With no tabs the list is cleared and -1 is passed on, so UpdateTabPagesListIndex
                // returns without repainting.
                tabPagesList.Clear();
            }
            else
            {
                // The list entry is removed by SelectedIndex before the page itself, because
                // removing the selected page can change the selection.
                closeIndex = this.SelectedIndex;
                if (tabPagesList.Count > 0 && tabPagesList != null)
                {
                    tabPagesList.RemoveAt(this.SelectedIndex);
                }
                this.TabPages.Remove(this.SelectedTab);
            }
            UpdateTabPagesListIndex(closeIndex);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Invalidate();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // PaintTabPage reads this to choose between the hover test and closing the context
            // menu.
            ifEnterLeave = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ifEnterLeave = false;
        }

        /// <summary>
        /// 判断是否添加了 新建页,该页是有禁用的panle
        /// </summary>
        public bool IsNewTabPageOfNull()
        {
            // Checks only the first page: true when its first child control is disabled, and false
            // when there are no pages or the first page has no children.
            if (TabPages.Count < 1)
            {
                return false;
            }
            if (TabPages[0].Controls.Count > 0 && !TabPages[0].Controls[0].Enabled)
            {
                return true;
            }
            return false;
        }

        public bool IsNewTabPageOfNull(int m_iIndexs)
        {
            // Runs the same test for the page at m_iIndexs; an index at or past the page count
            // returns false.
            if (TabPages.Count > m_iIndexs && TabPages[m_iIndexs].Controls.Count > 0 && !TabPages[m_iIndexs].Controls[0].Enabled)
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed SizeMode makes every tab ItemSize wide, and PaintTabPage relies on that to place
        /// the close box. HotTrack and the resource settings for "$this" are applied here too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTabControl));
            this.SuspendLayout();
            this.HotTrack = true;
            resources.ApplyResources(this, "$this");
            this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ResumeLayout(false);
        }
    }
}

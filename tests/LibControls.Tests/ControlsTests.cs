/*
 * Checks LibControls controls by painting them into bitmaps and reading pixels, and by calling
 * their public and static helper methods directly. The two Paint helpers run a control's own
 * OnPaint on a control-sized bitmap, optionally clipped to a strip, so a full repaint can be
 * compared with a partial one. AssertNear allows for gradients and anti-aliasing. The tab test
 * builds the group list by hand through Page, then deletes a page and checks how the groups
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LibControls;
using Xunit;

// Windows Forms under Mono keeps one UI thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LibControls.Tests
{
    public class ControlsTests
    {
        /// <summary>Paints the control into a bitmap through its own OnPaint.</summary>
        internal static Bitmap Paint(Control control)
        {
            return Paint(control, new Rectangle(Point.Empty, control.Size));
        }

        /// <summary>Repaints only the clip area, as when another window uncovers a strip.</summary>
        internal static Bitmap Paint(Control control, Rectangle clip)
        {
            // The bitmap is always control-sized, whatever the clip, so pixel coordinates mean the
            // same in a whole and a partial paint.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SetClip(clip);
                // OnPaint is protected, so it is found on Control by reflection; invoking it still
                // dispatches to the control's override, as a virtual call does.
                MethodInfo onPaint = typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance);
                // The same rectangle is both the Graphics clip and the event's ClipRectangle, so
                // the control sees the area it may draw in, as in a real partial repaint.
                onPaint.Invoke(control, new object[] { new PaintEventArgs(g, clip) });
            }
            return bitmap;
        }

        private static void AssertNear(Color expected, Color actual)
        {
            // Each channel must differ by less than 40. For expected (31, 77, 99), red may be 0 to
            // 70, green 38 to 116 and blue 60 to 138. Alpha is not compared.
            Assert.True(Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40,
                "expected about " + expected + ", got " + actual);
        }

        [Fact]
        public void CheckBoxPaintsItsDotInTheStyleColour()
        {
            using (Form form = new Form())
            {
                CCheckBox box = new CCheckBox(new System.ComponentModel.Container());
                box.Size = new Size(120, 24);
                box.StyleColor = ColorStyle.WhiteBlackBlue;
                form.Controls.Add(box);

                // Same pixel before checking, so the NotEqual below shows the dot appears only
                // when checked.
                Color unchecked_ = Paint(box).GetPixel(18, 11);
                box.Checked = true;
                Color dot = Paint(box).GetPixel(18, 11);

                // Dot of a 24 px high box: from (10, 8) to (26, 16), blue at the top fading to black.
                AssertNear(Color.FromArgb(31, 77, 99), dot);
                Assert.NotEqual(dot, unchecked_);

                // A strip uncovered under the box is drawn as the same part of the whole box.
                Bitmap whole = Paint(box);
                // This clip covers rows 10 to 23, which holds both sampled points, (18, 11) and
                // (8, 17). Equal pixels show the gradient is laid out against the whole box, not
                // against the uncovered strip.
                Bitmap strip = Paint(box, new Rectangle(0, 10, 120, 14));
                Assert.Equal(whole.GetPixel(18, 11), strip.GetPixel(18, 11));
                Assert.Equal(whole.GetPixel(8, 17), strip.GetPixel(8, 17));
            }
        }

        [Fact]
        public void PictureBoxStretchesItsImageOverTheWholeBox()
        {
            Bitmap red = new Bitmap(2, 2);
            using (Graphics g = Graphics.FromImage(red))
            {
                g.Clear(Color.Red);
            }
            CPictureBox picture = new CPictureBox();
            picture.Size = new Size(40, 30);
            picture.Image = red;

            Bitmap painted = Paint(picture);

            // A 2×2 image reaching (38, 28), near the bottom-right corner, shows it is stretched
            // over the full 40×30 box.
            AssertNear(Color.Red, painted.GetPixel(38, 28));
            Assert.Equal(Cursors.SizeAll, picture.Cursor);
        }

        [Fact]
        public void ControlsStyleRotatesMeasuresAndFades()
        {
            // Quarter turns swap width and height, so 100×50 becomes 50×100. Half turns keep them,
            // negative ones too.
            Assert.Equal(new Size(50, 100), CControlsStyle.RotateImage(new Bitmap(100, 50), 90).Size);
            Assert.Equal(new Size(100, 50), CControlsStyle.RotateImage(new Bitmap(100, 50), -180).Size);
            // A whole turn more turns the same way: the left (red) half goes to the top.
            Bitmap halves = new Bitmap(100, 50);
            using (Graphics g = Graphics.FromImage(halves))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Red, 0, 0, 50, 50);
            }
            AssertNear(Color.Red, CControlsStyle.RotateImage(halves, 90).GetPixel(25, 25));
            // 450 is 360 + 90, so it must land the same as 90.
            AssertNear(Color.Red, CControlsStyle.RotateImage(halves, 450).GetPixel(25, 25));
            // Two letters and one CJK character give 4, so the wide character counts double.
            Assert.Equal(4, CControlsStyle.getStringLength("ab中"));

            Bitmap red = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(red))
            {
                g.Clear(Color.Red);
            }
            Bitmap target = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(target))
            {
                g.Clear(Color.White);
                PaintEventArgs e = new PaintEventArgs(g, new Rectangle(0, 0, 8, 8));
                // Two half-opacity red squares go on white, one at (0, 0) and one at (4, 4). Red
                // stays 255, and green and blue become 0.5 × 255 ≈ 128.
                CControlsStyle.ChangePictureAlpha(e, red, new Point(0, 0), 0.5f);
                CControlsStyle.PictrueAlpha(e, new Point(4, 4), red, 0.5f);
            }
            AssertNear(Color.FromArgb(255, 128, 128), target.GetPixel(1, 1));
            AssertNear(Color.FromArgb(255, 128, 128), target.GetPixel(6, 6));
            // (6, 1) lies outside both 4×4 squares, so it must stay exactly white.
            Assert.Equal(Color.White.ToArgb(), target.GetPixel(6, 1).ToArgb());
        }

        /// <summary>
        /// A negative groupId marks an ungrouped page.
        /// </summary>
        private static tabPagesStruct Page(int index, int groupId, TabPagesGroupColorStyle color)
        {
            tabPagesStruct page = new tabPagesStruct();
            page.index = index;
            page.isGrouped = groupId >= 0;
            page.groupId = groupId;
            page.color = color;
            return page;
        }

        [Fact]
        public void TabControlAnswersGroupQueriesAndDissolvesAGroupOfOne()
        {
            CTabControl tabs = new CTabControl();
            for (int i = 0; i < 5; i++)
            {
                tabs.TabPages.Add("page " + i);
            }
            tabs.TabPagesList = new List<tabPagesStruct>
            {
                Page(0, 0, TabPagesGroupColorStyle.Yellow),
                Page(1, 0, TabPagesGroupColorStyle.Yellow),
                Page(2, 2, TabPagesGroupColorStyle.Orange),
                Page(3, 2, TabPagesGroupColorStyle.Orange),
                Page(4, -1, TabPagesGroupColorStyle.DefaultNoFocusColor),
            };

            // The layout is pages 0–1 in group 0 (Yellow), pages 2–3 in group 2 (Orange) and page
            // 4 ungrouped. The queries below are checked against it.
            Assert.Equal(1, tabs.GetCountOfFreeGroups());
            Assert.Equal(2, tabs.GetCountOfExistGroups());
            Assert.Equal((int)TabPagesGroupColorStyle.Orange, tabs.GetCountOfUsedColors());
            Assert.Equal(2, tabs.GetCountOfGroupMemebers(2));
            Assert.True(tabs.IsPagesInTheSameGroup(0, 1));
            Assert.False(tabs.IsPagesInTheSameGroup(1, 2));
            Assert.Equal(TabPagesGroupColorStyle.Orange, tabs.GetGroupColor(2));
            Assert.Equal((int)TabPagesGroupColorStyle.Blue, tabs.GetNotUsedGroupColorIndex());

            tabs.SelectedIndex = 3;
            // Deleting selected page 3 leaves group 2 with only page 2, so the group dissolves.
            // Page 2 gets groupId -1 and the default colour, while group 0 keeps both members. The
            // remaining pages are renumbered 0 to 3, and page 0 is focused.
            tabs.DeleteTable();

            Assert.Equal(4, tabs.TabCount);
            Assert.Equal(new[] { 0, 1, 2, 3 }, tabs.TabPagesList.ConvertAll(p => p.index));
            Assert.True(tabs.TabPagesList[0].isFocused);
            Assert.True(tabs.TabPagesList[1].isGrouped);
            Assert.False(tabs.TabPagesList[2].isGrouped);
            Assert.Equal(-1, tabs.TabPagesList[2].groupId);
            Assert.Equal(TabPagesGroupColorStyle.DefaultNoFocusColor, tabs.TabPagesList[2].color);
        }

        [Fact]
        public void SortControlClickRaisesTheIndexAndHighlightsTheButton()
        {
            using (Form form = new Form())
            {
                SortControl sort = new SortControl();
                form.Controls.Add(sort);
                // Showing the form makes the buttons visible. Button.PerformClick only clicks a
                // button that can be selected.
                form.Show();
                object raised = null;
                // The event's sender is the clicked button's index, boxed, not the control.
                sort.ClickEvent += (sender, e) => raised = sender;
                sort.StyleColor = ColorStyle.WhiteBlackBlue;

                // cButtonEx_3 is index 2. The click should give it color_Blue1 and leave
                // cButtonEx_one in color_White.
                sort.cButtonEx_3.PerformClick();

                Assert.Equal(2, raised);
                Assert.Equal(2, sort.ClickButtonIndex);
                Assert.Equal(CControlsStyle.color_Blue1, sort.cButtonEx_3.BackColor);
                Assert.Equal(CControlsStyle.color_White, sort.cButtonEx_one.BackColor);
            }
        }
    }
}

/*
 * Builds a demonstration window that wires the LibControls parts together. A SortControl's clicks
 * select tabs, and a CTabControl holds three pages whose focus and group colours live in
 * TabPagesList. A UserReportPage is filled with generated bitmaps and sample analysis data, and a
 * settings dialog pushes its saved values back onto every themed control. FeedReport runs last in
 * the constructor, after the report is already docked on page 0, and it also writes the visible
 * picture to a Text folder beside the program for the exports to read. Main enables visual styles
 * before the form is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using LibControls;
using PCIRMeter;

namespace LibControls.Example
{
    /// <summary>
    /// The host's part, and no more: a main window with the library's controls, a report page fed
    /// with sample measurements drawn here, and the settings dialog.
    /// </summary>
    public class MainForm : Form
    {
        private readonly SortControl sort = new SortControl();
        private readonly CTabControl tabs = new CTabControl();
        /// <summary>
        /// The same file name is given again to GetFileName in FeedReport, and the visible picture
        /// is saved to disk under that name.
        /// </summary>
        private readonly UserReportPage report = new UserReportPage("pump.jpg");
        private readonly CCheckBox grouped = new CCheckBox(new System.ComponentModel.Container());
        private readonly CCheckBox option = new CCheckBox(new System.ComponentModel.Container());
        private readonly Button settings = new Button();

        public MainForm()
        {
            Text = "LibControls example";
            ClientSize = new Size(1000, 760);

            settings.Text = "Settings...";
            settings.SetBounds(820, 25, 120, 30);
            settings.Click += OpenSettings;
            sort.SetBounds(10, 5, 476, 70);
            // The sender carries a button index as an int and is used directly as a tab index; an
            // index not below TabCount is ignored, so with three pages an index of 3 does nothing.
            sort.ClickEvent += (sender, e) => { if ((int)sender < tabs.TabCount) tabs.SelectedIndex = (int)sender; };
            grouped.Text = "Grouped report (two images)";
            grouped.SetBounds(500, 28, 300, 24);
            grouped.CheckedChanged += (sender, e) => report.IsGrouped = grouped.Checked;

            tabs.SetBounds(10, 80, 980, 670);
            tabs.ItemSize = new Size(140, 24);
            string[] titles = { "Report", "Controls", "Picture" };
            for (int i = 0; i < titles.Length; i++)
            {
                // The list entry at position i describes TabPages[i]; FocusTab relies on this,
                // since it compares list positions with SelectedIndex.
                tabs.TabPages.Add(titles[i]);
                // The last two pages form group 0.
                tabs.TabPagesList.Add(new tabPagesStruct { index = i, isFocused = i == 0, isGrouped = i > 0, groupId = i > 0 ? 0 : -1,
                    color = i > 0 ? TabPagesGroupColorStyle.Yellow : TabPagesGroupColorStyle.DefaultFocusColor });
            }
            // Every selection change, including the ones made by the Close tab handler below,
            // recolours the tabs through FocusTab.
            tabs.SelectedIndexChanged += (sender, e) => FocusTab();
            CMenuStrips menu = new CMenuStrips();
            // DeleteTable takes no argument, so the page recorded in thisIndexPage is made the
            // selected one before it runs, and the selection returns to page 0 after it.
            menu.Items.Add("Close tab", null, (sender, e) => { tabs.SelectedIndex = tabs.thisIndexPage; tabs.DeleteTable(); tabs.SelectedIndex = 0; });
            tabs.ContextMenuStrip = menu;

            report.Dock = DockStyle.Fill;
            tabs.TabPages[0].Controls.Add(report);
            option.Text = "A themed check box";
            option.SetBounds(20, 20, 250, 24);
            CPictureBox picture = new CPictureBox();
            picture.SetBounds(20, 60, 320, 240);
            picture.Image = Infrared(Color.Red);
            tabs.TabPages[1].Controls.Add(option);
            tabs.TabPages[1].Controls.Add(picture);
            tabs.TabPages[2].Controls.Add(new CPictureBox { Image = VisibleImage(), Dock = DockStyle.Fill });

            Controls.AddRange(new Control[] { sort, grouped, settings, tabs });
            // Runs after the report is placed on page 0, so all its data is set on a control that
            // already exists.
            FeedReport();
        }

        /// <summary>Keeps each entry's focus and ungrouped colour in step with the selection.</summary>
        private void FocusTab()
        {
            // tabPagesStruct is a struct, so each entry is read as a copy, edited and stored back
            // at the same index; without the write-back the changes would be lost.
            for (int i = 0; i < tabs.TabPagesList.Count; i++)
            {
                tabPagesStruct page = tabs.TabPagesList[i];
                page.isFocused = i == tabs.SelectedIndex;
                // Grouped entries keep their group colour. For example, selecting page 2 gives
                // page 0 DefaultNoFocusColor, while pages 1 and 2 stay Yellow.
                if (!page.isGrouped)
                {
                    page.color = page.isFocused ? TabPagesGroupColorStyle.DefaultFocusColor : TabPagesGroupColorStyle.DefaultNoFocusColor;
                }
                tabs.TabPagesList[i] = page;
            }
            // Forces a repaint so the new colours show; changing list entries alone does not
            // redraw the strip.
            tabs.Invalidate();
        }

        private void OpenSettings(object sender, EventArgs e)
        {
            // A new dialog is built on each click and seeded with the current style, temperature
            // unit and length unit before it is shown.
            CSetWindow dialog = new CSetWindow();
            dialog.SetFormStyle((int)sort.StyleColor);
            dialog.InitialTemperatureControl(report.Temperature);
            dialog.InitLengthControl(report.LengthSort);
            dialog.SavedChangeEventsHandler += (s, args) =>
            {
                // The chained assignment copies the chosen style to all five themed controls; the
                // plain settings button keeps its look.
                sort.StyleColor = tabs.StyleColor = grouped.StyleColor = option.StyleColor = report.StyleColor = dialog.StyleColor;
                // The dialog switches LangSub.THIS_LANG itself, so the language is read from there
                // after saving rather than from the dialog.
                sort.LangSort = (int)LangSub.THIS_LANG;
                report.Lang = LangSub.THIS_LANG;
                report.Temperature = dialog.Temperature;
                report.LengthSort = dialog.Length;
                // The unit text comes from the dialog's own conversion; for LengthEnum.ft this
                // gives "ft".
                report.LengthUnit = dialog.ConvertLengthEnumToString(dialog.Length);
            };
            // The dialog fades in over the dimmed main window and fades it back in as it closes.
            Opacity = 0.5;
            // Shown modelessly with this form as owner, so the constructor keeps running and the
            // save handler fires later.
            dialog.Show(this);
        }

        private void FeedReport()
        {
            report.GetFileName = "pump.jpg";
            // Follows the "yyyy-MM-dd HH:mm:ss" layout that ReportListStruct documents for the
            // same field.
            report.GetPictureTime = "2026-12-01 10:20:30";
            report.MainImage = Infrared(Color.Red);
            report.VisiImage = VisibleImage();
            // VisualImages and VisiImage refer to the same bitmap object.
            report.VisualImages = report.VisiImage;
            // The exports read the visible picture from the Text folder beside the program.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Text"));
            // CreateDirectory does nothing when the folder exists, and Save needs it to exist;
            // with the name set above, the file is StartupPath\Text\pump.jpg, written as JPEG.
            report.VisiImage.Save(Path.Combine(Path.Combine(Application.StartupPath, "Text"), report.GetFileName), System.Drawing.Imaging.ImageFormat.Jpeg);
            // The main colour bar is horizontal at 215×30, whereas each ReportList entry gets a
            // vertical 30×215 one.
            report.GetSelectColorImage = ColourBar(215, 30, LinearGradientMode.Horizontal);
            // The colour-bar texts repeat the float extremes set below (85.2 and 21.4) in printed
            // form.
            report.SelectColorImageMaxTemp = "85.2";
            report.SelectColorImageMinTemp = "21.4";
            report.DrawAllRectImages = Annotated(Infrared(Color.Red));
            report.MaxImgTemperature = 85.2f;
            report.MinImgTemperature = 21.4f;
            report.AverageTemperature = 36.5f;
            report.TemperatureUnit = "°C";
            // Stays "m" until the settings dialog is saved, which replaces it with the dialog's
            // unit text.
            report.LengthUnit = "m";
            report.emissPara = "0.95";
            report.envTempPara = "25.0";
            report.reflecTempPara = "24.0";
            // The report's humidity text is in percent, while the point, line and area entries
            // give humidity as the fraction 0.45.
            report.humidPara = "45";
            report.distPara = "1.5";
            report.deviceDesc = "Pump P-101";
            // Point(62.5f) yields a 62.5 °C spot measured with emissivity 0.95.
            report.ListPointData = new List<PointStruct_Report> { Point(62.5f), Point(48.1f) };
            report.ListLineData = new List<LineStruct_Report> { Line(0, 70f), Line(1, 55f) };
            report.ListRectData = new List<RectStruct_Report> { Rect(0, 85.2f), Rect(1, 40f) };
            report.GetCharImage = new List<Image> { Chart(Color.Red), Chart(Color.Blue) };
            report.GetBakedImage = new List<Image> { Chart(Color.Orange), Chart(Color.Green) };
            report.ReportList.Add(Entry("valve.jpg", Color.Orange, 92.3f));
            // Each entry shares the report's chart lists and analysis lists, as seen in Entry.
            report.ReportList.Add(Entry("motor.jpg", Color.Magenta, 74.8f));
        }

        /// <summary>
        /// Fills one grouped-report entry. Lists are assigned by reference, so every entry and the
        /// report itself hold the same chart and point/line/area list objects. maxTemp is printed
        /// with one decimal, so 92.3f gives "92.3", while the minimum and average are fixed.
        /// </summary>
        private ReportListStruct Entry(string fileName, Color hot, float maxTemp)
        {
            return new ReportListStruct
            {
                SecondIRImage = Infrared(hot), ColorBarImage = ColourBar(30, 215, LinearGradientMode.Vertical), VisualImage = VisibleImage(),
                DrawAllRectImages = Annotated(Infrared(hot)), GetCharImage = report.GetCharImage, GetBackedImage = report.GetBakedImage,
                GetFileName = fileName, GetPictureTime = "2026-12-02 09:15:00", SelectColorImageMaxTemp = maxTemp.ToString("F1"),
                SelectColorImageMinTemp = "20.0", deviceDesc = fileName, desc = "Checked during the annual survey.", emiss = "0.95",
                envTemp = "25.0", reflecTemp = "24.0", humid = "45", dist = "1.5", maxTemp = maxTemp, minTemp = 20f, AverageTemp = 41.2f,
                ReportList_PointList = report.ListPointData, ReportList_LineList = report.ListLineData, ReportList_RectList = report.ListRectData
            };
        }

        private static PointStruct_Report Point(float temp)
        {
            return new PointStruct_Report { temp = temp, emiss = 0.95f, reflec_temp = 24f, env_temp = 25f, humid = 0.45f, dist = 1.5f };
        }

        private static LineStruct_Report Line(int id, float max)
        {
            // Average and minimum are derived from the maximum: Line(0, 70f) gives max 70, average
            // 60 and min 50.
            return new LineStruct_Report { id = id, average_temp = max - 10f, max_temp = max, min_temp = max - 20f, emiss = 0.95f, reflec_temp = 24f, env_temp = 25f, humid = 0.45f, dist = 1.5f };
        }

        private static RectStruct_Report Rect(int id, float max)
        {
            // Same derivation as Line: Rect(0, 85.2f) gives average 75.2 and min 65.2.
            return new RectStruct_Report { id = id, average_temp = max - 10f, max_temp = max, min_temp = max - 20f, emiss = 0.95f, reflec_temp = 24f, env_temp = 25f, humid = 0.45f, dist = 1.5f };
        }

        private static Bitmap Infrared(Color hot)
        {
            Bitmap image = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(image))
            using (Brush background = new LinearGradientBrush(new Rectangle(0, 0, 320, 240), Color.Navy, Color.Purple, 45f))
            {
                g.FillRectangle(background, 0, 0, 320, 240);
                // A 100-pixel disc centred at (160, 120) in the hot colour, with a 30-pixel yellow
                // core at the same centre.
                g.FillEllipse(new SolidBrush(hot), 110, 70, 100, 100);
                g.FillEllipse(Brushes.Yellow, 145, 105, 30, 30);
            }
            return image;
        }

        private static Bitmap VisibleImage()
        {
            Bitmap image = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.LightGray);
                g.FillRectangle(Brushes.SteelBlue, 90, 60, 140, 120);
                g.FillEllipse(Brushes.DimGray, 135, 95, 50, 50);
            }
            return image;
        }

        private static Bitmap ColourBar(int width, int height, LinearGradientMode mode)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            using (Brush bar = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.Yellow, Color.Navy, mode))
            {
                g.FillRectangle(bar, 0, 0, width, height);
            }
            return image;
        }

        /// <summary>
        /// Draws onto the bitmap it is given and returns that same bitmap. P1 marks the disc centre
        /// at (160, 120), and R1's 110-pixel square from (105, 65) encloses the 100-pixel disc
        /// spanning 110..210.
        /// </summary>
        private static Bitmap Annotated(Bitmap image)
        {
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                g.DrawString("P1", font, Brushes.White, 160, 120);
                g.DrawLine(Pens.White, 40, 200, 280, 200);
                g.DrawString("L0", font, Brushes.White, 40, 204);
                g.DrawRectangle(Pens.White, 105, 65, 110, 110);
                g.DrawString("R1", font, Brushes.White, 105, 52);
            }
            return image;
        }

        private static Bitmap Chart(Color color)
        {
            Bitmap image = new Bitmap(330, 160);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(color, 2f))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, 329, 159);
                // 33 points spaced 10 pixels apart span x = 0..320 inside the 330-pixel width.
                PointF[] points = new PointF[33];
                for (int i = 0; i < points.Length; i++)
                {
                    // The y value runs from 20 to 140 within the 160-pixel height. Near i = 8,
                    // sin(1.6) ≈ 1 gives about 20, and near i = 24, sin(4.8) ≈ -1 gives about 140.
                    points[i] = new PointF(i * 10f, 80f - 60f * (float)Math.Sin(i / 5.0));
                }
                g.DrawLines(pen, points);
            }
            return image;
        }

        /// <summary>
        /// Windows Forms requires a single-threaded apartment for its dialogs and clipboard.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Must run before any control is created so the controls use visual styles.
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}

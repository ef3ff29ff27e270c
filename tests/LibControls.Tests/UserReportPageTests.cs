/*
 * Exercises the report page's exports and its editing handlers. The exports are RTF and grouped
 * PDF; the handlers are company copy and paste, clear, language switching, logo change and the
 * summary's leave event. NewPage sets the language and UI culture before constructing the page, so
 * its labels and default title are built in that language. Private methods are reached by
 * reflection, and menu clicks go through ToolStrip.OnItemClicked. The PDF is read back as text by
 * the external pdftotext tool. Entry supplies solid-colour images, so only a report's text is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LibControls;
using PCIRMeter;
using Xunit;

namespace LibControls.Tests
{
    public class UserReportPageTests
    {
        private static UserReportPage NewPage(LANGTYPE lang, string fileName)
        {
            LangSub.THIS_LANG = lang;
            // The culture comes from langFlag, so resources load in the language THIS_LANG names.
            // Both must be set before the page is constructed.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(LangSub.langFlag());
            UserReportPage page = new UserReportPage(fileName);
            // Forces the page's handle to be created before the test reads or clicks its controls.
            page.CreateControl();
            return page;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Indexing [0] throws when no control has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static Bitmap Picture(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        /// <summary>An image's measurements as the host program hands them over.</summary>
        private static ReportListStruct Entry(string fileName, float maxTemp)
        {
            ReportListStruct entry = new ReportListStruct();
            entry.SecondIRImage = Picture(320, 240, Color.Red);
            entry.ColorBarImage = Picture(30, 215, Color.Yellow);
            entry.DrawAllRectImages = Picture(384, 288, Color.Orange);
            entry.GetCharImage = new List<Image> { Picture(330, 160, Color.Blue) };
            entry.GetBackedImage = new List<Image> { Picture(330, 160, Color.Green) };
            entry.GetFileName = fileName;
            entry.GetPictureTime = "2026-12-01 10:20:30";
            entry.maxTemp = maxTemp;
            entry.ReportList_PointList = new List<PointStruct_Report> { new PointStruct_Report { temp = 26.85f } };
            entry.ReportList_LineList = new List<LineStruct_Report> { new LineStruct_Report { id = 1, max_temp = 50f } };
            entry.ReportList_RectList = new List<RectStruct_Report> { new RectStruct_Report { id = 0, max_temp = 70f } };
            return entry;
        }

        private static bool Export(UserReportPage page, string method, string path, bool grouped)
        {
            // Both export methods take the output path and the grouped flag and return whether
            // writing succeeded.
            return (bool)typeof(UserReportPage).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(page, new object[] { path, grouped });
        }

        [Fact]
        public void SingleImageRtfHoldsTitleCompanyAndTemperaturesInTheChosenUnit()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_EN, "pump.jpg");
            ReportListStruct entry = Entry("pump.jpg", 0f);
            page.MainImage = entry.SecondIRImage;
            page.GetSelectColorImage = Picture(215, 30, Color.Yellow);
            page.DrawAllRectImages = entry.DrawAllRectImages;
            page.GetFileName = entry.GetFileName;
            page.GetPictureTime = entry.GetPictureTime;
            page.MaxImgTemperature = 80.04f;
            page.TemperatureUnit = "°F";
            page.Temperature = TemperatureEnum.Fahrenheit;
            page.ListPointData = entry.ReportList_PointList;
            Find<TextBox>(page, "textBox_company").Text = "ACME Thermal";
            string path = Path.Combine(Path.GetTempPath(), "single.rtf");

            Assert.True(Export(page, "RtfFileVersionTwo", path, false));

            string rtf = File.ReadAllText(path);
            Assert.Contains("pump Report", rtf);
            Assert.Contains("ACME Thermal", rtf);
            Assert.Contains(@"80.0\u176?F", rtf);
            Assert.Contains(@"80.3\u176?F", rtf);
        }

        [Fact]
        public void GroupedPdfHasASectionPerEntry()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_EN, "site.jpg");
            // In Kelvin the point's 26.85 becomes 26.85 + 273.15 = 300.0, expected as 300.0K in
            // each entry's section. maxTemp 90 and 95 are expected as 90.0 and 95.0.
            page.Temperature = TemperatureEnum.Kelvin;
            page.IsGrouped = true;
            page.ReportList.Add(Entry("valve.jpg", 90f));
            page.ReportList.Add(Entry("motor.jpg", 95f));
            page.richTextBox_cLabel_summary.Text = "Bearing hot";
            string path = Path.Combine(Path.GetTempPath(), "grouped.pdf");

            Assert.True(Export(page, "PdfFileVersionTwo", path, page.IsGrouped));

            // The "-" argument sends the text to standard output. It is read fully before
            // WaitForExit, so a full pipe cannot stall the child.
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            int valve = text.IndexOf("valve.jpg");
            int motor = text.IndexOf("motor.jpg");
            // The valve section must come before the motor section. Each slice between the names
            // holds only its own entry's values, and the summary comes after the last entry.
            Assert.True(valve >= 0 && motor > valve, text);
            Assert.Contains("90.0", text.Substring(valve, motor - valve));
            Assert.Contains("300.0K", text.Substring(valve, motor - valve));
            Assert.Contains("95.0", text.Substring(motor));
            Assert.Contains("Bearing hot", text.Substring(motor));
        }

        /// <summary>What the menu does when the user clicks one of its items.</summary>
        private static void Click(ContextMenuStrip menu, string item)
        {
            // Raises ItemClicked for the item found by name in Items, as a real click would.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[item]) });
        }

        [Fact]
        public void CompanyTableIsCopiedAndPastedAsOneLine()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_CN, "pump.jpg");
            ContextMenuStrip menu = Find<TableLayoutPanel>(page, "tableLayoutPanel3").ContextMenuStrip;
            Find<TextBox>(page, "textBox_company").Text = "ACME";
            Find<TextBox>(page, "textBox_email").Text = "ir@acme.test";

            Click(menu, "toolStripMenuItem_copy1");
            // Copy writes five comma-separated fields, company first and email last. The three
            // empty fields between them leave four commas.
            Assert.Equal("ACME,,,,ir@acme.test", Clipboard.GetText());

            // Pasting splits on commas and drops leading spaces. Field one goes to company, three
            // to city and five to email.
            Clipboard.SetText("Thermo, Main St 1, Hangzhou, 123, t@t.test");
            Click(menu, "toolStripMenuItem_paste1");
            Assert.Equal("Thermo", Find<TextBox>(page, "textBox_company").Text);
            Assert.Equal("Hangzhou", Find<TextBox>(page, "textBox_companyCity").Text);
            Assert.Equal("t@t.test", Find<TextBox>(page, "textBox_email").Text);
        }

        [Fact]
        public void ClearEmptiesCustomerCompanyAndSummaryOnly()
        {
            using (Form form = new Form())
            {
                UserReportPage page = NewPage(LANGTYPE.LANG_CN, "pump.jpg");
                form.Controls.Add(page);
                // Shown so the cancel button can be selected, which PerformClick needs.
                form.Show();
                Find<TextBox>(page, "textBox_name").Text = "Customer";
                Find<TextBox>(page, "textBox_company").Text = "ACME";
                page.richTextBox_cLabel_summary.Text = "Summary";

                Find<Button>(page, "cButtonEx_cancel").PerformClick();

                Assert.Equal("", Find<TextBox>(page, "textBox_name").Text);
                Assert.Equal("", Find<TextBox>(page, "textBox_company").Text);
                Assert.Equal("", page.richTextBox_cLabel_summary.Text);
                // The title is not emptied but reset to its default, the file name without
                // extension plus the Chinese word for report.
                Assert.Equal("pump 报告", page.textBox_newReport.Text);
            }
        }

        [Fact]
        public void TitleDropsOnlyTheExtensionInEitherLanguage()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_CN, "pump.jpg");
            Assert.Equal("pump 报告", page.textBox_newReport.Text);
            Assert.Equal("报告标题", Find<Label>(page, "label1").Text);

            LangSub.THIS_LANG = LANGTYPE.LANG_EN;
            // Setting Lang translates the existing page again, changing label1 and the default
            // title without rebuilding it.
            page.Lang = LANGTYPE.LANG_EN;

            Assert.Equal("pump Report", page.textBox_newReport.Text);
            Assert.Equal("Report title", Find<Label>(page, "label1").Text);
        }

        [Fact]
        public void ChangeLogoKeepsASmallLogoAtItsOwnSize()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_EN, "pump.jpg");
            string path = Path.Combine(Path.GetTempPath(), "logo.png");
            Picture(20, 20, Color.Red).Save(path);
            // The user types the logo's path into the open dialog's file name box and clicks Open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                // Stopped first so it fires only once.
                timer.Stop();
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                // The dialog is taken as the newest open form. Its file name box is the last
                // control whose type is exactly ComboBox, which excludes derived combo boxes.
                dialog.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = path;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();

            Find<Button>(page, "cButtonEx_chageLogin").PerformClick();

            Bitmap logo = (Bitmap)page.pictureBox_logo.Image;
            // The 20×20 logo keeps its size: (10, 10) lies inside and is red, while (25, 10) lies
            // beyond it and is transparent rather than stretched red.
            Assert.Equal(Color.Red.ToArgb(), logo.GetPixel(10, 10).ToArgb());
            Assert.Equal(0, logo.GetPixel(25, 10).A);
        }

        [Fact]
        public void LeavingTheSummaryRaisesTextChangeEventOnlyWhenHandled()
        {
            UserReportPage page = NewPage(LANGTYPE.LANG_CN, "pump.jpg");
            MethodInfo leave = typeof(UserReportPage).GetMethod("richTextBox_cLabel_summary_Leave", BindingFlags.NonPublic | BindingFlags.Instance);
            // With no TextChangeEvent subscriber, leaving must not throw.
            leave.Invoke(page, new object[] { page.richTextBox_cLabel_summary, EventArgs.Empty });

            object raised = null;
            page.TextChangeEvent += (sender, e) => raised = sender;
            leave.Invoke(page, new object[] { page.richTextBox_cLabel_summary, EventArgs.Empty });
            // With a subscriber, the event's sender is the summary box itself.
            Assert.Same(page.richTextBox_cLabel_summary, raised);
        }
    }
}

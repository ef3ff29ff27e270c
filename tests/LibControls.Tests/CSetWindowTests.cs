/*
 * Drives CSetWindow as a live form: the tests find its child controls by name, set list selections
 * to fire its handlers, click its buttons and pump the message loop until the dialog disposes of
 * itself after fading. They check that a language change relabels the dialog at once and that
 * cancel undoes it, and that OK keeps units, style and language and raises the save event once.
 * They also check that a style choice recolours the lists, buttons and painted background, and
 * that a mouse press on a bare area raises no exception. LangSub.THIS_LANG is static and shared,
 * so each test sets it before use.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LibControls;
using PCIRMeter;
using Xunit;

namespace LibControls.Tests
{
    public class CSetWindowTests
    {
        /// <summary>
        /// Searches all descendants and takes the first match; a name with no match throws instead
        /// of returning null.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Runs the message loop until the dialog has faded out and closed.</summary>
        private static void WaitForClose(Form dialog)
        {
            // The 10-second limit makes a dialog that never closes fail the assertion instead of
            // hanging the run; DoEvents lets the fade ticks be processed.
            Stopwatch watch = Stopwatch.StartNew();
            while (!dialog.IsDisposed && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            Assert.True(dialog.IsDisposed, "the dialog did not close");
        }

        [Fact]
        public void LanguageSwitchRelabelsAndCancelRestoresTheOpeningLanguage()
        {
            LangSub.THIS_LANG = LANGTYPE.LANG_CN;
            using (Form main = new Form())
            {
                main.Show();
                CSetWindow dialog = new CSetWindow();
                int saved = 0;
                dialog.SavedChangeEventsHandler += (sender, e) => saved++;
                dialog.Show(main);
                Label language = Find<Label>(dialog, "label_lang");
                ComboBox temperature = Find<ComboBox>(dialog, "cColorComboBox_Temperature");
                Assert.Equal("语言", language.Text);

                // Setting SelectedIndex runs the dialog's change handler at once, so the language
                // is already switched when the next lines check it.
                Find<ComboBox>(dialog, "cColorComboBox_lang").SelectedIndex = (int)LANGTYPE.LANG_EN;

                Assert.Equal(LANGTYPE.LANG_EN, LangSub.THIS_LANG);
                Assert.Equal("Language", language.Text);
                Assert.Equal("Kelvin", temperature.Items[2]);

                // Dims the owner by hand, as MainForm does before showing the dialog, so the check
                // below can see it restored to 1.0.
                main.Opacity = 0.5;
                Find<Button>(dialog, "cButtonEx_cancel").PerformClick();
                WaitForClose(dialog);

                Assert.Equal(LANGTYPE.LANG_CN, LangSub.THIS_LANG);
                Assert.Equal("语言", language.Text);
                Assert.Equal("开尔文", temperature.Items[2]);
                // Compared to two decimal places.
                Assert.Equal(1.0, main.Opacity, 2);
                Assert.Equal(0, saved);
            }
        }

        [Fact]
        public void OkKeepsTheChosenUnitsAndStyle()
        {
            LangSub.THIS_LANG = LANGTYPE.LANG_CN;
            using (Form main = new Form())
            {
                main.Show();
                CSetWindow dialog = new CSetWindow();
                int saved = 0;
                dialog.SavedChangeEventsHandler += (sender, e) => saved++;
                dialog.Show(main);
                // Seeded after Show, which still takes effect on the visible dialog's lists.
                dialog.InitialTemperatureControl(TemperatureEnum.Kelvin);
                dialog.InitLengthControl(LengthEnum.ft);
                dialog.SetFormStyle((int)ColorStyle.WhiteBlackBlue);
                Find<ComboBox>(dialog, "cColorComboBox_lang").SelectedIndex = (int)LANGTYPE.LANG_EN;

                Find<Button>(dialog, "cButtonEx_yes").PerformClick();
                WaitForClose(dialog);

                Assert.Equal(TemperatureEnum.Kelvin, dialog.Temperature);
                Assert.Equal(LengthEnum.ft, dialog.Length);
                Assert.Equal(ColorStyle.WhiteBlackBlue, dialog.StyleColor);
                Assert.Equal(LANGTYPE.LANG_EN, LangSub.THIS_LANG);
                Assert.Equal(1, saved);
                Assert.Equal("ft", dialog.ConvertLengthEnumToString(dialog.Length));
                Assert.Equal("Kelvin", dialog.ConvertTemperatureEnumToString(dialog.Temperature));
            }
            // This test ends with English chosen, so the shared language is reset for later tests;
            // the cancel test restores it through the dialog itself.
            LangSub.THIS_LANG = LANGTYPE.LANG_CN;
        }

        [Fact]
        public void ChoosingAStyleRestylesListsButtonsAndLines()
        {
            LangSub.THIS_LANG = LANGTYPE.LANG_CN;
            // Never shown: the style change and the background paint below work without the dialog
            // being on screen.
            using (CSetWindow dialog = new CSetWindow())
            {
                Find<ComboBox>(dialog, "cColorComboBox_styleSort").SelectedIndex = (int)ColorStyle.WhiteBlueOrange;

                foreach (string list in new[] { "cColorComboBox_lang", "cColorComboBox_Temperature", "cColorComboBox_Length", "cColorComboBox_styleSort" })
                {
                    Assert.Equal(ColorStyle.WhiteBlueOrange, Find<CColorComboBox>(dialog, list).StyleColor);
                }
                Assert.Equal(CControlsStyle.color_Orange, Find<Button>(dialog, "cButtonEx_yes").BackColor);
                Assert.Equal(CControlsStyle.color_Orange, Find<Button>(dialog, "cButtonEx_cancel").BackColor);

                Bitmap background = new Bitmap(dialog.ClientSize.Width, dialog.ClientSize.Height);
                using (Graphics g = Graphics.FromImage(background))
                {
                    // OnPaintBackground is protected, so it is invoked through reflection to paint
                    // the dialog onto a bitmap.
                    typeof(Control).GetMethod("OnPaintBackground", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(dialog, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, background.Size)) });
                }
                // The pixel at (200, 153) is expected to lie on something the dialog paints in the
                // style colour.
                Assert.Equal(CControlsStyle.color_Orange.ToArgb(), background.GetPixel(200, 153).ToArgb());
            }
        }

        [Fact]
        public void DraggingByABareAreaRaisesNothing()
        {
            using (CSetWindow dialog = new CSetWindow())
            {
                dialog.Show();
                // A left-button press at (5, 5); the test passes as long as no exception is
                // raised.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dialog, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            }
        }
    }
}

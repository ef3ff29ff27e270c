/*
 * Builds the example main form in Chinese, finds its tab and sort controls among its top-level
 * controls, and checks their wiring. Clicking the third sort button (index 2) should select and
 * focus tab 2.
 */
using System.Windows.Forms;
using LibControls.Example;
using Xunit;

namespace LibControls.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleSortControlSelectsTheTabs()
        {
            PCIRMeter.LangSub.THIS_LANG = PCIRMeter.LANGTYPE.LANG_CN;
            using (MainForm main = new MainForm())
            {
                main.Show();
                CTabControl tabs = null;
                SortControl sort = null;
                foreach (Control control in main.Controls)
                {
                    tabs = control as CTabControl ?? tabs;
                    sort = control as SortControl ?? sort;
                }
                Assert.Equal(tabs.TabCount, tabs.TabPagesList.Count);

                sort.cButtonEx_3.PerformClick();

                Assert.Equal(2, tabs.SelectedIndex);
                Assert.True(tabs.TabPagesList[2].isFocused);
            }
        }
    }
}

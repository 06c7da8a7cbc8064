/*
 * Checks that the About menu item opens a single Aboutus MDI child, and that the already open
 * window takes the Chinese captions when the language changes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void AboutOpensOnceAndFollowsTheLanguage()
        {
            MainForm main = Start();
            try
            {
                Form about = Open(main, "AboutItem", "Aboutus");
                Assert.Equal(LocalString_en.AboutItem, about.Text);
                Assert.Equal(LocalString_en.MainFormText, Find<Label>(about, "lbl_Title").Text);

                // A second click must reuse the open window; Single throws if a second Aboutus
                // child appears.
                MenuItem(main, "AboutItem").PerformClick();
                Assert.Same(about, main.MdiChildren.Single(f => f.Name == "Aboutus"));

                MenuItem(main, "ChineseItem").PerformClick();
                Assert.Equal(LocalString.AboutItem, about.Text);
                Assert.Equal(LocalString.MainFormText, Find<Label>(about, "lbl_Title").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

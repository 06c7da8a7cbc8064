/*
 * Checks that the language menu swaps every menu caption and the main title between LocalString_en
 * and LocalString, and keeps the two language checkmarks exclusive. Caption reads a static
 * property named after each menu item's Name by reflection. Every item in MenuItems therefore
 * needs a property of the same name in both string classes, or GetProperty returns null and the
 * call throws.
 */
using System.Reflection;
using Xunit;

namespace TalraVik.Tests
{
    public class LanguageTests
    {
        private static string Caption(System.Type strings, string name)
        {
            return (string)strings.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null);
        }

        private static void AssertCaptions(MainForm main, System.Type strings)
        {
            foreach (var item in ProgramDriver.MenuItems(main))
            {
                Assert.Equal(Caption(strings, item.Name), item.Text);
            }
            Assert.Equal(Caption(strings, "MainFormText"), main.Text);
        }

        [Fact]
        public void LanguageMenuRelabelsEveryMenuItemAndTheTitle()
        {
            MainForm main = ProgramDriver.Start();
            try
            {
                // MenuItems counts top-level items and one level of drop-down items. A new menu
                // item changes this 21 and needs a caption in both string classes.
                Assert.Equal(21, ProgramDriver.MenuItems(main).Length);
                AssertCaptions(main, typeof(LocalString_en));
                Assert.True(ProgramDriver.MenuItem(main, "EnglishItem").Checked);

                ProgramDriver.MenuItem(main, "ChineseItem").PerformClick();
                AssertCaptions(main, typeof(LocalString));
                Assert.True(ProgramDriver.MenuItem(main, "ChineseItem").Checked);
                Assert.False(ProgramDriver.MenuItem(main, "EnglishItem").Checked);
                // Switching to Chinese also sets main.CurrentCulture to "zh", which JobSteps.Print
                // uses to pick the expected option dialog type.
                Assert.Equal("zh", main.CurrentCulture);

                ProgramDriver.MenuItem(main, "EnglishItem").PerformClick();
                AssertCaptions(main, typeof(LocalString_en));
                Assert.True(ProgramDriver.MenuItem(main, "EnglishItem").Checked);
                Assert.False(ProgramDriver.MenuItem(main, "ChineseItem").Checked);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

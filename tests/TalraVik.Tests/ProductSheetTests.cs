/*
 * Opens the product sheet (ProductForm) from a bookmark or history window and checks that it shows
 * the chosen company. It checks the labels, products with their values, rating stars and rank. It
 * also checks that printing renders a preview page the size of the sheet. Sheet pumps messages
 * after the click because Child uses Single and would throw if the MDI child were not yet listed.
 */
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.JobSteps;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class ProductSheetTests
    {
        private static Form Sheet(MainForm main, Form list)
        {
            // The sheet is built from whatever company the list window has made current, so the
            // row must be chosen first.
            Tool<ToolStripButton>(list, "btn_PrintProduct").PerformClick();
            Application.DoEvents();
            return Child(main, "ProductForm");
        }

        [Fact]
        public void ProductSheetShowsTheCompanyAndPrintsAPreview()
        {
            MainForm main = Start();
            try
            {
                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                OpenFile(bookmarks, "22099131,24681357");
                // The grid sorts the two ids, so row 1 is 24681357, whose rating is 2 stars and
                // rank (R455) in SearchRuleTests.
                ClickCell(Find<DataGridView>(bookmarks, "gv"), 2, 1);

                Form sheet = Sheet(main, bookmarks);
                Assert.Equal("Hongda Electronics Corp.", Find<Label>(sheet, "CompanyEnName_lbl").Text);
                Assert.Equal("Wang Mei-Ling", Find<Label>(sheet, "Executive_lbl").Text);
                Assert.Equal(new[] { "851712", "854231" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column10"));
                // Column9 values are compared as text, so a change in number formatting fails the
                // test.
                Assert.Equal(new[] { "8.8", "6.4" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column9"));
                Assert.Equal(2, Stars(Find<PictureBox>(sheet, "pictureBox1")));
                Assert.Equal("(R455)", Find<Label>(sheet, "lbl_R5000").Text);

                System.Drawing.Size page = System.Drawing.Size.Empty;
                // The preview is modal. The answer reads the page image size and closes the
                // preview so that PerformClick can return.
                WithDialog(() => Find<Button>(sheet, "btn_Print").PerformClick(), preview =>
                {
                    page = Find<PictureBox>(preview, "page").Image.Size;
                    preview.Close();
                });
                // The page image must be exactly the sheet's client size.
                Assert.Equal(sheet.ClientSize, page);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ImporterSheetListsWhatTheCompanyImports()
        {
            MainForm main = Start();
            try
            {
                // With one history entry and no click, the sheet shows that only company.
                main.importerhistorylist.Add("28527036");
                Form sheet = Sheet(main, Open(main, "ImporterHistoryItem", "ImporterFormHISTORY"));
                Assert.Equal("Global Trading Corp.", Find<Label>(sheet, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "851712" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column10"));
                Assert.Equal(new[] { "5.6" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column9"));
                Assert.Equal(4, Stars(Find<PictureBox>(sheet, "pictureBox1")));
                Assert.Equal("(R30)", Find<Label>(sheet, "lbl_R5000").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

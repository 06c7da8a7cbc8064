/*
 * Runs the same three search flows as the exporter tests against the importer windows, with
 * importer data. Quick search with a chapter and keyword is checked first, then the clicked
 * company's detail panel and the importer history list. Then come the HS-code drill-down and the
 * advanced criteria rows. Each test owns its MainForm and disposes it in finally.
 */
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class ImporterSearchTests
    {
        [Fact]
        public void QuickSearchListsMatchingImportersAndShowsTheClickedCompany()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterQSearchItem", "ImporterForm");
                DataGridView gv = Find<DataGridView>(form, "gv");

                // Chapter 84 is set first, and the keyword search runs with it still selected.
                Find<ComboBox>(form, "ddlist_Hscode").SelectedValue = "84";
                Search(form, 1, "machinery");
                Assert.Equal(new[] { "31852369", "32963470" }, Column(gv, "Column6"));

                // Row 0 is the first result, 31852369; its details are read from the labels the
                // click fills.
                ClickCell(gv, 2, 0);
                Assert.Equal("Datong Machinery Plastics Ltd.", Find<Label>(form, "CompanyEnName_lbl").Text);
                Assert.Equal("Hsu Chun-Chieh", Find<Label>(form, "Executive_lbl").Text);
                Assert.Equal("(R1500)", Find<Label>(form, "lbl_R5000").Text);
                Assert.Equal(1, Stars(Find<PictureBox>(form, "pictureBox1")));
                Assert.Equal(new[] { "392310", "848180" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
                // The click is recorded in importerhistorylist, not in the exporter history.
                Assert.Equal(new[] { "31852369" }, main.importerhistorylist.ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void HsCodeSearchListsTheChapterCodesAndNarrowsToTheClickedCode()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterHSearchItem", "ImporterFormHS");
                DataGridView codes = Find<DataGridView>(form, "gv1");
                DataGridView gv = Find<DataGridView>(form, "gv");

                // Chapter 85 lists three codes and three importers trading in them.
                Find<ComboBox>(form, "ddlist_Hscode").SelectedValue = "85";
                Assert.Equal(new[] { "850440", "851712", "854231" }, Column(codes, "dataGridViewTextBoxColumn1"));
                Assert.Equal(new[] { "28527036", "29630147", "33074581" }, Column(gv, "Column6"));

                // Row 1 of gv1 is 851712. Clicking it narrows gv to two companies, and the panel
                // shows the first of them, 28527036.
                ClickCell(codes, 1, 1);
                Assert.Equal(new[] { "28527036", "33074581" }, Column(gv, "Column6"));
                Assert.Equal("Global Trading Corp.", Find<Label>(form, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "851712" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void AdvancedSearchAndsItsCriteriaRows()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterASearchItem", "ImporterFormADV");
                DataGridView gv = Find<DataGridView>(form, "gv");

                // Row 1 alone, field 1 with condition 1 on "telephone", gives two companies.
                Criterion(form, 1, 1, 1, "telephone");
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(new[] { "28527036", "33074581" }, Column(gv, "Column6"));

                // Adding row 2 (field 5, condition 4, "Taipei") keeps only one of those two, so
                // both rows must hold.
                Criterion(form, 2, 5, 4, "Taipei");
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(new[] { "33074581" }, Column(gv, "Column6"));

                // Index 0 in both field lists switches the rows off, and all six importers come
                // back.
                Find<ComboBox>(form, "ddlist1").SelectedIndex = 0;
                Find<ComboBox>(form, "ddlist2").SelectedIndex = 0;
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(6, gv.Rows.Count);
                // Row 1 of the full list is Asia Electronic Materials Co.; its product grid lists
                // two codes.
                ClickCell(gv, 2, 1);
                Assert.Equal("Asia Electronic Materials Co.", Find<Label>(form, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "854231", "850440" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

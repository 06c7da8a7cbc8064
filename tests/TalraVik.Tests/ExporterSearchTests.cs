/*
 * Drives the three exporter search windows opened from MainForm's menu: quick, HS-code and
 * advanced. Each test checks the company grid and the detail labels those windows fill. Each test
 * starts its own MainForm, opens one MDI child by menu item, and sets controls by name through
 * ProgramDriver. Expected lists are compared as ordered arrays, so a change in row order fails a
 * test just as a missing company does. The main form is disposed in finally, so a failed assertion
 * does not leave windows open for the next test.
 */
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class ExporterSearchTests
    {
        [Fact]
        public void QuickSearchListsMatchingExportersAndShowsTheClickedCompany()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ExporterQSearchItem", "ExporterForm");
                DataGridView gv = Find<DataGridView>(form, "gv");

                // Chapter 84 is chosen before the keyword search, and the two expected rows are
                // read with that chapter still selected.
                Find<ComboBox>(form, "ddlist_Hscode").SelectedValue = "84";
                // Keyword field index 1 of ddlist1 with "machinery"; Column2 is compared in order,
                // so the row order is asserted too.
                Search(form, 1, "machinery");
                Assert.Equal(new[] { "Formosa Machinery Co., Ltd.", "Central Machinery Works Ltd." }, Column(gv, "Column2"));
                ToolStripTextBox box = Tool<ToolStripTextBox>(form, "txt_KeyWord");
                // ToolStripItem.Bounds is relative to its strip, so the keyword box's left edge on
                // the form is the strip's Left plus Bounds.Left; the field list's right edge must
                // not pass it.
                Assert.True(Find<ComboBox>(form, "ddlist1").Right <= box.Owner.Left + box.Bounds.Left, "a list covers the keyword box");

                // Column 2 of row 1 is the second result above, Central Machinery Works Ltd.; its
                // detail labels, rating image and product grid follow.
                ClickCell(gv, 2, 1);
                Assert.Equal("23514402", Find<Label>(form, "UCode_lbl").Text);
                Assert.Equal("Lin Chih-Ming", Find<Label>(form, "Executive_lbl").Text);
                Assert.Equal("(R87)", Find<Label>(form, "lbl_R5000").Text);
                // Stars counts opaque pixels at four fixed points of the rating image, so 3 means
                // three filled stars.
                Assert.Equal(3, Stars(Find<PictureBox>(form, "pictureBox1")));
                Assert.Equal(new[] { "845811", "850440" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
                // One click on a company leaves exactly one entry, its code, in
                // main.exporterhistorylist.
                Assert.Equal(new[] { "23514402" }, main.exporterhistorylist.ToArray());

                // An empty keyword with chapter 84 still selected lists three companies, one more
                // than the "machinery" search above.
                Tool<ToolStripTextBox>(form, "txt_KeyWord").Text = "";
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(new[] { "22099131", "23514402", "28527036" }, Column(gv, "Column6"));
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
                Form form = Open(main, "ExporterHSearchItem", "ExporterFormHS");
                DataGridView codes = Find<DataGridView>(form, "gv1");
                DataGridView gv = Find<DataGridView>(form, "gv");

                Find<ComboBox>(form, "ddlist_Hscode").SelectedValue = "84";
                // Choosing a chapter fills gv1 with its six-digit codes and gv with every company
                // trading in it.
                Assert.Equal(new[] { "845811", "847130", "848180" }, Column(codes, "dataGridViewTextBoxColumn1"));
                Assert.Equal(new[] { "22099131", "23514402", "28527036" }, Column(gv, "Column6"));

                // Row 1 of gv1 is 847130. Clicking it narrows gv to the single company trading
                // that code, and the detail panel shows it without a click on gv.
                ClickCell(codes, 1, 1);
                Assert.Equal(new[] { "28527036" }, Column(gv, "Column6"));
                Assert.Equal("Global Trading Corp.", Find<Label>(form, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "610910", "847130" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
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
                Form form = Open(main, "ExporterASearchItem", "ExporterFormADV");
                DataGridView gv = Find<DataGridView>(form, "gv");
                ToolStripButton search = Tool<ToolStripButton>(form, "btn_Search");
                // Same layout rule as the quick search: the chapter list must end left of the
                // search button's position on its strip.
                Assert.True(Find<ComboBox>(form, "ddlist_Hscode").Right <= search.Owner.Left + search.Bounds.Left, "the list covers the search button");

                // Row 1 matches "machinery" and row 2 matches "04". Together they leave one
                // company, so the rows are combined, not alternatives.
                Criterion(form, 1, 2, 1, "machinery");
                Criterion(form, 2, 7, 2, "04");
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(new[] { "23514402" }, Column(gv, "Column6"));

                // Only row 2's condition changes, from index 2 to 4, and the single result becomes
                // another company.
                Find<ComboBox>(form, "ddlistcondition2").SelectedIndex = 4;
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(new[] { "22099131" }, Column(gv, "Column6"));

                // Field index 0 in both rows disables them, so the search returns all seven
                // exporters, the count SearchRuleTests expects for the first chapter entry.
                Find<ComboBox>(form, "ddlist1").SelectedIndex = 0;
                Find<ComboBox>(form, "ddlist2").SelectedIndex = 0;
                Tool<ToolStripButton>(form, "btn_Search").PerformClick();
                Assert.Equal(7, gv.Rows.Count);
                ClickCell(gv, 2, 1);
                Assert.Equal("Central Machinery Works Ltd.", Find<Label>(form, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "845811", "850440" }, Column(Find<DataGridView>(form, "gv_product"), "Column10"));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

/*
 * Tests the user-list search windows of the importer and exporter menus by driving the running
 * program. Each test starts a main form and opens a search window through a menu item. It then
 * narrows that window's grid with a keyword field and two combo boxes, and compares the IDs shown
 * with those in the report windows that printing opens. Every test disposes the main form in a
 * finally block, so its windows are released even when an assertion fails.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.JobSteps;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    /// <summary>The user-list (GENERAL) search windows of both menus and their report window.</summary>
    public class UserListTests
    {
        /// <summary>
        /// Returns the IDs the search grid currently shows, in row order, so the assertions also
        /// check ordering.
        /// </summary>
        private static string[] Ids(Form form)
        {
            return Column(Find<DataGridView>(form, "gv"), "Column6");
        }

        /// <summary>
        /// Searches on the given field index and returns the IDs that remain. In these tests, 0
        /// matches all fields, 1 TEL, 2 FAX and 3 the names.
        /// </summary>
        private static string[] SearchIds(Form form, int field, string keyword)
        {
            Search(form, field, keyword);
            return Ids(form);
        }

        /// <summary>
        /// Reads the report window's grid, which names its ID column differently from the search
        /// grid.
        /// </summary>
        private static string[] ReportIds(Form report)
        {
            return Column(Find<DataGridView>(report, "rowsGrid"), "ID");
        }

        [Fact]
        public void ImporterUserListNarrowsByTelCategoryAndRegionAndPrintsTickedAndAllRows()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterUSearchItem", "ImporterFormUSE");
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Ids(form));

                // Keyword "5" on field 1 drops IDs 2 and 4 from the seven rows.
                Assert.Equal(new[] { "1", "3", "5", "6", "7" }, SearchIds(form, 1, "5"));
                Find<ComboBox>(form, "ddlist_CODELIST").SelectedIndex = 2;
                // The category filter combines with the earlier keyword instead of replacing it,
                // leaving 3 and 5 of the 1, 3, 5, 6, 7 left by the search.
                Assert.Equal(new[] { "3", "5" }, Ids(form));
                // Print all reports only the rows that pass the current filters.
                Assert.Equal(new[] { "3", "5" }, ReportIds(Print(main, form, "btn_PrintAll", "BASIC")));

                ClickCell(Find<DataGridView>(form, "gv"), 0, 1);
                Form report = Print(main, form, "btn_PrintSelected", "BASIC");
                // The report window's name is the search window's name followed by "REPORTER".
                Assert.Equal("ImporterFormUSEREPORTER", report.Name);
                Assert.Equal(new[] { "5" }, ReportIds(report));
                report.Dispose();

                Find<ComboBox>(form, "ddlist_REGION").SelectedIndex = 2;
                // Region index 2 on top of category index 2 leaves only ID 3, and the following
                // name search for "Rhine" keeps it.
                Assert.Equal(new[] { "3" }, Ids(form));
                Assert.Equal(new[] { "3" }, SearchIds(form, 3, "Rhine"));
                report = Print(main, form, "btn_PrintAll", "BASIC");
                Assert.Equal(new[] { "3" }, ReportIds(report));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ExporterUserListNarrowsByAllFieldsCategoryAndRegionAndPrintsTickedAndAllRows()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ExporterUSearchItem", "ExporterFormUSE");
                // Keyword "01" on all fields removes only ID 3.
                Assert.Equal(new[] { "1", "2", "4", "5", "6", "7" }, SearchIds(form, 0, "01"));

                DataGridView gv = Find<DataGridView>(form, "gv");
                // Ticks grid rows 1 and 4, which hold IDs 2 and 6, so the ticked-rows report holds
                // exactly those two.
                ClickCell(gv, 0, 1);
                ClickCell(gv, 0, 4);
                Form report = Print(main, form, "btn_PrintSelected", "LABEL");
                Assert.Equal("ExporterFormUSEREPORTER", report.Name);
                Assert.Equal(new[] { "2", "6" }, ReportIds(report));
                report.Dispose();
                // Rows ticked earlier don't narrow a print-all report.
                Assert.Equal(new[] { "1", "2", "4", "5", "6", "7" }, ReportIds(Print(main, form, "btn_PrintAll", "LABEL")));

                Find<ComboBox>(form, "ddlist_CODELIST").SelectedIndex = 2;
                Assert.Equal(new[] { "4", "5" }, Ids(form));
                Find<ComboBox>(form, "ddlist_REGION").SelectedIndex = 1;
                // Region index 1 together with category index 2 keeps only ID 5 of the 4 and 5
                // left by the category.
                Assert.Equal(new[] { "5" }, Ids(form));
                Assert.Equal(new[] { "5" }, SearchIds(form, 3, "Nanyang"));
                report = Print(main, form, "btn_PrintAll", "LABEL");
                Assert.Equal(new[] { "5" }, ReportIds(report));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Theory]
        [InlineData("ImporterUSearchItem", "ImporterFormUSE")]
        [InlineData("ExporterUSearchItem", "ExporterFormUSE")]
        public void KeywordFieldChoiceSearchesAllOrTelOrFaxOrNames(string menuItem, string formName)
        {
            // A TEL, a FAX, a Chinese name and an English name that each occur in no other field.
            string[] keywords = { "-7000", "0019", "公會", "Thames" };
            // Row index is the keyword field and column index the keyword. Each keyword matches
            // under field 0 and under its own field only, and an empty string stands for a search
            // that left no rows.
            string[][] expected =
            {
                new[] { "7", "4", "1,2", "4" },
                new[] { "7", "", "", "" },
                new[] { "", "4", "", "" },
                new[] { "", "", "1,2", "4" },
            };
            MainForm main = Start();
            try
            {
                Form form = Open(main, menuItem, formName);
                // One window serves all sixteen searches. Results such as ID 7 followed by ID 4
                // show that a new search doesn't narrow the previous result.
                for (int field = 0; field < 4; field++)
                {
                    Assert.Equal(expected[field], keywords.Select(k => string.Join(",", SearchIds(form, field, k))).ToArray());
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Theory]
        [InlineData("ImporterUSearchItem", "ImporterFormUSE")]
        [InlineData("ExporterUSearchItem", "ExporterFormUSE")]
        public void CategoryAndRegionIndexZeroFilterNothing(string menuItem, string formName)
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, menuItem, formName);
                Find<ComboBox>(form, "ddlist_CODELIST").SelectedIndex = 2;
                Find<ComboBox>(form, "ddlist_REGION").SelectedIndex = 1;
                Assert.Equal(new[] { "5" }, Ids(form));
                Find<ComboBox>(form, "ddlist_CODELIST").SelectedIndex = 0;
                // Index 0 removes the category filter, so only the region filter remains and IDs
                // 1, 2 and 5 show.
                Assert.Equal(new[] { "1", "2", "5" }, Ids(form));
                Find<ComboBox>(form, "ddlist_REGION").SelectedIndex = 0;
                // Setting the region back to index 0 as well restores all seven rows.
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Ids(form));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Theory]
        [InlineData("ExporterUSearchItem", "ExporterFormUSE", "BASIC", "ChineseItem", "CHT_PrintDataSet.rpt")]
        [InlineData("ExporterUSearchItem", "ExporterFormUSE", "LABEL", "EnglishItem", "PrintNameAddress(2X7).rpt")]
        [InlineData("ImporterUSearchItem", "ImporterFormUSE", "LABEL", "ChineseItem", "CHT_PrintNameAddress(2X7).rpt")]
        [InlineData("ImporterUSearchItem", "ImporterFormUSE", "BASIC", "EnglishItem", "PrintDataSet.rpt")]
        public void PrintingTheCurrentRowUsesTheLayoutOfFormatAndLanguage(string menuItem, string formName, string format, string language, string layout)
        {
            MainForm main = Start();
            try
            {
                // The language is chosen before the window opens. Together with the format it
                // picks the layout file, for example Chinese with LABEL gives
                // CHT_PrintNameAddress(2X7).rpt.
                MenuItem(main, language).PerformClick();
                Form form = Open(main, menuItem, formName);
                // The current cell in grid row 2 makes btn_Print report that single row, ID 3,
                // without any ticking.
                Find<DataGridView>(form, "gv").CurrentCell = Find<DataGridView>(form, "gv").Rows[2].Cells[1];
                Form report = Print(main, form, "btn_Print", format);
                Assert.Equal(layout, Layout(report));
                Assert.Equal(new[] { "3" }, ReportIds(report));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PrintingSelectedWithNothingTickedPrintsNoRows()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterUSearchItem", "ImporterFormUSE");
                Form report = Print(main, form, "btn_PrintSelected", "BASIC");
                // With no row ticked, the ticked-rows report is empty rather than falling back to
                // all rows.
                Assert.Empty(ReportIds(report));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

/*
 * The same assertions run against every search window that has its own copy of the search code:
 * theories pass the menu item and the MDI child name. Results are compared as comma-joined Column6
 * strings built by Bans, so order is checked as well as membership. Keyword and Advanced reuse one
 * open form for several searches; each call overwrites the previous field, condition and keyword
 * before clicking Search. Advanced cases end by printing all rows, tying the report to the current
 * grid.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.JobSteps;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    /// <summary>
    /// The rules the search windows rest on, each checked in every window that has its own copy
    /// of the code: chapter filter, keyword fields, advanced conditions, star bands.
    /// </summary>
    public class SearchRuleTests
    {
        /// <summary>
        /// Chapter 39 is used for exporters and 61 for importers. all is the full company count, 7
        /// exporters or 6 importers.
        /// </summary>
        [Theory]
        [InlineData("ExporterQSearchItem", "ExporterForm", "39", "26925814,27418529", 7)]
        [InlineData("ExporterHSearchItem", "ExporterFormHS", "39", "26925814,27418529", 7)]
        [InlineData("ExporterASearchItem", "ExporterFormADV", "39", "26925814,27418529", 7)]
        [InlineData("ImporterQSearchItem", "ImporterForm", "61", "30741258", 6)]
        [InlineData("ImporterHSearchItem", "ImporterFormHS", "61", "30741258", 6)]
        [InlineData("ImporterASearchItem", "ImporterFormADV", "61", "30741258", 6)]
        public void ChapterKeepsOnlyCompaniesTradingInItAndTheFirstEntryKeepsAll(string item, string name, string chapter, string bans, int all)
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, item, name);
                ComboBox chapters = Find<ComboBox>(form, "ddlist_Hscode");

                // The chapter is chosen by SelectedValue, the chapter string, not by its position
                // in the list.
                chapters.SelectedValue = chapter;
                Assert.Equal(bans, Bans(form));
                // Index 0 is the first entry, which drops the chapter filter and brings back every
                // company.
                chapters.SelectedIndex = 0;
                Assert.Equal(all, Find<DataGridView>(form, "gv").Rows.Count);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Theory]
        [InlineData("ExporterHSearchItem", "ExporterFormHS", "39", "392310,392690")]
        [InlineData("ImporterHSearchItem", "ImporterFormHS", "61", "610910,611030")]
        public void ChapterListsItsTradedCodesAndTheFirstEntryListsAll(string item, string name, string chapter, string codes)
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, item, name);
                DataGridView gv1 = Find<DataGridView>(form, "gv1");

                Find<ComboBox>(form, "ddlist_Hscode").SelectedValue = chapter;
                // Only codes the chapter's companies trade are listed, in ascending order.
                Assert.Equal(codes, string.Join(",", Column(gv1, "dataGridViewTextBoxColumn1")));
                Find<ComboBox>(form, "ddlist_Hscode").SelectedIndex = 0;
                // With the first entry, gv1 holds all 10 codes.
                Assert.Equal(10, gv1.Rows.Count);
            }
            finally
            {
                main.Dispose();
            }
        }

        // Each keyword is found by its field in other companies than by the other fields, so a
        // field searching the wrong columns gives another list.
        [Theory]
        [InlineData("ExporterQSearchItem", "ExporterForm")]
        [InlineData("ExporterHSearchItem", "ExporterFormHS")]
        public void EachExporterKeywordFieldSearchesItsOwnColumns(string item, string name)
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, item, name);
                // Field 0 finds two companies for "Industrial" and field 1 only one of them, so
                // the two fields read different columns.
                Assert.Equal("23514402,26925814", Keyword(form, 0, "Industrial"));
                Assert.Equal("26925814", Keyword(form, 1, "Industrial"));
                Assert.Equal("22099131,26925814", Keyword(form, 2, "Hua"));
                Assert.Equal("25836914,28527036", Keyword(form, 3, "Hua"));
                Assert.Equal("25836914,26925814", Keyword(form, 4, "58"));
                Assert.Equal("26925814,27418529", Keyword(form, 5, "plastics"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Theory]
        [InlineData("ImporterQSearchItem", "ImporterForm")]
        [InlineData("ImporterHSearchItem", "ImporterFormHS")]
        public void EachImporterKeywordFieldSearchesItsOwnColumns(string item, string name)
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, item, name);
                // Each keyword is tried in two fields: "Tung" gives three different lists in
                // fields 0, 2 and 3; "mach" gives two in fields 1 and 5.
                Assert.Equal("28527036,33074581", Keyword(form, 0, "Tung"));
                Assert.Equal("31852369,32963470", Keyword(form, 1, "mach"));
                Assert.Equal("28527036", Keyword(form, 2, "Tung"));
                Assert.Equal("33074581", Keyword(form, 3, "Tung"));
                Assert.Equal("30741258", Keyword(form, 4, "25"));
                Assert.Equal("32963470", Keyword(form, 5, "mach"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ExporterConditionsOnCompanyNameAndTheExportValueRange()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ExporterASearchItem", "ExporterFormADV");
                // Field 2, condition 1 matches "machinery" anywhere in the name regardless of
                // case: two companies.
                Assert.Equal("22099131,23514402", Advanced(form, 2, 1, "machinery"));
                // Condition 2 matches "Central" but not "Machinery", which appears only inside
                // names, so it tests the start of the value.
                Assert.Equal("23514402", Advanced(form, 2, 2, "Central"));
                Assert.Equal("", Advanced(form, 2, 2, "Machinery"));
                // Condition 3 needs the whole name: "Global Trading Corp." matches, "Global" alone
                // does not.
                Assert.Equal("28527036", Advanced(form, 2, 3, "Global Trading Corp."));
                Assert.Equal("", Advanced(form, 2, 3, "Global"));
                // Condition 4 returns the other five exporters, the complement of condition 1's
                // result for the same keyword.
                Assert.Equal("24681357,25836914,26925814,27418529,28527036", Advanced(form, 2, 4, "machinery"));
                // Field 3 with "700" splits the companies 5 to 2 between conditions 1 and 4, again
                // as complements.
                Assert.Equal("22099131,24681357,26925814,27418529,28527036", Advanced(form, 3, 1, "700"));
                Assert.Equal("23514402,25836914", Advanced(form, 3, 4, "700"));
                // PrintAll prints exactly the rows of the last search.
                Assert.Equal(new[] { "23514402", "25836914" }, Printed(Print(main, form, "btn_PrintAll", "BASIC")));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ImporterConditionsOnExecutiveAndTheImportValueRange()
        {
            MainForm main = Start();
            try
            {
                Form form = Open(main, "ImporterASearchItem", "ImporterFormADV");
                // Field 4, condition 1 matches "chieh" regardless of case, including Hsu
                // Chun-Chieh (31852369).
                Assert.Equal("29630147,31852369", Advanced(form, 4, 1, "chieh"));
                // Condition 2 matches "Hsu" but not "Chieh", which comes later in the name.
                Assert.Equal("31852369", Advanced(form, 4, 2, "Hsu"));
                Assert.Equal("", Advanced(form, 4, 2, "Chieh"));
                Assert.Equal("30741258", Advanced(form, 4, 3, "Tsai Ming-Te"));
                Assert.Equal("", Advanced(form, 4, 3, "Tsai"));
                // Condition 4 gives the four importers condition 1 left out.
                Assert.Equal("28527036,30741258,32963470,33074581", Advanced(form, 4, 4, "chieh"));
                // Field 3 "700" splits the importers 4 to 2 between conditions 1 and 4.
                Assert.Equal("28527036,29630147,31852369,32963470", Advanced(form, 3, 1, "700"));
                Assert.Equal("30741258,33074581", Advanced(form, 3, 4, "700"));
                Assert.Equal(new[] { "30741258", "33074581" }, Printed(Print(main, form, "btn_PrintAll", "BASIC")));
            }
            finally
            {
                main.Dispose();
            }
        }

        // One company per band: RANKING 1-10, 11-100, 101-500, 501-2251, above 2251, no row.
        [Theory]
        [InlineData("ExporterQSearchItem", "ExporterForm")]
        [InlineData("ExporterHSearchItem", "ExporterFormHS")]
        [InlineData("ExporterASearchItem", "ExporterFormADV")]
        [InlineData("ImporterQSearchItem", "ImporterForm")]
        [InlineData("ImporterHSearchItem", "ImporterFormHS")]
        [InlineData("ImporterASearchItem", "ImporterFormADV")]
        public void StarsFollowTheRankingBandsAndTheRankLabelTheTop5000Place(string item, string name)
        {
            // Each entry is the code, the star count and the rank label. A company with no rank
            // shows an empty label, so the entry ends in a space.
            string[] exporters = { "22099131 4 (R12)", "23514402 3 (R87)", "24681357 2 (R455)", "25836914 1 ", "26925814 0 ", "27418529 0 ", "28527036 4 (R30)" };
            string[] importers = { "28527036 4 (R30)", "29630147 3 (R210)", "30741258 2 ", "31852369 1 (R1500)", "32963470 0 ", "33074581 0 " };
            MainForm main = Start();
            try
            {
                Form form = Open(main, item, name);
                DataGridView gv = Find<DataGridView>(form, "gv");
                string[] shown = Enumerable.Range(0, gv.Rows.Count).Select(row =>
                {
                    // Column 2 of each row is clicked in turn, and the labels read back belong to
                    // that row.
                    ClickCell(gv, 2, row);
                    return Find<Label>(form, "UCode_lbl").Text + " " + Stars(Find<PictureBox>(form, "pictureBox1")) + " " + Find<Label>(form, "lbl_R5000").Text;
                }).ToArray();
                // Windows whose name starts with "Exporter" must show the exporter list; all
                // others show the importer list.
                Assert.Equal(name.StartsWith("Exporter") ? exporters : importers, shown);
            }
            finally
            {
                main.Dispose();
            }
        }

        private static string Bans(Form form)
        {
            // Rows are read in grid order and joined with commas, so both order and content are
            // compared as one string.
            return string.Join(",", Column(Find<DataGridView>(form, "gv"), "Column6"));
        }

        /// <summary>Quick or HS-code search: keyword field (ddlist1) and keyword, then Search.</summary>
        private static string Keyword(Form form, int field, string keyword)
        {
            // ddlist1 and the keyword box are overwritten on every call, so earlier searches on
            // the same form do not carry over.
            Search(form, field, keyword);
            return Bans(form);
        }

        /// <summary>Advanced search with the first criteria row only, then Search.</summary>
        private static string Advanced(Form form, int field, int condition, string keyword)
        {
            // Only criteria row 1 is written; the other rows keep the state the form opened with.
            Criterion(form, 1, field, condition, keyword);
            Tool<ToolStripButton>(form, "btn_Search").PerformClick();
            return Bans(form);
        }
    }
}

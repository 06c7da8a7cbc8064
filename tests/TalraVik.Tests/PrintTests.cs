/*
 * Covers printing from the bookmark and history windows. JobSteps.Print clicks a button, picks
 * BASIC or LABEL in the option dialog, and returns the new report MDI child, whose layout name and
 * BAN column are checked. btn_Print yields one company, btn_PrintSelected the ticked rows, and
 * btn_PrintAll every row of the list. Chinese mode switches to the CHT_-prefixed layouts. Closing
 * the option dialog without OK must open no report at all.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.JobSteps;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class PrintTests
    {
        [Fact]
        public void BookmarkedExportersPrintOneTickedOrAllInTheChosenFormat()
        {
            MainForm main = Start();
            try
            {
                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                // The file lists three ids out of order, and the grid shows them sorted, as the
                // PrintAll result below shows.
                OpenFile(bookmarks, "28527036,24681357,22099131");
                DataGridView gv = Find<DataGridView>(bookmarks, "gv");
                // Ticking rows 0 and 2 leaves row 2, 28527036, as the last clicked row; btn_Print
                // prints only that one.
                Tick(gv, 0, 2);

                Form report = Print(main, bookmarks, "btn_Print", "BASIC");
                Assert.Equal("PrintDataSet.rpt", Layout(report));
                Assert.Equal(new[] { "28527036" }, Printed(report));

                // LABEL uses the 2X7 name-and-address layout and prints both ticked rows in grid
                // order.
                report = Print(main, bookmarks, "btn_PrintSelected", "LABEL");
                Assert.Equal("PrintNameAddress(2X7).rpt", Layout(report));
                Assert.Equal(new[] { "22099131", "28527036" }, Printed(report));
                // After printing, main.exportercommonlist is empty.
                Assert.Empty(main.exportercommonlist);

                report = Print(main, bookmarks, "btn_PrintAll", "BASIC");
                Assert.Equal(new[] { "22099131", "24681357", "28527036" }, Printed(report));
                Assert.Equal("ExporterFormREPORTER", report.Name);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ImporterHistoryPrintsInChineseLayouts()
        {
            MainForm main = Start();
            try
            {
                // The language is switched before the search window opens. Print also asserts that
                // the Chinese option dialog type is the one shown.
                MenuItem(main, "ChineseItem").PerformClick();
                Form search = Open(main, "ImporterQSearchItem", "ImporterForm");
                // Viewing rows 4 and 1 (32963470, then 29630147) puts two companies in the
                // importer history.
                ClickCell(Find<DataGridView>(search, "gv"), 2, 4);
                ClickCell(Find<DataGridView>(search, "gv"), 2, 1);
                Form history = Open(main, "ImporterHistoryItem", "ImporterFormHISTORY");
                // The history grid lists 29630147 before 32963470, so ticking row 1 selects
                // 32963470.
                Tick(Find<DataGridView>(history, "gv"), 1);

                Form report = Print(main, history, "btn_PrintSelected", "BASIC");
                Assert.Equal("CHT_PrintDataSet.rpt", Layout(report));
                Assert.Equal(new[] { "32963470" }, Printed(report));
                Assert.Equal("ImporterFormREPORTER", report.Name);

                report = Print(main, history, "btn_Print", "LABEL");
                Assert.Equal("CHT_PrintNameAddress(2X7).rpt", Layout(report));
                Assert.Equal(new[] { "32963470" }, Printed(report));
                Assert.Empty(main.importercommonlist);

                report = Print(main, history, "btn_PrintAll", "LABEL");
                Assert.Equal(new[] { "29630147", "32963470" }, Printed(report));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ClosingTheOptionDialogWithoutOkPrintsNothing()
        {
            MainForm main = Start();
            try
            {
                // The bookmark is put straight into main.importerlist, so the print window has a
                // row to print.
                main.importerlist.Add("30741258");
                Form bookmarks = Open(main, "ImporterShoppingcarItem", "ImporterFormPRINT");
                foreach (string button in new[] { "btn_Print", "btn_PrintSelected", "btn_PrintAll" })
                {
                    // Each option dialog is closed rather than confirmed with btn_OK.
                    WithDialog(() => Tool<ToolStripButton>(bookmarks, button).PerformClick(), d => d.Close());
                }
                // Only the bookmark window remains open, so no report window was created.
                Assert.Equal(new[] { "ImporterFormPRINT" }, main.MdiChildren.Select(f => f.Name).ToArray());
                Assert.Equal("", main.ShowMethod);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PrintSelectedWithNothingTickedGivesAnEmptyReport()
        {
            MainForm main = Start();
            try
            {
                // One history entry with nothing ticked: PrintSelected still opens a BASIC report,
                // but with no rows.
                main.exporterhistorylist.Add("25836914");
                Form history = Open(main, "ExporterHistoryItem", "ExporterFormHISTORY");
                Form report = Print(main, history, "btn_PrintSelected", "BASIC");
                Assert.Equal("PrintDataSet.rpt", Layout(report));
                Assert.Empty(Printed(report));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PrintAllOfTheBookmarksLeavesOutCompaniesOfTheOtherKind()
        {
            MainForm main = Start();
            try
            {
                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                // 29630147 appears only in the importer data and 25836914 only in the exporter
                // data, so the exporter bookmark grid and its PrintAll report keep only 25836914.
                OpenFile(bookmarks, "29630147,25836914");
                Assert.Equal(new[] { "25836914" }, Column(Find<DataGridView>(bookmarks, "gv"), "Column6"));
                Assert.Equal(new[] { "25836914" }, Printed(Print(main, bookmarks, "btn_PrintAll", "LABEL")));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

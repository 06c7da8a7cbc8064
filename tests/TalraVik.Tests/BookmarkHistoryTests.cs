/*
 * Drives the program through its search, bookmark and history windows and checks the IDs that are
 * saved and opened. Each test starts a MainForm, ticks or clicks rows in a search grid, and opens
 * the matching list window. It then compares that window's grid against the text written by Save
 * and the rows that OpenFile loads. In these checks, the grids list IDs in ascending order, while
 * saved text and MainForm's lists keep their own order. Every test disposes the main window in a
 * finally block, so a failed assertion still closes it.
 */
using System.Windows.Forms;
using Xunit;
using static TalraVik.Tests.JobSteps;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    public class BookmarkHistoryTests
    {
        [Fact]
        public void TickedExportersBecomeBookmarksThatSaveAndOpen()
        {
            MainForm main = Start();
            try
            {
                Form search = Open(main, "ExporterQSearchItem", "ExporterForm");
                // Ticks search rows 0, 2 and 6; the three IDs then show in the bookmark grid in
                // ascending order.
                Tick(Find<DataGridView>(search, "gv"), 0, 2, 6);
                AddTicked(search);

                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                DataGridView gv = Find<DataGridView>(bookmarks, "gv");
                Assert.Equal(new[] { "22099131", "24681357", "28527036" }, Column(gv, "Column6"));
                Assert.Equal("22099131,24681357,28527036", Save(bookmarks, "btn_Save"));
                Tick(gv, 1, 2);
                // With only grid rows 1 and 2 ticked, just those two IDs are written, in grid
                // order.
                Assert.Equal("24681357,28527036", Save(bookmarks, "btn_SaveSelected"));
                // Each cancel is expected to give back the given text unchanged, and cancelling
                // Open leaves the grid rows as they were.
                Assert.Equal("25836914", Cancel(bookmarks, "btn_Save", "25836914"));
                Assert.Equal("25836914", Cancel(bookmarks, "btn_SaveSelected", "25836914"));
                Cancel(bookmarks, "btn_Open", "25836914");
                Assert.Equal(new[] { "22099131", "24681357", "28527036" }, Column(gv, "Column6"));

                OpenFile(bookmarks, "26925814,23514402");
                // The file lists 26925814 first, but the grid shows 23514402 first; the file order
                // is kept in exporterlist, as the last assertion checks.
                Assert.Equal(new[] { "23514402", "26925814" }, Column(gv, "Column6"));
                // The third row was current; the two-row list keeps its last row current.
                Assert.Equal("Kaohsiung Plastics Industrial Co.", Find<Label>(bookmarks, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "392310", "392690" }, Column(Find<DataGridView>(bookmarks, "gv_product"), "Column10"));
                // The current company's pictureBox1 is expected to show zero stars.
                Assert.Equal(0, Stars(Find<PictureBox>(bookmarks, "pictureBox1")));
                Assert.Equal(new[] { "26925814", "23514402" }, main.exporterlist.ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TickedImportersBecomeBookmarksThatSaveAndOpen()
        {
            MainForm main = Start();
            try
            {
                Form search = Open(main, "ImporterQSearchItem", "ImporterForm");
                Tick(Find<DataGridView>(search, "gv"), 1, 3);
                AddTicked(search);

                Form bookmarks = Open(main, "ImporterShoppingcarItem", "ImporterFormPRINT");
                DataGridView gv = Find<DataGridView>(bookmarks, "gv");
                Assert.Equal(new[] { "29630147", "31852369" }, Column(gv, "Column6"));
                Tick(gv, 1);
                // Only the ticked second row, 31852369, is written.
                Assert.Equal("31852369", Save(bookmarks, "btn_SaveSelected"));
                Assert.Equal("30741258", Cancel(bookmarks, "btn_Save", "30741258"));
                Assert.Equal("30741258", Cancel(bookmarks, "btn_SaveSelected", "30741258"));
                Cancel(bookmarks, "btn_Open", "30741258");
                Assert.Equal(new[] { "29630147", "31852369" }, Column(gv, "Column6"));

                OpenFile(bookmarks, "33074581,28527036");
                Assert.Equal(new[] { "28527036", "33074581" }, Column(gv, "Column6"));
                Assert.Equal(new[] { "392690", "851712" }, Column(Find<DataGridView>(bookmarks, "gv_product"), "Column10"));
                // After opening, a full save writes the IDs in file order, not in the grid's
                // ascending order.
                Assert.Equal("33074581,28527036", Save(bookmarks, "btn_Save"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ExportersClickedInSearchAppearInHistoryThatSavesAndOpens()
        {
            MainForm main = Start();
            try
            {
                Form search = Open(main, "ExporterQSearchItem", "ExporterForm");
                DataGridView found = Find<DataGridView>(search, "gv");
                // Clicks column 2 of rows 4, 1 and then 4 again, so one exporter is visited twice.
                ClickCell(found, 2, 4);
                ClickCell(found, 2, 1);
                ClickCell(found, 2, 4);

                Form history = Open(main, "ExporterHistoryItem", "ExporterFormHISTORY");
                DataGridView gv = Find<DataGridView>(history, "gv");
                Assert.Equal(new[] { "23514402", "26925814" }, Column(gv, "Column6"));
                // The saved history keeps every visit, including the repeat, while the grid lists
                // each ID once.
                Assert.Equal("26925814,23514402,26925814", Save(history, "btn_Save"));
                Tick(gv, 0);
                // Grid row 0 is 23514402, the lower ID, so ticking it saves that ID alone.
                Assert.Equal("23514402", Save(history, "btn_SaveSelected"));
                Assert.Equal("22099131", Cancel(history, "btn_Save", "22099131"));
                Assert.Equal("22099131", Cancel(history, "btn_SaveSelected", "22099131"));
                Cancel(history, "btn_Open", "22099131");
                Assert.Equal(new[] { "23514402", "26925814" }, Column(gv, "Column6"));

                OpenFile(history, "22099131");
                Assert.Equal(new[] { "22099131" }, Column(gv, "Column6"));
                Assert.Equal(new[] { "845811", "848180" }, Column(Find<DataGridView>(history, "gv_product"), "Column10"));
                // Opening a file replaces exporterhistorylist with the file's IDs.
                Assert.Equal(new[] { "22099131" }, main.exporterhistorylist.ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ImportersClickedInSearchAppearInHistoryThatSavesAndOpens()
        {
            MainForm main = Start();
            try
            {
                Form search = Open(main, "ImporterQSearchItem", "ImporterForm");
                DataGridView found = Find<DataGridView>(search, "gv");
                ClickCell(found, 2, 5);
                // Two clicks, on rows 5 and 0; the history saves them in click order and the grid
                // lists them ascending.
                ClickCell(found, 2, 0);

                Form history = Open(main, "ImporterHistoryItem", "ImporterFormHISTORY");
                DataGridView gv = Find<DataGridView>(history, "gv");
                Assert.Equal(new[] { "28527036", "33074581" }, Column(gv, "Column6"));
                Assert.Equal("33074581,28527036", Save(history, "btn_Save"));
                Tick(gv, 1);
                Assert.Equal("33074581", Save(history, "btn_SaveSelected"));
                Assert.Equal("30741258", Cancel(history, "btn_Save", "30741258"));
                Assert.Equal("30741258", Cancel(history, "btn_SaveSelected", "30741258"));
                Cancel(history, "btn_Open", "30741258");
                Assert.Equal(new[] { "28527036", "33074581" }, Column(gv, "Column6"));

                OpenFile(history, "32963470,30741258");
                Assert.Equal(new[] { "30741258", "32963470" }, Column(gv, "Column6"));
                // The company name comes from the current row, which is the last of the two.
                Assert.Equal("Northern Machinery Imports Ltd.", Find<Label>(history, "CompanyEnName_lbl").Text);
                Assert.Equal(new[] { "847130", "845811" }, Column(Find<DataGridView>(history, "gv_product"), "Column10"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SavingNoTickedRowsWritesAnEmptyFileThatOpensToAnEmptyList()
        {
            MainForm main = Start();
            try
            {
                // One bookmark is in place, but no row is ticked before saving the selection.
                main.exporterlist.Add("27418529");
                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                Assert.Equal("", Save(bookmarks, "btn_SaveSelected"));

                OpenFile(bookmarks, "");
                Assert.Empty(Column(Find<DataGridView>(bookmarks, "gv"), "Column6"));
                // An empty file gives an empty grid, yet exporterlist holds one empty string
                // rather than nothing.
                Assert.Equal(new[] { "" }, main.exporterlist.ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}

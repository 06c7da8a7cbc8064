using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
            Tool<ToolStripButton>(list, "btn_PrintProduct").PerformClick();
            Application.DoEvents();
            return Child(main, "ProductForm");
        }

        /// <summary>
        /// Runs act, closing every modal window it opens; returns "preview" for a print preview
        /// and the text of any message box (Mono's preview adds one when no printer is installed).
        /// </summary>
        private static string[] CloseDialogs(Action act)
        {
            List<string> shown = new List<string>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).Reverse().ToArray())
                    {
                        shown.Add(dialog is PrintPreviewDialog ? "preview" : Convert.ToString(dialog.GetType()
                            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)));
                        dialog.Close();
                    }
                };
                timer.Start();
                act();
            }
            return shown.ToArray();
        }

        [Fact]
        public void ProductSheetShowsTheCompanyAndPrintsAPreview()
        {
            MainForm main = Start();
            try
            {
                Form bookmarks = Open(main, "ExporterShoppingcarItem", "ExporterFormPRINT");
                OpenFile(bookmarks, "22099131,24681357");
                ClickCell(Find<DataGridView>(bookmarks, "gv"), 2, 1);

                Form sheet = Sheet(main, bookmarks);
                Assert.Equal("Hongda Electronics Corp.", Find<Label>(sheet, "CompanyEnName_lbl").Text);
                Assert.Equal("Wang Mei-Ling", Find<Label>(sheet, "Executive_lbl").Text);
                Assert.Equal(new[] { "851712", "854231" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column10"));
                Assert.Equal(new[] { "8.8", "6.4" }, Column(Find<DataGridView>(sheet, "gv_product"), "Column9"));
                Assert.Equal(2, Stars(Find<PictureBox>(sheet, "pictureBox1")));
                Assert.Equal("(R455)", Find<Label>(sheet, "lbl_R5000").Text);

                string[] shown = CloseDialogs(() => Find<Button>(sheet, "btn_Print").PerformClick());
                Assert.Equal(new[] { "preview" }, shown.Where(text => text != "No printers are installed.").ToArray());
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

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static TalraVik.Tests.ProgramDriver;

namespace TalraVik.Tests
{
    /// <summary>Steps the bookmark, history and print tests share: ticking, file and print dialogs.</summary>
    static class JobSteps
    {
        public static void Tick(DataGridView grid, params int[] rows)
        {
            foreach (int row in rows)
            {
                ClickCell(grid, 0, row);
            }
        }

        /// <summary>Clicks btn_Add and answers its message box.</summary>
        public static void AddTicked(Form form)
        {
            WithDialog(() => Tool<ToolStripButton>(form, "btn_Add").PerformClick(), box => box.Close());
        }

        /// <summary>Clicks a Save button and chooses a new file; returns what was written.</summary>
        public static string Save(Form form, string button)
        {
            return ChooseFile(form, "saveFileDialog1", button, null, true);
        }

        /// <summary>
        /// Clicks a Save or Open button with a file holding text already chosen and cancels the
        /// dialog; returns what the file then holds.
        /// </summary>
        public static string Cancel(Form form, string button, string text)
        {
            return ChooseFile(form, button == "btn_Open" ? "openFileDialog1" : "saveFileDialog1", button, text, false);
        }

        /// <summary>Clicks btn_Open and chooses a file holding text.</summary>
        public static void OpenFile(Form form, string text)
        {
            ChooseFile(form, "openFileDialog1", "btn_Open", text, true);
        }

        private static string ChooseFile(Form form, string dialogField, string button, string text, bool accept)
        {
            // A folder of its own: Mono's file dialog lists the folder, and a busy temp folder
            // stalls it.
            string folder = Path.Combine(Path.GetTempPath(), "talravik-" + Guid.NewGuid().ToString("N"));
            string path = Path.Combine(folder, "list.txt");
            Directory.CreateDirectory(folder);
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            FileDialog dialog = (FileDialog)form.GetType()
                .GetField(dialogField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            dialog.FileName = path;
            WithDialog(() => Tool<ToolStripButton>(form, button).PerformClick(), d => ((Button)(accept ? d.AcceptButton : d.CancelButton)).PerformClick());
            text = File.ReadAllText(path);
            Directory.Delete(folder, true);
            return text;
        }

        /// <summary>
        /// Clicks a print button, picks format (BASIC or LABEL) in the option dialog and clicks OK;
        /// returns the report window it opened. The dialog must be the one of the program's language.
        /// </summary>
        public static Form Print(MainForm main, Form form, string button, string format)
        {
            Form[] before = main.MdiChildren;
            Type dialogType = null;
            WithDialog(() => Tool<ToolStripButton>(form, button).PerformClick(), d =>
            {
                dialogType = d.GetType();
                Find<RadioButton>(d, "rd_" + format).Checked = true;
                Find<Button>(d, "btn_OK").PerformClick();
            });
            Application.DoEvents();
            Xunit.Assert.Equal(main.CurrentCulture == "zh" ? typeof(ImporterFormUSEOPTION) : typeof(ImporterFormUSEOPTION_EN), dialogType);
            return main.MdiChildren.Except(before).Single();
        }

        public static string Layout(Form report)
        {
            return Find<Label>(report, "layoutLabel").Text;
        }

        public static string[] Printed(Form report)
        {
            return Column(Find<DataGridView>(report, "rowsGrid"), "BAN");
        }
    }
}

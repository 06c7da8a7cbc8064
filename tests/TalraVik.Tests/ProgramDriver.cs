using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalraVik.Tests
{
    /// <summary>
    /// Drives the program as a user would: MainForm's menus, the MDI windows they open, their
    /// controls by name, and modal dialogs answered from a timer.
    /// </summary>
    static class ProgramDriver
    {
        public static MainForm Start()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static ToolStripMenuItem MenuItem(MainForm main, string name)
        {
            return MenuItems(main).Single(item => item.Name == name);
        }

        public static ToolStripMenuItem[] MenuItems(MainForm main)
        {
            return main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(top => new[] { top }.Concat(top.DropDownItems.OfType<ToolStripMenuItem>()))
                .ToArray();
        }

        /// <summary>Clicks a menu item and returns the MDI child of that Name.</summary>
        public static Form Open(MainForm main, string menuItem, string childName)
        {
            MenuItem(main, menuItem).PerformClick();
            Application.DoEvents();
            return Child(main, childName);
        }

        public static Form Child(MainForm main, string name)
        {
            return main.MdiChildren.Single(f => f.Name == name);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Tool<T>(Control parent, string name) where T : ToolStripItem
        {
            foreach (ToolStrip strip in All<ToolStrip>(parent))
            {
                ToolStripItem[] found = strip.Items.Find(name, true);
                if (found.Length > 0)
                {
                    return (T)found[0];
                }
            }
            throw new ArgumentException(name);
        }

        public static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All<T>(c))).OfType<T>().ToArray();
        }

        /// <summary>Quick or user-list search: keyword field (ddlist1) and keyword, then Search.</summary>
        public static void Search(Form form, int field, string keyword)
        {
            Find<ComboBox>(form, "ddlist1").SelectedIndex = field;
            Tool<ToolStripTextBox>(form, "txt_KeyWord").Text = keyword;
            Tool<ToolStripButton>(form, "btn_Search").PerformClick();
        }

        /// <summary>Sets criteria row n of the advanced search: field, condition and keyword.</summary>
        public static void Criterion(Form form, int n, int field, int condition, string keyword)
        {
            Find<ComboBox>(form, "ddlist" + n).SelectedIndex = field;
            Find<ComboBox>(form, "ddlistcondition" + n).SelectedIndex = condition;
            Find<TextBox>(form, "txt_KeyWord" + n).Text = keyword;
        }

        /// <summary>Clicks a grid cell as the mouse does: it becomes current, then CellClick.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns[column].Visible ? column : 1];
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
            Application.DoEvents();
        }

        /// <summary>How many filled stars the rating image shows (0 for the empty image).</summary>
        public static int Stars(PictureBox picture)
        {
            System.Drawing.Bitmap image = (System.Drawing.Bitmap)picture.Image;
            return new[] { 8, 24, 40, 56 }.Count(x => x < image.Width && image.GetPixel(x, 8).A == 255);
        }

        /// <summary>The values of one column in the grid's data rows, as text.</summary>
        public static string[] Column(DataGridView grid, string columnName)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => Convert.ToString(row.Cells[columnName].Value)).ToArray();
        }

        /// <summary>
        /// Runs act, answering the first modal dialog that opens meanwhile with answer.
        /// </summary>
        public static void WithDialog(Action act, Action<Form> answer)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            act();
            timer.Stop();
            timer.Dispose();
        }
    }
}

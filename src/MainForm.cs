/*
 * Runs the main MDI window: its menu items open, bring forward or rebuild child search, bookmark
 * and history windows, switch the interface between Chinese and English, and open help or order
 * documents. CurrentCulture is the shared state. ChangeLanguage writes it and sets the menu texts,
 * the language handlers then pass the same code to each open child through ReLoadData, and the
 * help and order handlers read it to pick a file. Every child window added to the MDI area passes
 * through MdiClient_ControlAdded, which adjusts its layout and data binding for Mono as it is
 * added.
 */
namespace TalraVik {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        /// <summary>
        /// Hooks the MDI area so that every child window gets the same Mono adjustments when it is
        /// added, whichever menu item opens it.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            // The MdiClient exists only after InitializeComponent has set IsMdiContainer, so this
            // loop must come after that call; placed earlier, it would find no MdiClient and hook
            // nothing.
            foreach (MdiClient client in this.Controls.OfType<MdiClient>()) {
                client.ControlAdded += new ControlEventHandler(this.MdiClient_ControlAdded);
            }
        }

        /// <summary>
        /// Things Mono's Windows Forms does otherwise than Windows, mended for each child
        /// window. Its MDI window manager and a maximized child that sizes itself to its contents
        /// (AutoSize) resize each other without end, so a child sizes itself only while it is not
        /// maximized. Its DataGridView matches its columns to the data's fields only when the grid
        /// itself is bound, not when its BindingSource gets new data or a column's DataPropertyName
        /// changes, so each grid is bound again at those times.
        /// </summary>
        private void MdiClient_ControlAdded(object sender, ControlEventArgs e) {
            // The cast holds for windows added by setting MdiParent, which are forms; any other
            // kind of control added to the MDI area would throw here.
            Form child = (Form)e.Control;
            // The designed AutoSize is read once, when the child is added, so the Resize handler
            // below restores that setting rather than a value it wrote itself on an earlier
            // resize.
            bool autoSize = child.AutoSize;
            // For a child designed with AutoSize on, maximizing turns it off and returning to
            // Normal turns it on again; a child designed without AutoSize keeps it off in every
            // state.
            child.Resize += delegate { child.AutoSize = autoSize && child.WindowState != FormWindowState.Maximized; };
            // Mono sizes a toolbar text box that sizes itself (AutoSize) to no width at all; it
            // gets at least the width Windows gives it.
            foreach (ToolStrip strip in Descendants<ToolStrip>(child)) {
                // Only boxes that size themselves are changed; a minimum height of 0 leaves the
                // height unconstrained, so only the width gets a floor of 100 pixels.
                foreach (ToolStripTextBox box in strip.Items.OfType<ToolStripTextBox>().Where(box => box.AutoSize)) {
                    box.Control.MinimumSize = new System.Drawing.Size(100, 0);
                }
                // Mono measures the default font at 7x14 against the designer's 6x12, and its AutoScale
                // moves and widens the lists placed over a toolbar but not the toolbar's items, so the
                // lists would cover the keyword box or button after the item they lie on; they are
                // narrowed, with their places, to end before it.
                ComboBox[] lists = strip.Parent.Controls.OfType<ComboBox>().Where(list => list.Bounds.IntersectsWith(strip.Bounds)).ToArray();
                // The strip's second item marks the limit; a strip with fewer than two items has
                // no limit, and its lists are left as they are.
                ToolStripItem next = strip.Items.Count > 1 ? strip.Items[1] : null;
                if (next != null && lists.Any(list => list.Right > strip.Left + next.Bounds.Left)) {
                    // Item bounds are relative to the strip, so strip.Left is added to convert
                    // them to parent coordinates. Example: strip.Left 0, next item at 200 and the
                    // rightmost list ending at 250 give fit = 199/250 = 0.796, so that list ends
                    // at about 199, one pixel before the item.
                    float fit = (strip.Left + next.Bounds.Left - 1F) / lists.Max(list => list.Right);
                    foreach (ComboBox list in lists) {
                        // Scale multiplies both the horizontal position and the width by fit, so
                        // all the lists move toward the parent's left edge together and keep their
                        // order; heights do not change because the vertical factor is 1.
                        list.Scale(new System.Drawing.SizeF(fit, 1F));
                    }
                }
            }
            // Only grids bound to a BindingSource are handled; grids with no data source, or bound
            // directly to a list, are left unchanged.
            foreach (DataGridView grid in Descendants<DataGridView>(child)) {
                BindingSource source = grid.DataSource as BindingSource;
                if (source == null) {
                    continue;
                }
                // Clearing the data source first makes the next assignment a real change of value,
                // so the grid binds again even though it gets the same BindingSource object back.
                EventHandler rebind = delegate {
                    grid.DataSource = null;
                    grid.DataSource = source;
                };
                // Runs when the BindingSource is given new data, so the grid's columns are matched
                // again to the new fields.
                source.DataSourceChanged += rebind;
                // This event passes its own argument type, so the delegate ignores it and calls
                // rebind with no sender and empty arguments.
                grid.ColumnDataPropertyNameChanged += delegate { rebind(null, EventArgs.Empty); };
                // When new, fewer rows come, Mono's CurrencyManager tells the grid and the labels
                // before it fits its position to them, and they throw reading a row past the end;
                // so the position (its protected listposition) is fitted first. Binding the grid
                // again here puts the grid's own handler after this one.
                CurrencyManager manager = source.CurrencyManager;
                manager.ListChanged += delegate {
                    // Example: the current row is 7 and the new data has 3 rows, so the field is
                    // set to 2, the last row; with 0 rows it becomes -1. A position that still
                    // falls inside the new count is left unchanged.
                    if (manager.Position >= manager.Count) {
                        ListPosition.SetValue(manager, manager.Count - 1);
                    }
                };
                // This also matches the grid's columns to the data it already holds when the child
                // is added, before any later change of data.
                rebind(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Looked up once for the class and shared by every grid's ListChanged handler; SetValue
        /// writes this field directly and does not go through the public Position property.
        /// </summary>
        private static readonly System.Reflection.FieldInfo ListPosition = typeof(CurrencyManager).GetField("listposition",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// Walks the control tree depth first at any depth, yielding each matching control before
        /// searching inside it; non-matching controls are still searched, and the parent passed in
        /// is never yielded. Because it uses yield, the tree is read as the caller iterates.
        /// </summary>
        private static IEnumerable<T> Descendants<T>(Control parent) where T : Control {
            foreach (Control child in parent.Controls) {
                if (child is T) {
                    yield return (T)child;
                }
                foreach (T descendant in Descendants<T>(child)) {
                    yield return descendant;
                }
            }
        }

        // ===== 出口商選單事件 =====
        private void ExporterQSearchItem_Click(object sender, EventArgs e) {
            // count records whether an open child already has the Name ExporterForm. Matching is
            // by that Name string, not by type, so an open window is reused only if its Name is
            // exactly this.
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                // Every matching window is shown, focused and maximized; count only decides
                // whether a new one is needed.
                if (frm.Name == "ExporterForm") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            // Before the new window is built, a LoadDataForm child is shown. It stays open while
            // the ExporterForm is constructed and first shown, and is closed and disposed once
            // that returns. WindowState is set after Show, so the window opens and then maximizes.
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterForm NewForm = new ExporterForm();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Same reuse-or-open steps as the quick search, keyed on the Name ExporterFormHS.
        /// </summary>
        private void ExporterHSearchItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ExporterFormHS") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterFormHS NewForm = new ExporterFormHS();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Opens the exporter's own user-list window, ExporterFormUSE, or brings it forward if it
        /// is already open.
        /// </summary>
        private void ExporterUSearchItem_Click(object sender, EventArgs e) {
            // The reuse check and the LoadDataForm sequence are the same as in the quick search
            // handler.
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ExporterFormUSE") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterFormUSE NewForm = new ExporterFormUSE();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Same reuse-or-open steps, keyed on the Name ExporterFormADV.
        /// </summary>
        private void ExporterASearchItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ExporterFormADV") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterFormADV NewForm = new ExporterFormADV();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// count is never increased here. Any open ExporterFormPRINT is closed and disposed, and a
        /// new one is always built, so each click shows a newly built window rather than the old
        /// one.
        /// </summary>
        private void ExporterShoppingcarItem_Click(object sender, EventArgs e) {
            int count = 0;
            // MdiChildren returns an array of the children, so closing one inside this loop does
            // not disturb the loop.
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ExporterFormPRINT") {
                    frm.Close();
                    frm.Dispose();
                }
            }

            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterFormPRINT NewForm = new ExporterFormPRINT();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Same close-then-rebuild steps as the bookmark list, keyed on ExporterFormHISTORY.
        /// </summary>
        private void ExporterHistoryItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ExporterFormHISTORY") {
                    frm.Close();
                    frm.Dispose();
                }
            }

            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ExporterFormHISTORY NewForm = new ExporterFormHISTORY();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        // ===== 進口商選單事件 =====
        private void ImporterQSearchItem_Click(object sender, EventArgs e) {
            // The importer handlers repeat the exporter ones with the importer window types; this
            // one reuses an open ImporterForm or builds a new one while a LoadDataForm is shown.
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterForm") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterForm NewForm = new ImporterForm();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Reuse-or-open, keyed on the Name ImporterFormHS.
        /// </summary>
        private void ImporterHSearchItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterFormHS") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterFormHS NewForm = new ImporterFormHS();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Reuse-or-open, keyed on the Name ImporterFormUSE.
        /// </summary>
        private void ImporterUSearchItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterFormUSE") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterFormUSE NewForm = new ImporterFormUSE();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Reuse-or-open, keyed on the Name ImporterFormADV.
        /// </summary>
        private void ImporterASearchItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterFormADV") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Maximized;
                    count++;
                }
            }
            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterFormADV NewForm = new ImporterFormADV();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// As with the exporter bookmark list, any open ImporterFormPRINT is closed and disposed,
        /// and a new one is always built.
        /// </summary>
        private void ImporterShoppingcarItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterFormPRINT") {
                    frm.Close();
                    frm.Dispose();
                }
            }

            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterFormPRINT NewForm = new ImporterFormPRINT();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        /// <summary>
        /// Close-then-rebuild, keyed on ImporterFormHISTORY.
        /// </summary>
        private void ImporterHistoryItem_Click(object sender, EventArgs e) {
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterFormHISTORY") {
                    frm.Close();
                    frm.Dispose();
                }
            }

            if (count == 0) {
                LoadDataForm loadForm = new LoadDataForm();
                loadForm.MdiParent = this;
                loadForm.Show();
                ImporterFormHISTORY NewForm = new ImporterFormHISTORY();
                NewForm.MdiParent = this;
                NewForm.Show();
                NewForm.WindowState = FormWindowState.Maximized;
                loadForm.Close();
                loadForm.Dispose();
            }
        }

        // ===== 語言切換事件 =====
        private void ChineseItem_Click(object sender, EventArgs e) {
            // ChangeLanguage runs first, so CurrentCulture and the menu texts are already Chinese
            // by the time the children reload.
            ChangeLanguage("zh");

            foreach (Form frm in this.MdiChildren) {
                // Each open child is matched by Name against thirteen window names and told to
                // reload with "zh"; other children, such as a LoadDataForm still open, are
                // skipped. The cast is chosen from the name alone, so a child with one of these
                // names but a different type would throw.
                if (frm.Name == "ImporterForm") {
                    ((ImporterForm)frm).ReLoadData("zh");
                } else if (frm.Name == "ImporterFormHS") {
                    ((ImporterFormHS)frm).ReLoadData("zh");
                } else if (frm.Name == "ImporterFormUSE") {
                    ((ImporterFormUSE)frm).ReLoadData("zh");
                } else if (frm.Name == "ImporterFormADV") {
                    ((ImporterFormADV)frm).ReLoadData("zh");
                } else if (frm.Name == "ImporterFormPRINT") {
                    ((ImporterFormPRINT)frm).ReLoadData("zh");
                } else if (frm.Name == "ImporterFormHISTORY") {
                    ((ImporterFormHISTORY)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterForm") {
                    ((ExporterForm)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterFormHS") {
                    ((ExporterFormHS)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterFormUSE") {
                    ((ExporterFormUSE)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterFormADV") {
                    ((ExporterFormADV)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterFormPRINT") {
                    ((ExporterFormPRINT)frm).ReLoadData("zh");
                } else if (frm.Name == "ExporterFormHISTORY") {
                    ((ExporterFormHISTORY)frm).ReLoadData("zh");
                } else if (frm.Name == "Aboutus") {
                    ((Aboutus)frm).ReLoadData("zh");
                }
            }
        }

        private void EnglishItem_Click(object sender, EventArgs e) {
            // Mirrors the Chinese handler, passing "en" to ChangeLanguage and then to each
            // matching child.
            ChangeLanguage("en");

            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "ImporterForm") {
                    ((ImporterForm)frm).ReLoadData("en");
                } else if (frm.Name == "ImporterFormHS") {
                    ((ImporterFormHS)frm).ReLoadData("en");
                } else if (frm.Name == "ImporterFormUSE") {
                    ((ImporterFormUSE)frm).ReLoadData("en");
                } else if (frm.Name == "ImporterFormADV") {
                    ((ImporterFormADV)frm).ReLoadData("en");
                } else if (frm.Name == "ImporterFormPRINT") {
                    ((ImporterFormPRINT)frm).ReLoadData("en");
                } else if (frm.Name == "ImporterFormHISTORY") {
                    ((ImporterFormHISTORY)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterForm") {
                    ((ExporterForm)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterFormHS") {
                    ((ExporterFormHS)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterFormUSE") {
                    ((ExporterFormUSE)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterFormADV") {
                    ((ExporterFormADV)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterFormPRINT") {
                    ((ExporterFormPRINT)frm).ReLoadData("en");
                } else if (frm.Name == "ExporterFormHISTORY") {
                    ((ExporterFormHISTORY)frm).ReLoadData("en");
                } else if (frm.Name == "Aboutus") {
                    ((Aboutus)frm).ReLoadData("en");
                }
            }
        }

        // ===== 說明事件 =====
        private void HelpItem_Click(object sender, EventArgs e) {
            // Only "en" and "zh" open a page; for any other culture value nothing happens. The
            // path is relative, so it is resolved against the process's current directory.
            string culture = CurrentCulture;
            if (culture == "en") {
                System.Diagnostics.Process.Start("help/index.html");
            } else if (culture == "zh") {
                System.Diagnostics.Process.Start("help/index_cht.html");
            }
        }

        private void AboutItem_Click(object sender, EventArgs e) {
            // The same reuse check, except that the About window stays at Normal size instead of
            // maximizing and no loading window is shown while it is built.
            int count = 0;
            foreach (Form frm in this.MdiChildren) {
                if (frm.Name == "Aboutus") {
                    frm.Show();
                    frm.Focus();
                    frm.WindowState = FormWindowState.Normal;
                    count++;
                }
            }

            if (count == 0) {
                Aboutus AboutForm = new Aboutus();
                AboutForm.MdiParent = this;
                AboutForm.Show();
                AboutForm.WindowState = FormWindowState.Normal;
            }
        }

        // ===== 語言切換方法 =====
        private void ChangeLanguage(string i_CurrentCulture) {
            // The value is stored first, so the help and order handlers and the reload calls made
            // after this method returns all see the new culture.
            CurrentCulture = i_CurrentCulture;

            // Any value other than "zh" checks the English item, but the texts below change only
            // for "zh" or "en".
            if (CurrentCulture == "zh") {
                ChineseItem.Checked = true;
                EnglishItem.Checked = false;
            } else {
                ChineseItem.Checked = false;
                EnglishItem.Checked = true;
            }

            if (CurrentCulture == "zh") {
                // Chinese texts come from LocalString and English texts from LocalString_en; every
                // menu item and the window title are set from the entry of the same name.
                ExporterMenuItem.Text = LocalString.ExporterMenuItem;
                ExporterQSearchItem.Text = LocalString.ExporterQSearchItem;
                ExporterHSearchItem.Text = LocalString.ExporterHSearchItem;
                ExporterUSearchItem.Text = LocalString.ExporterUSearchItem;
                ExporterASearchItem.Text = LocalString.ExporterASearchItem;
                ExporterShoppingcarItem.Text = LocalString.ExporterShoppingcarItem;
                ExporterHistoryItem.Text = LocalString.ExporterHistoryItem;

                ImporterMenuItem.Text = LocalString.ImporterMenuItem;
                ImporterQSearchItem.Text = LocalString.ImporterQSearchItem;
                ImporterHSearchItem.Text = LocalString.ImporterHSearchItem;
                ImporterUSearchItem.Text = LocalString.ImporterUSearchItem;
                ImporterASearchItem.Text = LocalString.ImporterASearchItem;
                ImporterShoppingcarItem.Text = LocalString.ImporterShoppingcarItem;
                ImporterHistoryItem.Text = LocalString.ImporterHistoryItem;

                LanguageMenuItem.Text = LocalString.LanguageMenuItem;
                ChineseItem.Text = LocalString.ChineseItem;
                EnglishItem.Text = LocalString.EnglishItem;
                HelpMenuItem.Text = LocalString.HelpMenuItem;
                HelpItem.Text = LocalString.HelpItem;
                AboutItem.Text = LocalString.AboutItem;
                OrderItem.Text = LocalString.OrderItem;
                this.Text = LocalString.MainFormText;
            } else if (CurrentCulture == "en") {
                ExporterMenuItem.Text = LocalString_en.ExporterMenuItem;
                ExporterQSearchItem.Text = LocalString_en.ExporterQSearchItem;
                ExporterHSearchItem.Text = LocalString_en.ExporterHSearchItem;
                ExporterUSearchItem.Text = LocalString_en.ExporterUSearchItem;
                ExporterASearchItem.Text = LocalString_en.ExporterASearchItem;
                ExporterShoppingcarItem.Text = LocalString_en.ExporterShoppingcarItem;
                ExporterHistoryItem.Text = LocalString_en.ExporterHistoryItem;

                ImporterMenuItem.Text = LocalString_en.ImporterMenuItem;
                ImporterQSearchItem.Text = LocalString_en.ImporterQSearchItem;
                ImporterHSearchItem.Text = LocalString_en.ImporterHSearchItem;
                ImporterUSearchItem.Text = LocalString_en.ImporterUSearchItem;
                ImporterASearchItem.Text = LocalString_en.ImporterASearchItem;
                ImporterShoppingcarItem.Text = LocalString_en.ImporterShoppingcarItem;
                ImporterHistoryItem.Text = LocalString_en.ImporterHistoryItem;

                LanguageMenuItem.Text = LocalString_en.LanguageMenuItem;
                ChineseItem.Text = LocalString_en.ChineseItem;
                EnglishItem.Text = LocalString_en.EnglishItem;
                HelpMenuItem.Text = LocalString_en.HelpMenuItem;
                HelpItem.Text = LocalString_en.HelpItem;
                AboutItem.Text = LocalString_en.AboutItem;
                OrderItem.Text = LocalString_en.OrderItem;
                this.Text = LocalString_en.MainFormText;
            }
        }

        private void MainForm_Load(object sender, EventArgs e) {
            // CurrentCulture starts as "en", so on load the designer's Chinese texts and checked
            // Chinese item are replaced by English texts with the English item checked.
            ChangeLanguage(CurrentCulture);
        }

        private void OrderItem_Click(object sender, EventArgs e) {
            // Chooses by culture as the help item does, opening the order document for that
            // language from a relative path.
            string culture = CurrentCulture;
            if (culture == "en") {
                System.Diagnostics.Process.Start("help/order_en.doc");
            } else if (culture == "zh") {
                System.Diagnostics.Process.Start("help/order_ch.doc");
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Starts the program from a relative path each time the window begins to close; this
            // handler does not cancel the close, so the window goes on closing.
            System.Diagnostics.Process.Start("end.exe");
        }
    }
}

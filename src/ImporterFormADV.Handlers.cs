/*
 * Runs an advanced importer search form backed by an OLE DB database and switches its text between
 * "zh" and "en". A search runs the query from GetSearchSQL into the Importer table behind
 * bindingSource1 and rebinds the detail labels to it. It then loads the product grid, rank stars
 * and R5000 tag for the company code shown in UCode_lbl. Handlers must keep that order, because
 * Product_DataBind reads UCode_lbl, whose text comes from the BAN binding. Print, bookmark and
 * product actions hand codes, choices and SQL to other forms through shared members of the
 * MdiParent MainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.OleDb;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
namespace TalraVik
{
    public partial class ImporterFormADV : Form
    {
        /// <summary>
        /// Runs the search SQL built from this connection and makes the resulting "Importer" table
        /// the data source of bindingSource1, which feeds the grid, navigator and detail labels.
        /// The connection is opened first if the caller passed it closed.
        /// </summary>
        private void Importer_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // The adapter fills a table named "Importer" in a fresh DataSet, and the next line
            // looks it up by that same name.
            OleDbDataAdapter adapter = new OleDbDataAdapter(GetSearchSQL(conn), conn);
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Importer");
            bindingSource1.DataSource = ds.Tables["Importer"];
            ds.Dispose();
        }
        /// <summary>
        /// Returns the rank stored in RANKING for the company code currently shown in UCode_lbl, or
        /// an empty string when no row matches. Only the first matching row is read.
        /// </summary>
        private string RANKING_DataBind(OleDbConnection conn)
        {
            string ranking = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // OLE DB binds "?" placeholders by position, so the parameter name given in
            // AddWithValue does not matter, only the order in which parameters are added.
            string sRanking = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand cmdRanking = new OleDbCommand(sRanking, conn);
            cmdRanking.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader drRaking = cmdRanking.ExecuteReader();
            if (drRaking.Read())
            {
                ranking = drRaking["ranking"].ToString();
            }
            // Closing the reader frees the connection for the next command that Product_DataBind
            // issues on it.
            drRaking.Close();
            return ranking;
        }
        /// <summary>
        /// Same lookup pattern as RANKING_DataBind, against TOP5000 keyed by TOPCCC. Returns the
        /// TOPNUM of the first match, or an empty string when there is none.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string topnum = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            string sTOPNUM = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand cmdTOPNUM = new OleDbCommand(sTOPNUM, conn);
            cmdTOPNUM.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader drTOPNUM = cmdTOPNUM.ExecuteReader();
            if (drTOPNUM.Read())
            {
                topnum = drTOPNUM["TOPNUM"].ToString();
            }
            drTOPNUM.Close();
            return topnum;
        }
        /// <summary>
        /// Loads the product rows for the current company code into ProductDataSource, then sets
        /// the star image and the "(R…)" labels from the two lookup methods. Every caller reaches
        /// this after UCode_lbl already shows the record it wants.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            // Joins the HS code descriptions in CDHSCODE to the IMPORT rows on HscodeID = CCC,
            // filtered to the BAN bound into UCode_lbl.
            string aSQL = "SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE, IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1  FROM CDHSCODE LEFT OUTER JOIN IMPORT ON CDHSCODE.HscodeID = IMPORT.CCC WHERE BAN = ? ";
            OleDbCommand cmdProduct = new OleDbCommand(aSQL, conn);
            cmdProduct.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());

            OleDbDataReader drProduct = cmdProduct.ExecuteReader();

            ProductDataSource.DataSource = drProduct;
            drProduct.Close();

            // Both lookups reuse the same open connection and read the same UCode_lbl value as the
            // product query.
            string ranking = RANKING_DataBind(conn);
            string topnum = TOP5000_DataBind(conn);
            if (ranking.Trim() != "")
            {
                // int.Parse throws a FormatException if the stored rank text is not a whole
                // number. Blank values never reach it, because of the check above.
                int rankingNum = int.Parse(ranking.Trim());
                // The else-if chain stops at the first band that matches, so 100 falls in the
                // 11–100 band and 500 in the 100–500 band. For example, a rank of 57 gives star3,
                // 750 gives star1, and 0, a negative value or 3000 gives the empty image.
                if (rankingNum >= 1 && rankingNum <= 10)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else if (rankingNum >= 11 && rankingNum <= 100)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star3;
                }
                else if (rankingNum >= 100 && rankingNum <= 500)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star2;
                }
                else if (rankingNum >= 500 && rankingNum <= 2251)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star1;
                }
                else
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.empty;
                }
            }
            else
            {
                pictureBox1.Image = TalraVik.Properties.Resources.empty;
            }
            // A TOPNUM of "42" shows "(R42)" on both the Chinese and English labels. With no
            // TOP5000 row, both labels are blanked so a previous company's tag does not remain.
            if (topnum.Trim() != "")
            {
                lbl_R5000.Text = "(R" + topnum.Trim() + ")";
                lbl_R5000EN.Text = "(R" + topnum.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }

        }
        /// <summary>
        /// Refills the five condition combo boxes and the five field combo boxes in the given
        /// language. Each condition list holds a prompt plus four match kinds, and each field list
        /// holds a prompt plus twelve searchable fields. Items are added only for "zh" or "en".
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
            // Clearing first keeps repeated calls, such as every HS code change, from appending a
            // second copy of each item.
            ddlistcondition1.Items.Clear();
            ddlistcondition2.Items.Clear();
            ddlistcondition3.Items.Clear();
            ddlistcondition4.Items.Clear();
            ddlistcondition5.Items.Clear();

            ddlist1.Items.Clear();
            ddlist2.Items.Clear();
            ddlist3.Items.Clear();
            ddlist4.Items.Clear();
            ddlist5.Items.Clear();


            if (i_CurrentCulture == "zh")
            {
                ddlistcondition1.Items.AddRange(new object[] {
            "--請選擇--",
            "包含",
            "字串開頭",
            "與字串完全一樣",
            "不包含"});
                ddlistcondition2.Items.AddRange(new object[] {
            "--請選擇--",
            "包含",
            "字串開頭",
            "與字串完全一樣",
            "不包含"});
                ddlistcondition3.Items.AddRange(new object[] {
            "--請選擇--",
            "包含",
            "字串開頭",
            "與字串完全一樣",
            "不包含"});
                ddlistcondition4.Items.AddRange(new object[] {
            "--請選擇--",
            "包含",
            "字串開頭",
            "與字串完全一樣",
            "不包含"});
                ddlistcondition5.Items.AddRange(new object[] {
            "--請選擇--",
            "包含",
            "字串開頭",
            "與字串完全一樣",
            "不包含"});


                // The field lists keep the same order in both languages, so a given SelectedIndex
                // names the same field whichever culture filled the list.
                ddlist1.Items.AddRange(new object[] {
            "--請選擇--",
            "產品",
            "公司名稱",
            "進口值",
            "負責人",
            "地址",
            "郵遞區號",
            "電話",
            "傳真",
            "EMail",
            "URL",
            "HSCODE",
            "統一編號"});
                ddlist2.Items.AddRange(new object[] {
            "--請選擇--",
            "產品",
            "公司名稱",
            "進口值",
            "負責人",
            "地址",
            "郵遞區號",
            "電話",
            "傳真",
            "EMail",
            "URL",
            "HSCODE",
            "統一編號"});
                ddlist3.Items.AddRange(new object[] {
            "--請選擇--",
            "產品",
            "公司名稱",
            "進口值",
            "負責人",
            "地址",
            "郵遞區號",
            "電話",
            "傳真",
            "EMail",
            "URL",
            "HSCODE",
            "統一編號"});
                ddlist4.Items.AddRange(new object[] {
            "--請選擇--",
            "產品",
            "公司名稱",
            "進口值",
            "負責人",
            "地址",
            "郵遞區號",
            "電話",
            "傳真",
            "EMail",
            "URL",
            "HSCODE",
            "統一編號"});
                ddlist5.Items.AddRange(new object[] {
            "--請選擇--",
            "產品",
            "公司名稱",
            "進口值",
            "負責人",
            "地址",
            "郵遞區號",
            "電話",
            "傳真",
            "EMail",
            "URL",
            "HSCODE",
            "統一編號"});
                
            }
            else if (i_CurrentCulture == "en")
            {
                ddlistcondition1.Items.AddRange(new object[] {
            "--Please Select--",
            "contains",
            "begins with",
            "is exactly",
            "does not contain"});
                ddlistcondition2.Items.AddRange(new object[] {
            "--Please Select--",
            "contains",
            "begins with",
            "is exactly",
            "does not contain"});
                ddlistcondition3.Items.AddRange(new object[] {
            "--Please Select--",
            "contains",
            "begins with",
            "is exactly",
            "does not contain"});
                ddlistcondition4.Items.AddRange(new object[] {
            "--Please Select--",
            "contains",
            "begins with",
            "is exactly",
            "does not contain"});
                ddlistcondition5.Items.AddRange(new object[] {
            "--Please Select--",
            "contains",
            "begins with",
            "is exactly",
            "does not contain"});


                ddlist1.Items.AddRange(new object[] {
            "--Please Select--",
            "Products",
            "Company name",
            "Import Volumn(Unit:US$)",
            "Executive",
            "Address",
            "Zip",
            "TEL",
            "FAX",
            "Email",
            "URL",
            "HSCODE",
            "BAN"});
                ddlist2.Items.AddRange(new object[] {
            "--Please Select--",
            "Products",
            "Company name",
            "Import Volumn(Unit:US$)",
            "Executive",
            "Address",
            "Zip",
            "TEL",
            "FAX",
            "Email",
            "URL",
            "HSCODE",
            "BAN"});
                ddlist3.Items.AddRange(new object[] {
            "--Please Select--",
            "Products",
            "Company name",
            "Import Volumn(Unit:US$)",
            "Executive",
            "Address",
            "Zip",
            "TEL",
            "FAX",
            "Email",
            "URL",
            "HSCODE",
            "BAN"});
                ddlist4.Items.AddRange(new object[] {
            "--Please Select--",
            "Products",
            "Company name",
            "Import Volumn(Unit:US$)",
            "Executive",
            "Address",
            "Zip",
            "TEL",
            "FAX",
            "Email",
            "URL",
            "HSCODE",
            "BAN"});
                ddlist5.Items.AddRange(new object[] {
            "--Please Select--",
            "Products",
            "Company name",
            "Import Volumn(Unit:US$)",
            "Executive",
            "Address",
            "Zip",
            "TEL",
            "FAX",
            "Email",
            "URL",
            "HSCODE",
            "BAN"});

            }

            // Index 0 is the prompt entry, so every field and condition choice starts unselected
            // after a refill.
            ddlist1.SelectedIndex = 0;
            ddlist2.SelectedIndex = 0;
            ddlist3.SelectedIndex = 0;
            ddlist4.SelectedIndex = 0;
            ddlist5.SelectedIndex = 0;

            ddlistcondition1.SelectedIndex = 0;
            ddlistcondition2.SelectedIndex = 0;
            ddlistcondition3.SelectedIndex = 0;
            ddlistcondition4.SelectedIndex = 0;
            ddlistcondition5.SelectedIndex = 0;
        }
        /// <summary>
        /// Sets the form title, grid headers, label captions, tab text and toolbar tooltips from
        /// LocalString for "zh" or LocalString_en for "en". Any other culture value leaves the
        /// current texts unchanged.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                // The window title joins the menu item name and the advanced-search item name with
                // a run of dashes.
                this.Text = LocalString.ImporterMenuItem + "-----" + LocalString.ImporterASearchItem;
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;


                lbl_CompanyName.Text = LocalString.CompanyName;
                lbl_CompanyEnName.Text = LocalString.CompanyName;
                lbl_Executive.Text = LocalString.Executive;
                lbl_Address.Text = LocalString.Address;
                lbl_Code.Text = LocalString.Code;
                lbl_TEL.Text = LocalString.TEL;
                lbl_FAX.Text = LocalString.FAX;
                lbl_EMAIL.Text = LocalString.EMAIL;
                lbl_URL.Text = LocalString.URL;
                lbl_UCode.Text = LocalString.UCode;
                lbl_EYEAR.Text = LocalString.EYEAR;
                lbl_PRODUCT.Text = LocalString.Product;
                btn_Search.ToolTipText = LocalString.Search;
                btn_Print.ToolTipText = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString.PrintAll;
                btn_Add.ToolTipText = LocalString.AddToBoonMark;
                btn_PrintProduct.ToolTipText = LocalString.PrintProduct;


                btn_Close.ToolTipText = LocalString.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;

                tabPage1.Text = LocalString.Information;
                Column10.HeaderText = LocalString.PHSCODE;
                Column9.HeaderText = LocalString.ImportVolume;
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ImporterMenuItem + "-----" + LocalString_en.ImporterASearchItem;
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;


                lbl_CompanyName.Text = LocalString_en.CompanyName;
                lbl_CompanyEnName.Text = LocalString_en.CompanyName;
                lbl_Executive.Text = LocalString_en.Executive;
                lbl_Address.Text = LocalString_en.Address;
                lbl_Code.Text = LocalString_en.Code;
                lbl_TEL.Text = LocalString_en.TEL;
                lbl_FAX.Text = LocalString_en.FAX;
                lbl_EMAIL.Text = LocalString_en.EMAIL;
                lbl_URL.Text = LocalString_en.URL;
                lbl_UCode.Text = LocalString_en.UCode;
                lbl_EYEAR.Text = LocalString_en.EYEAR;
                lbl_PRODUCT.Text = LocalString_en.Product;
                btn_Search.ToolTipText = LocalString_en.Search;
                btn_Print.ToolTipText = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_Add.ToolTipText = LocalString_en.AddToBoonMark;
                btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                btn_Close.ToolTipText = LocalString_en.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;

                tabPage1.Text = LocalString_en.Information;
                Column10.HeaderText = LocalString_en.PHSCODE;
                Column9.HeaderText = LocalString_en.ImportVolume;
            }
        }
        /// <summary>
        /// Rebinds the detail labels to the current record of bindingSource1 and picks
        /// language-specific columns for the grid and the HS code list. Culture-independent fields
        /// are bound the same way in both languages.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            // A control property can hold only one binding, and adding a second one throws, so
            // each label's bindings are cleared before they are re-added on every call.
            CompanyName_lbl.DataBindings.Clear();
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();


            // The last argument turns on formatting, so each label shows the field converted to
            // text by the binding.
            CompanyName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHCOMPANY", true));
            CompanyEnName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENCOMPANY", true));
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIPCODE", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL1", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX1", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL1", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));
            // UCode_lbl carries the BAN of the current record. Product_DataBind, printing and the
            // product form all read the company code from this label.
            UCode_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "BAN", true));
            EYEAR_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "EYEAR", true));
            if (i_CurrentCulture == "zh")
            {
                // In Chinese mode, the company-name and address grid columns, the executive and
                // address labels, and the HS code descriptions all switch to the Chinese fields.
                // The English branch below uses the EN and Desc_Eng counterparts.
                Column2.DataPropertyName = "CHCOMPANY";
                Column4.DataPropertyName = "CHADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHEXEC", true));
                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHADD", true));
                ddlist_Hscode.DisplayMember = "Desc_Chi";
                Column8.DataPropertyName = "Desc_Chi";
            }
            else if (i_CurrentCulture == "en")
            {
                Column2.DataPropertyName = "ENCOMPANY";
                Column4.DataPropertyName = "ENADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENEXEC", true));
                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENADD", true));
                ddlist_Hscode.DisplayMember = "Desc_Eng";
                Column8.DataPropertyName = "Desc_Eng";
            }
        }
        /// <summary>
        /// Relabels the form for a new culture without querying the database. The combo lists are
        /// refilled, the captions are set and the bindings are redone, in that order.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link text straight to the shell, which opens it with whatever program is
            // registered for it.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }
        /// <summary>
        /// Opens the default mail client through a mailto: address. Blank email text is skipped, so
        /// an empty link does nothing.
        /// </summary>
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string email = ((LinkLabel)sender).Text.Trim();
            if (email != "")
            {
                email = "mailto:" + email;
                System.Diagnostics.Process.Start(email);
            }
        }
        /// <summary>
        /// Changing the HS code selection reruns the whole search on a private connection that is
        /// closed and disposed at the end.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            string aCurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            // Unlike btn_Search_Click, this path first resets the ten field and condition combo
            // boxes to their prompt entries before the query runs.
            ChangeUIBeforeDataBind(aCurrentCulture);

            // Order matters here: the table is loaded, then texts and bindings are applied to it,
            // and only then are products loaded for the BAN that UCode_lbl now shows.
            Importer_DataBind(conn);
            ChangeUI(aCurrentCulture);
            ChangeBindData(aCurrentCulture);
            Product_DataBind(conn);

            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Runs the search with the field and condition choices left as the user set them, then
        /// refreshes texts, bindings and products on its own connection.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            string aCurrentCulture = ((MainForm)MdiParent).CurrentCulture;


            Importer_DataBind(conn);
            ChangeUI(aCurrentCulture);
            ChangeBindData(aCurrentCulture);
            Product_DataBind(conn);




            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Prints the current company. The culture decides whether the Chinese or English option
        /// dialog is shown, and the chosen ShowMethod is stored on MainForm for the report form.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string aCurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (aCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION report_option = new ImporterFormUSEOPTION();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    // Cancelling the option dialog leaves ShowMethod empty, as reset above, and
                    // opens no report.
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN report_option = new ImporterFormUSEOPTION_EN();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).importercommonlist.Clear();
            ((MainForm)MdiParent).importercommonlist.Add(UCode_lbl.Text);

            // Action "A" hands the report form a list of company codes through
            // MainForm.importercommonlist, which here holds only the current BAN.
            ImporterFormREPORTER f = new ImporterFormREPORTER();
            f.MdiParent = MdiParent;
            f.ActionString = "A";
            f.Show();
        }
        /// <summary>
        /// Prints every company whose check box in grid column 0 is ticked, after the same option
        /// dialog as btn_Print_Click.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string aCurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (aCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION report_option = new ImporterFormUSEOPTION();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN report_option = new ImporterFormUSEOPTION_EN();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    return;
                }
            }




            ((MainForm)MdiParent).importercommonlist.Clear();


            // The codes are taken from grid column 5 of each checked row. If no row is checked,
            // the report form still opens with an empty list.
            foreach (DataGridViewRow row in gv.Rows)
            {
                DataGridViewCheckBoxCell checkcell = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell datacell = (DataGridViewTextBoxCell)row.Cells[5];
                // FormattedValue is used for the check state because it turns an unset cell into a
                // usable bool for the cast.
                if ((bool)checkcell.FormattedValue)
                {
                    ((MainForm)MdiParent).importercommonlist.Add(datacell.Value);
                }
            }

            ImporterFormREPORTER f = new ImporterFormREPORTER();
            f.MdiParent = MdiParent;
            f.ActionString = "A";
            f.Show();
            
        }
        /// <summary>
        /// Prints every search result. Instead of a code list, the report form gets action "B" and
        /// the search SQL, so it can run the query itself.
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string aCurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (aCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION report_option = new ImporterFormUSEOPTION();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN report_option = new ImporterFormUSEOPTION_EN();
                if (report_option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = report_option.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).importercommonlist.Clear();

            
            ImporterFormREPORTER f = new ImporterFormREPORTER();
            // The parameterless GetSearchSQL overload supplies the SQL text, while
            // importercommonlist has been cleared above.
            string aSQL = GetSearchSQL();
            f.MdiParent = MdiParent;
            f.ActionString = "B";
            f.ActionSql = aSQL;
            f.Show();
        }
        /// <summary>
        /// Replaces MainForm.importerlist with the codes from column 5 of every checked grid row,
        /// then shows a short confirmation message.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).importerlist.Clear();
            foreach (DataGridViewRow row in gv.Rows)
            {
                DataGridViewCheckBoxCell checkcell = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell datacell = (DataGridViewTextBoxCell)row.Cells[5];
                if ((bool)checkcell.FormattedValue)
                {
                    ((MainForm)MdiParent).importerlist.Add(datacell.Value);
                }
            }
            MessageBox.Show("Add.....");
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases its controls.
            Dispose();
        }
        /// <summary>
        /// Toggles the check box itself when a column-0 cell in a data row is clicked, since
        /// RowIndex is -1 for the header. Then, for any click, it records the shown company code
        /// and reloads its products.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell checkcell = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                if ((bool)checkcell.FormattedValue)
                {
                    checkcell.Value = false;
                }
                else
                {
                    checkcell.Value = true;
                }
            }
            ((MainForm)MdiParent).importerhistorylist.Add(UCode_lbl.Text);


            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            Product_DataBind(conn);


            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Moves focus to txt_FOCUS whenever the information tab itself is clicked.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            txt_FOCUS.Focus();
        }
        /// <summary>
        /// Double-clicking the toolbar restores the window from maximized or minimized to its
        /// normal size.
        /// </summary>
        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// After a column header click, the product panel is reloaded for whichever company
        /// UCode_lbl shows, on a connection opened and disposed here.
        /// </summary>
        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            Product_DataBind(conn);


            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// The navigator's position box changes text whenever the current record moves, so the
        /// products, stars and R5000 labels follow it.
        /// </summary>
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            Product_DataBind(conn);


            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Passes "importer" and the shown company code to the product form through MainForm, then
        /// opens that form as an MDI child.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).CurrentObject = "importer";
            ((MainForm)MdiParent).CurrentID = UCode_lbl.Text;
            ProductForm f = new ProductForm();
            f.MdiParent = MdiParent;
            f.Show();
        }

    }
}

/*
 * Shows importer companies from an OLE DB database in a searchable grid, with a detail tab for the
 * current row, and passes chosen companies to other MDI forms for printing, bookmarking and
 * product views. Load fills the HS chapter list, sets the search-field list and captions for the
 * MainForm culture, runs the importer query into bindingSource1, binds the detail labels to it,
 * and then loads products and ranks for the current row. UCode_lbl is bound to the BAN column and
 * is the shared state: every product, ranking and print action reads the current company from it,
 * so its binding must exist before those calls. Each handler opens and disposes its own
 * connection, and results reach MainForm through its lists and fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using TalraVik.Properties;

namespace TalraVik
{
    public partial class ImporterForm : Form
    {

        public ImporterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form must be an MDI child of MainForm. A null or different MdiParent makes the cast
        /// or the CurrentCulture read throw before any data is bound.
        /// </summary>
        private void ImporterForm_Load(object sender, EventArgs e)
        {
            // One connection is shared by every bind step below and is closed only after the last
            // step. Each helper reopens it if it finds it closed.
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();

            //先做HSCODE_BindData
            HSCODE_DataBind(conn);

            //再做Importer_BindData
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            // Must run before Importer_DataBind, which reads ddlist1.SelectedIndex; this call
            // fills the list and selects index 0.
            ChangeUIBeforeDataBind(i_CurrentCulture);
            Importer_DataBind(conn);
            ChangeUI(i_CurrentCulture);
            // Binds UCode_lbl to BAN of the new table. Product_DataBind reads UCode_lbl.Text, so
            // the order of these two calls cannot be swapped.
            ChangeBindData(i_CurrentCulture);

            //Show_Product_DataBind
            Product_DataBind(conn);

            conn.Close();
            conn.Dispose();

            // Maximizing happens after all data is loaded. A double-click on the tool strip
            // restores the normal size.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Loads only chapter-level HS codes, meaning IDs whose trimmed length is 2, for the
        /// chapter filter list.
        /// </summary>
        private void HSCODE_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            ddlist_Hscode.Items.Clear();
            // For example, an ID such as "84" passes the length-2 test and is listed, while a
            // longer code for the same chapter is left out.
            string sql2 = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";
            OleDbDataAdapter myadapter2 = new OleDbDataAdapter(sql2, conn);
            DataSet myds2 = new DataSet();
            myadapter2.Fill(myds2, "HSCODE");

            DataTable tableHSCODE = myds2.Tables["HSCODE"];
            // The synthetic "ALL" row is inserted at position 0. Importer_DataBind and
            // btn_PrintAll_Click treat SelectedIndex 0 as "no chapter filter", so this row has to
            // stay first.
            DataRow newRow = tableHSCODE.NewRow();
            newRow["Desc_Chi"] = "全部章節";
            newRow["Desc_Eng"] = "ALL Chapters";
            newRow["HscodeID"] = "ALL";
            tableHSCODE.Rows.InsertAt(newRow, 0);
            ddlist_Hscode.DataSource = tableHSCODE;
            // HscodeID is the value that Importer_DataBind later uses as a LIKE prefix on
            // IMPORT.CCC. Desc_Chi is the initial display text, and ChangeBindData switches it to
            // Desc_Eng for English.
            ddlist_Hscode.ValueMember = "HscodeID";
            ddlist_Hscode.DisplayMember = "Desc_Chi";
            myds2.Dispose();

        }

        /// <summary>
        /// Builds the importer query from the chapter list, ddlist1 and the keyword, then puts the
        /// result table into bindingSource1. That one source drives gv, the navigator and the
        /// detail labels.
        /// </summary>
        private void Importer_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            string sql1;
            // The base filter keeps only CDBASIC rows whose IMP flag is '1'. Every condition below
            // is added with AND.
            sql1 = @"SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[IMP]='1' ";
            // Single quotes are doubled because the keyword is placed inside quoted SQL literals.
            // For example, O'Neil becomes O''Neil.
            string sKeyWord = txt_KeyWord.Text.Trim().Replace("'", "''");
            if ((ddlist_Hscode.Items.Count > 0) && (ddlist_Hscode.SelectedIndex != 0))
            {
                // A chapter matches by prefix. If chapter "84" is selected, this adds CCC LIKE
                // '84%', so only companies with at least one IMPORT row under that chapter remain.
                sql1 = sql1 + " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }
            //選項
            //公司名稱
            //負責人
            //地址
            //統一編號
            //產品
            if ((ddlist1.SelectedIndex == 0) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql1 = sql1 + @" AND ( CHCOMPANY LIKE '%" + sKeyWord + @"%' OR ENCOMPANY LIKE '%" + sKeyWord + @"%' OR CHEXEC LIKE '%" + sKeyWord + "%' OR ENEXEC LIKE '%" + sKeyWord + @"%' OR CHADD LIKE '%" + sKeyWord + @"%' OR ENADD LIKE '%" + sKeyWord + @"%' OR BAN LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 1) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql1 = sql1 + @" AND ( CHCOMPANY LIKE '%" + sKeyWord + @"%' OR ENCOMPANY LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 2) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql1 = sql1 + @" AND ( CHEXEC LIKE '%" + sKeyWord + @"%' OR ENEXEC LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 3) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql1 = sql1 + @" AND ( CHADD LIKE '%" + sKeyWord + @"%' OR ENADD LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 4) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql1 = sql1 + @" AND ( BAN LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 5) && (txt_KeyWord.Text.Trim() != ""))
            {
                // A product search matches HS descriptions in either language. It then keeps
                // companies whose IMPORT rows use one of the matching HscodeIDs as their CCC.
                sql1 = sql1 + @" AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + sKeyWord + @"%' OR Desc_Eng  LIKE '%" + sKeyWord + @"%' ))))";
            }
            else
            {
            }

            OleDbDataAdapter myadapter = new OleDbDataAdapter(sql1, conn);
            DataSet myds = new DataSet();
            myadapter.Fill(myds, "Importer");

            // Replacing DataSource resets the grid, the navigator count and the label bindings to
            // the new rows. When the query returns no rows, there is no current row to show.
            bindingSource1.DataSource = myds.Tables["Importer"];
            myds.Dispose();
        }

        /// <summary>
        /// Returns the ranking for the BAN currently shown in UCode_lbl. It returns "" when there
        /// is no matching row.
        /// </summary>
        private string RANKING_DataBind(OleDbConnection conn)
        {
            string strRank = "";
            if (conn.State == ConnectionState.Closed) conn.Open();
            string sql;
            sql = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            // OleDb matches "?" placeholders by position, not by name, so the order in which
            // parameters are added is what counts.
            cmd.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                strRank = dr["ranking"].ToString();
            }
            // The reader is closed before returning so the connection is free for the next command
            // in Product_DataBind.
            dr.Close();
            return strRank;
        }

        /// <summary>
        /// Looks up TOPNUM by matching TOPCCC against the BAN shown in UCode_lbl. It returns ""
        /// when nothing matches.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string strRank = "";
            if (conn.State == ConnectionState.Closed) conn.Open();
            string sql;
            sql = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.Parameters.AddWithValue("@topccc", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                strRank = dr["TOPNUM"].ToString();
            }
            dr.Close();
            return strRank;
        }
        /// <summary>
        /// Refreshes the product grid and the rank displays for the current company. It depends on
        /// UCode_lbl already holding that company's BAN.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            string sql;
            // The WHERE condition on BAN keeps only HS codes that have an IMPORT row for this
            // company. The grid columns read Desc_Chi or Desc_Eng, HscodeID and IMPVAL_1 from the
            // result.
            sql = @"SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE, IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1  FROM CDHSCODE LEFT OUTER JOIN IMPORT ON CDHSCODE.HscodeID = IMPORT.CCC WHERE BAN = ? ";
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            // BindingSource takes the records from the reader during this assignment. Closing the
            // reader right after frees the connection for the two ranking queries.
            ProductDataSource.DataSource = dr;
            dr.Close();

            string rank;
            string topRank;
            rank = RANKING_DataBind(conn);
            topRank = TOP5000_DataBind(conn);
            if (rank.Trim() != "")
            {
                // If the ranking text is not numeric, int.Parse throws FormatException.
                int iRank = int.Parse(rank.Trim());
                // The tiers are tested in order, so shared boundaries go to the earlier tier. Rank
                // 100 gets star3 and rank 500 gets star2. Rank 57 gives star3, rank 2000 gives
                // star1, and 0, negative values or anything above 2251 give the empty image.
                if ((iRank >= 1) && (iRank <= 10))
                {
                    this.pictureBox1.Image = global::TalraVik.Properties.Resources.star4;
                }
                else if ((iRank >= 11) && (iRank <= 100))
                {
                    this.pictureBox1.Image = global::TalraVik.Properties.Resources.star3;
                }
                else if ((iRank >= 100) && (iRank <= 500))
                {
                    this.pictureBox1.Image = global::TalraVik.Properties.Resources.star2;
                }
                else if ((iRank >= 500) && (iRank <= 2251))
                {
                    this.pictureBox1.Image = global::TalraVik.Properties.Resources.star1;
                }
                else
                {
                    this.pictureBox1.Image = global::TalraVik.Properties.Resources.empty;
                }
            }
            else
            {
                this.pictureBox1.Image = global::TalraVik.Properties.Resources.empty;
            }

            if (topRank.Trim() != "")
            {
                // Both the Chinese and English name rows show the same marker. For example, TOPNUM
                // 123 shows "(R123)" beside each name.
                this.lbl_R5000.Text = "(R" + topRank.Trim() + ")";
                this.lbl_R5000EN.Text = "(R" + topRank.Trim() + ")";
            }
            else
            {
                // The markers are cleared so that a company without a TOP5000 row does not keep
                // the previous company's value.
                this.lbl_R5000.Text = "";
                this.lbl_R5000EN.Text = "";
            }
        }

        /// <summary>
        /// Refills the search-field list in the given language and selects index 0. Each index must
        /// keep the meaning that Importer_DataBind gives it.
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {

            ddlist1.Items.Clear();

            if (i_CurrentCulture == "zh")
            {
                ddlist1.Items.AddRange(new object[] { "選項", "公司名稱", "負責人", "地址", "統一編號", "產品" });

            }
            else if (i_CurrentCulture == "en")
            {
                ddlist1.Items.AddRange(new object[] { "Criteria", "Company name", "Executive", "Address", "BAN", "Products" });
            }
            else
            {
            }

            // A culture other than "zh" or "en" leaves the list empty. Setting SelectedIndex to 0
            // on an empty ComboBox throws ArgumentOutOfRangeException.
            ddlist1.SelectedIndex = 0;

        }

        /// <summary>
        /// Applies captions, column headers and tooltips from LocalString or LocalString_en. Any
        /// other culture keeps the designer text, including the "Loading....." title.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ImporterMenuItem + "-----" + LocalString.ImporterQSearchItem;

                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;

                this.lbl_CompanyName.Text = LocalString.CompanyName;
                this.lbl_CompanyEnName.Text = LocalString.CompanyName;
                this.lbl_Executive.Text = LocalString.Executive;
                this.lbl_Address.Text = LocalString.Address;
                this.lbl_Code.Text = LocalString.Code;
                this.lbl_TEL.Text = LocalString.TEL;
                this.lbl_FAX.Text = LocalString.FAX;
                this.lbl_EMAIL.Text = LocalString.EMAIL;
                this.lbl_URL.Text = LocalString.URL;
                this.lbl_UCode.Text = LocalString.UCode;
                this.lbl_EYEAR.Text = LocalString.EYEAR;
                this.lbl_PRODUCT.Text = LocalString.Product;

                this.btn_Search.ToolTipText = LocalString.Search;
                this.btn_Print.ToolTipText = LocalString.Print;
                this.btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                this.btn_PrintAll.ToolTipText = LocalString.PrintAll;
                this.btn_Add.ToolTipText = LocalString.AddToBoonMark;
                this.btn_PrintProduct.ToolTipText = LocalString.PrintProduct;
                this.btn_Close.ToolTipText = LocalString.Close;

                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                this.bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                this.bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;
                this.tabPage1.Text = LocalString.Information;

                Column10.HeaderText = LocalString.PHSCODE;
                Column9.HeaderText = LocalString.ImportVolume; 
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ImporterMenuItem + "-----" + LocalString_en.ImporterQSearchItem;

                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;

                this.lbl_CompanyName.Text = LocalString_en.CompanyName;
                this.lbl_CompanyEnName.Text = LocalString_en.CompanyName;
                this.lbl_Executive.Text = LocalString_en.Executive;
                this.lbl_Address.Text = LocalString_en.Address;
                this.lbl_Code.Text = LocalString_en.Code;
                this.lbl_TEL.Text = LocalString_en.TEL;
                this.lbl_FAX.Text = LocalString_en.FAX;
                this.lbl_EMAIL.Text = LocalString_en.EMAIL;
                this.lbl_URL.Text = LocalString_en.URL;
                this.lbl_UCode.Text = LocalString_en.UCode;
                this.lbl_EYEAR.Text = LocalString_en.EYEAR;
                this.lbl_PRODUCT.Text = LocalString_en.Product;

                this.btn_Search.ToolTipText = LocalString_en.Search;
                this.btn_Print.ToolTipText = LocalString_en.Print;
                this.btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                this.btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                this.btn_Add.ToolTipText = LocalString_en.AddToBoonMark;
                this.btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                this.btn_Close.ToolTipText = LocalString_en.Close;

                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                this.bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                this.bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;
                this.tabPage1.Text = LocalString_en.Information;

                Column10.HeaderText = LocalString_en.PHSCODE;
                Column9.HeaderText = LocalString_en.ImportVolume;
            }
            else
            {
            }
        }

        /// <summary>
        /// Rebinds the detail labels to the current bindingSource1 table and picks
        /// language-specific columns for names, addresses, executives and HS descriptions.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            // Existing bindings are cleared first. WinForms throws ArgumentException when a second
            // binding targets the same Text property, and the handlers call this method again on
            // every re-query.
            this.CompanyName_lbl.DataBindings.Clear();
            this.CompanyEnName_lbl.DataBindings.Clear();
            this.Code_lbl.DataBindings.Clear();
            this.TEL_lbl.DataBindings.Clear();
            this.FAX_lbl.DataBindings.Clear();
            this.EMAIL_link.DataBindings.Clear();
            this.URL_link.DataBindings.Clear();
            this.UCode_lbl.DataBindings.Clear();
            this.EYEAR_lbl.DataBindings.Clear();

            this.CompanyName_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "CHCOMPANY", true));
            this.CompanyEnName_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "ENCOMPANY", true));
            this.Code_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "ZIPCODE", true));
            this.TEL_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "TEL1", true));
            this.FAX_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "FAX1", true));
            this.EMAIL_link.DataBindings.Add(new Binding("Text", this.bindingSource1, "EMAIL1", true));
            this.URL_link.DataBindings.Add(new Binding("Text", this.bindingSource1, "WEBSITE", true));
            // UCode_lbl carries the current row's BAN. The product, ranking, print and history
            // actions all read it.
            this.UCode_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "BAN", true));
            this.EYEAR_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "EYEAR", true));
            
            if (i_CurrentCulture == "zh")
            {
                // Changing DataPropertyName switches Column2 and Column4 between Chinese and
                // English source columns without re-running the query.
                this.Column2.DataPropertyName = "CHCOMPANY";
                this.Column4.DataPropertyName = "CHADD";

                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                this.Executive_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "CHEXEC", true));
                this.Address_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "CHADD", true));
                // The chapter list and the product description column follow the same language as
                // the detail labels.
                ddlist_Hscode.DisplayMember = "Desc_Chi";
                Column8.DataPropertyName = "Desc_Chi";

            }
            else if (i_CurrentCulture == "en")
            {
                this.Column2.DataPropertyName = "ENCOMPANY";
                this.Column4.DataPropertyName = "ENADD";

                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                this.Executive_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "ENEXEC", true));
                this.Address_lbl.DataBindings.Add(new Binding("Text", this.bindingSource1, "ENADD", true));
                ddlist_Hscode.DisplayMember = "Desc_Eng";
                Column8.DataPropertyName = "Desc_Eng";
            }
            else
            {
            }
        }

        /// <summary>
        /// Changes the language of the loaded data without querying again. ddlist1 is refilled and
        /// reset to index 0, so the chosen search field is lost, while the current rows stay in
        /// place.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }

        #region URL & EMAIL

        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the bound WEBSITE text to the shell, which opens it with whatever handler
            // Windows has for that string.
            Process.Start(((LinkLabel)sender).Text);
        }

        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The text is trimmed and skipped when empty. Otherwise "mailto:" is prepended, so a
            // value x is opened as "mailto:x" by the default mail handler.
            string sTarget = ((LinkLabel)sender).Text.Trim();
            if (sTarget != "")
            {
                sTarget = "mailto:" + sTarget;
                Process.Start(sTarget);
            }

        }

        #endregion
        /// <summary>
        /// The same sequence as a search runs whenever the chapter selection changes: query again,
        /// reapply captions and bindings to the new table, then reload products for the new current
        /// row.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();
            Importer_DataBind(conn);
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            // ChangeUIBeforeDataBind is not called here, so the selected search field in ddlist1
            // is kept across the query.
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Runs the search with the current keyword, chapter and ddlist1 field, then rebinds and
        /// refreshes products just like the chapter handler.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();
            Importer_DataBind(conn);
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Prints the current company only. ShowMethod is reset before the option dialog opens, and
        /// the Chinese dialog is used only for "zh"; every other culture gets the English one.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION form = new ImporterFormUSEOPTION();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    // Cancelling leaves importercommonlist as it was and opens no report.
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN form = new ImporterFormUSEOPTION_EN();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)this.MdiParent).importercommonlist.Clear();
            ((MainForm)this.MdiParent).importercommonlist.Add(UCode_lbl.Text);

            // ActionString "A" sends the report the single BAN placed in importercommonlist just
            // above.
            ImporterFormREPORTER FrmReporter = new ImporterFormREPORTER();
            FrmReporter.MdiParent = this.MdiParent;
            FrmReporter.ActionString = "A";
            FrmReporter.Show();

        }

        /// <summary>
        /// Prints every company whose check box is ticked, gathering their BANs from the hidden
        /// Column6 into importercommonlist.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION form = new ImporterFormUSEOPTION();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN form = new ImporterFormUSEOPTION_EN();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)this.MdiParent).importercommonlist.Clear();
            foreach (DataGridViewRow r in gv.Rows)
            {
                // Cells[0] is the check box column Column1 and Cells[5] is Column6, bound to BAN.
                // Reordering the grid columns in the designer would change these indexes.
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)r.Cells[0];
                DataGridViewTextBoxCell textCell = (DataGridViewTextBoxCell)r.Cells[5];

                // FormattedValue is read instead of Value so an unset cell counts as false. When
                // nothing is ticked, the report still opens, with an empty list.
                if ((bool)checkCell.FormattedValue)
                {
                    ((MainForm)this.MdiParent).importercommonlist.Add(textCell.Value);
                }
            }
            ImporterFormREPORTER FrmReporter = new ImporterFormREPORTER();
            FrmReporter.MdiParent = this.MdiParent;
            FrmReporter.ActionString = "A";
            FrmReporter.Show();
        }

        /// <summary>
        /// Prints every row that matches the current filters. Instead of a BAN list, it passes the
        /// SQL text, with ActionString "B" telling the report to use ActionSql.
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION form = new ImporterFormUSEOPTION();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN form = new ImporterFormUSEOPTION_EN();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = form.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)this.MdiParent).importercommonlist.Clear();
            ImporterFormREPORTER FrmReporter = new ImporterFormREPORTER();
            string sql;
            // This builds the same query as Importer_DataBind. Any change to the filters there has
            // to be repeated here so the printout matches the grid.
            sql = @"SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[IMP]='1' ";
            string sKeyWord = txt_KeyWord.Text.Trim().Replace("'", "''");
            if ((ddlist_Hscode.Items.Count > 0) && (ddlist_Hscode.SelectedIndex != 0))
            {
                sql = sql + " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }
            //選項
            //公司名稱
            //負責人
            //地址
            //統一編號
            //產品
            if ((ddlist1.SelectedIndex == 0) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( CHCOMPANY LIKE '%" + sKeyWord + @"%' OR ENCOMPANY LIKE '%" + sKeyWord + @"%' OR CHEXEC LIKE '%" + sKeyWord + "%' OR ENEXEC LIKE '%" + sKeyWord + @"%' OR CHADD LIKE '%" + sKeyWord + @"%' OR ENADD LIKE '%" + sKeyWord + @"%' OR BAN LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 1) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( CHCOMPANY LIKE '%" + sKeyWord + @"%' OR ENCOMPANY LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 2) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( CHEXEC LIKE '%" + sKeyWord + @"%' OR ENEXEC LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 3) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( CHADD LIKE '%" + sKeyWord + @"%' OR ENADD LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 4) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( BAN LIKE '%" + sKeyWord + @"%')";
            }
            else if ((ddlist1.SelectedIndex == 5) && (txt_KeyWord.Text.Trim() != ""))
            {
                sql = sql + @" AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + sKeyWord + @"%' OR Desc_Eng  LIKE '%" + sKeyWord + @"%' ))))";
            }
            else
            {
            }
            FrmReporter.MdiParent = this.MdiParent;
            FrmReporter.ActionString = "B";
            FrmReporter.ActionSql = sql;
            FrmReporter.Show();
        }

        /// <summary>
        /// Replaces MainForm.importerlist with the BANs of the ticked rows. The list is cleared
        /// first, so each click overwrites the earlier bookmark set instead of adding to it.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).importerlist.Clear();
            foreach (DataGridViewRow r in gv.Rows)
            {
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)r.Cells[0];
                DataGridViewTextBoxCell textCell = (DataGridViewTextBoxCell)r.Cells[5];

                if ((bool)checkCell.FormattedValue)
                {
                    ((MainForm)this.MdiParent).importerlist.Add(textCell.Value);
                }
            }
            // The message appears even when no row was ticked and the list is left empty.
            MessageBox.Show("Add.....");

        }


        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing a shown form also closes it and removes it from the MDI parent.
            this.Dispose();
        }

   
        #region 只可選取一筆

        /// <summary>
        /// The check box column is read-only, so a click on column 0 flips the check state here in
        /// code. RowIndex -1 is the header, which is skipped.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                if ((bool)chk.FormattedValue)
                {
                    chk.Value = false;
                }
                else
                {
                    chk.Value = true;
                }
            }
            ((MainForm)this.MdiParent).importerhistorylist.Add(UCode_lbl.Text);
            //以下PRODUCT_DATABIND             
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();
            // Products and ranks are reloaded for the row that became current after the click.
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();

        }
        #endregion

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // txt_FOCUS has zero width in the layout, so clicks on the tab page or the two name
            // panels move focus to a control the user cannot see.
            txt_FOCUS.Focus();
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // Restores the normal window size after Load maximized the form.
            WindowState = FormWindowState.Normal;
        }

        private void gv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes products and ranks for whichever row is current after the header click.
        /// </summary>
        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// The navigator rewrites this position text whenever the current row changes, and typing
        /// in the box also changes it. Each change opens a new connection and reloads products for
        /// the new row.
        /// </summary>
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Sets CurrentObject and CurrentID on MainForm to the current company's BAN before
        /// ProductForm is created and shown.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).CurrentObject = "importer";
            ((MainForm)this.MdiParent).CurrentID = UCode_lbl.Text;
            ProductForm FrmReporter = new ProductForm();
            FrmReporter.MdiParent = this.MdiParent;
            FrmReporter.Show();
        }

    }
}

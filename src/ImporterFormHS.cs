/*
 * Runs a search window that lists importer companies, filtered by HS code chapter, by a specific
 * HS code and by a keyword. It shows the current company's details, import products, rank stars
 * and top-5000 tag, and hands selections to report, bookmark and product forms. Every handler
 * opens its own OleDb connection and calls the data-bind methods in a fixed order: importers are
 * queried into bindingSource1, then the labels are rebound to it, then the product lookups read
 * the bound BAN from UCode_lbl. State is shared through bound controls: txt_BAN holds the selected
 * HS code, UCode_lbl the current BAN, and textBox1 the last importer SQL, which print-all reuses.
 * The form expects a MainForm as its MdiParent, which supplies the culture and the shared lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
namespace TalraVik
{
    public partial class ImporterFormHS : Form
    {
        public ImporterFormHS()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static String EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// The order matters: chapters must be loaded before the code list reads their
        /// SelectedIndex, ddlist1 must be filled before Importer_DataBind reads its index, and the
        /// labels must be bound before Product_DataBind reads UCode_lbl.
        /// </summary>
        private void ImporterFormHS_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            HSCODE_DataBind(conn);
            HSCODEDETALL_DataBind(conn);
            // The cast requires this form to be opened as an MDI child of MainForm; any other
            // parent makes it throw.
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUIBeforeDataBind(i_CurrentCulture);
            Importer_DataBind(conn);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
            this.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// Fills the chapter combo with two-character HS codes and puts a synthetic "ALL" row at
        /// index 0, so SelectedIndex 0 means no chapter filter everywhere else in the form.
        /// </summary>
        private void HSCODE_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            ddlist_Hscode.Items.Clear();

            String selectStr;
            // Trimming before LEN keeps padded codes such as "84  " counted as two characters.
            selectStr = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";
            OleDbDataAdapter adapter = new OleDbDataAdapter(selectStr, conn);
            DataSet hscodeds = new DataSet();
            adapter.Fill(hscodeds, "HSCODE");
            DataTable dt = hscodeds.Tables["HSCODE"];
            // The row is built from the filled table's schema, so CDHSCODE must have Desc_Chi,
            // Desc_Eng and HscodeID columns or these assignments throw.
            DataRow dr = dt.NewRow();
            dr["Desc_Chi"] = "全部章節";
            dr["Desc_Eng"] = "ALL Chapters";
            dr["HscodeID"] = "ALL";
            dt.Rows.InsertAt(dr, 0);

            ddlist_Hscode.DataSource = dt;
            ddlist_Hscode.ValueMember = "HscodeID";
            ddlist_Hscode.DisplayMember = "Desc_Chi";

            hscodeds.Dispose();
        }
        /// <summary>
        /// Loads the detailed HS codes (longer than two characters) that appear in IMPORT.CCC into
        /// gv1 through bindingSource2, optionally limited to the selected chapter.
        /// </summary>
        private void HSCODEDETALL_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            String selectStr;
            selectStr = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))>2 ";
            selectStr += " AND ( HscodeID IN ( SELECT CCC FROM IMPORT ) )";
            // With chapter "84" selected, this adds HSCODEID LIKE '84%', so only codes under that
            // chapter remain; at index 0 ("ALL") no prefix filter is added.
            if (ddlist_Hscode.SelectedIndex != 0)
            {
                selectStr += " AND HSCODEID LIKE '" + EscapeSql(ddlist_Hscode.SelectedValue) + "%'";
            }
            OleDbDataAdapter adapter = new OleDbDataAdapter(selectStr, conn);
            DataSet hscodeds = new DataSet();
            adapter.Fill(hscodeds, "HSCODE");

            bindingSource2.DataSource = hscodeds.Tables["HSCODE"];
            hscodeds.Dispose();

            // A control property can hold only one binding, and adding a second one throws, so the
            // old binding is cleared before txt_BAN is bound to the HscodeID of gv1's current row.
            txt_BAN.DataBindings.Clear();
            txt_BAN.DataBindings.Add(new Binding("Text", bindingSource2, "HscodeID", true));
        }
        /// <summary>
        /// Builds the importer query from the chapter combo and the keyword criteria, stores the
        /// SQL text in textBox1, and fills bindingSource1 so gv and the detail labels follow its
        /// current row.
        /// </summary>
        private void Importer_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
            String selectStr = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[IMP]='1' ";
            // Before the chapter list has any items, SelectedIndex is -1, so this guard keeps the
            // chapter filter off until the list is populated.
            if (ddlist_Hscode.Items.Count != 0)
            {
                if (ddlist_Hscode.SelectedIndex != 0)
                {
                    selectStr = selectStr + " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + EscapeSql(ddlist_Hscode.SelectedValue) + "%' ) )";

                }
            }

            // The escaped keyword goes into the SQL, while the raw trimmed text decides whether
            // any keyword filter is applied; an empty or all-space keyword adds none.
            String keyWord = EscapeSql(txt_KeyWord.Text.Trim());
            // ddlist1 indices follow the item order set in ChangeUIBeforeDataBind: 0 any field, 1
            // company names, 2 executive, 3 address, 4 BAN, 5 product description. For example,
            // index 1 with "Tai" adds ( CHCOMPANY LIKE '%Tai%' OR ENCOMPANY LIKE '%Tai%').
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" +
                    keyWord + "%' OR CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" +
                   keyWord + "%' OR CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" +
                    keyWord + "%' OR BAN LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( BAN LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 5 && txt_KeyWord.Text.Trim() != "")
            {
                // Product search goes through two lookups: from CDHSCODE descriptions matching the
                // keyword to their HscodeIDs, then from IMPORT rows with those CCC values to their
                // BANs.
                selectStr += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord + "%' OR Desc_Eng  LIKE '%" +
                    keyWord + "%' ))))";
            }
            else
            {
            }

            // textBox1 keeps the exact query so btn_PrintAll_Click can pass it to the report form
            // as ActionSql.
            textBox1.Text = selectStr;

            OleDbDataAdapter adapter = new OleDbDataAdapter(selectStr, conn);
            DataSet importerds = new DataSet();
            adapter.Fill(importerds, "Importer");

            bindingSource1.DataSource = importerds.Tables["Importer"];
            importerds.Dispose();
        }
        /// <summary>
        /// Builds the same query as Importer_DataBind, but also narrows it to the HS code currently
        /// selected in gv1 (through txt_BAN). It has no product branch, so with ddlist1 at index 5
        /// no keyword filter is added.
        /// </summary>
        private void Importer_DataBind1(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();

            String selectStr = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[IMP]='1' ";
            if (ddlist_Hscode.Items.Count != 0)
            {
                if (ddlist_Hscode.SelectedIndex != 0)
                {
                    selectStr = selectStr + " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + EscapeSql(ddlist_Hscode.SelectedValue) + "%' ) )";

                }
            }
            // This filter applies only when gv1 has rows. With txt_BAN set to "840110", only
            // importers with an IMPORT CCC starting with "840110" remain.
            if (gv1.RowCount != 0)
            {
                selectStr += " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + EscapeSql(txt_BAN.Text) + "%' ))";
            }

            String keyWord = EscapeSql(txt_KeyWord.Text.Trim());
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" +
                    keyWord + "%' OR CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" +
                   keyWord + "%' OR CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" +
                    keyWord + "%' OR BAN LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" +
                    keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                selectStr += " AND ( BAN LIKE '%" + keyWord + "%')";
            }
            else
            {
            }

            textBox1.Text = selectStr;

            OleDbDataAdapter adapter = new OleDbDataAdapter(selectStr, conn);
            DataSet importerds = new DataSet();
            adapter.Fill(importerds, "Importer");

            bindingSource1.DataSource = importerds.Tables["Importer"];
            importerds.Dispose();
        }
        /// <summary>
        /// Returns the RANKING value for the BAN shown in UCode_lbl, or an empty string when no row
        /// matches; only the first row read is used.
        /// </summary>
        private string RANKING_DataBind(OleDbConnection conn)
        {
            String str = "";
            if (conn.State == ConnectionState.Closed) conn.Open();
            String selectStr;
            selectStr = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand cmd = new OleDbCommand(selectStr, conn);
            // OleDb binds "?" placeholders by position, not by name, so the parameter's name here
            // has no effect.
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                str = dr["ranking"].ToString();
            }
            dr.Close();
            return str;
        }
        /// <summary>
        /// Returns TOP5000.TOPNUM for the row whose TOPCCC equals the current UCode_lbl text, or an
        /// empty string when none is found.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            String str = "";
            if (conn.State == ConnectionState.Closed) conn.Open();
            String selectStr;
            selectStr = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand cmd = new OleDbCommand(selectStr, conn);
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                str = dr["TOPNUM"].ToString();
            }
            dr.Close();
            return str;
        }
        /// <summary>
        /// Refreshes everything tied to the current importer: the product grid source, the
        /// rank-star image and the top-5000 tags. All three key on the BAN currently bound into
        /// UCode_lbl.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();

            // The WHERE on BAN drops rows where the outer join found no IMPORT match, so the
            // result holds only HS codes this importer actually imported.
            String selectStr = "SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE," 
                                + " IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1 "
                                + " FROM CDHSCODE LEFT OUTER JOIN IMPORT ON CDHSCODE.HscodeID = IMPORT.CCC WHERE BAN = ? ";
            
            OleDbCommand cmd = new OleDbCommand(selectStr, conn);
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            ProductDataSource.DataSource = dr;
            dr.Close();
            //
            String str = RANKING_DataBind(conn);
            String str_5000 = TOP5000_DataBind(conn);
            // A non-empty ranking is expected to be an integer; int.Parse throws on any other
            // text.
            if (str.Trim() != "")
            {
                int int_rank = int.Parse(str.Trim());
                // The branches are checked in order, so the shared bounds go to the earlier band.
                // For example, 100 gives star3 and 500 gives star2; 1–10 gives star4, 501–2251
                // gives star1, and 0, negative or above 2251 gives the empty image.
                if (int_rank >= 1 && int_rank <= 10)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else if (int_rank >= 11 && int_rank <= 100)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star3;
                }
                else if (int_rank >= 100 && int_rank <= 500)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star2;
                }
                else if (int_rank >= 500 && int_rank <= 2251)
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
            //
            if (str_5000.Trim() != "")
            {
                // A TOPNUM of 37 shows "(R37)" next to both the Chinese and the English company
                // names.
                lbl_R5000.Text = "(R" + str_5000.Trim() + ")";
                lbl_R5000EN.Text = "(R" + str_5000.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }
        }
        /// <summary>
        /// Refills the criteria combo in the given language and resets it to "any field". The item
        /// order must match the index branches in the importer queries.
        /// </summary>
        private void ChangeUIBeforeDataBind(String i_CurrentCulture)
        {
            ddlist1.Items.Clear();
            if (i_CurrentCulture == "zh")
            {
                ddlist1.Items.AddRange(new object[] {
							"選項",
							"公司名稱",
							"負責人",
							"地址",
							"統一編號",
                            "產品"});
            }
            else if (i_CurrentCulture == "en")
            {
                ddlist1.Items.AddRange(new object[] {
							"Criteria",
							"Company name",
							"Executive",
							"Address",
							"BAN",
                            "Products"});
            }
            else
            {
            }
            // For a culture other than "zh" or "en" the list stays empty, and setting
            // SelectedIndex to 0 on an empty ComboBox throws, so callers must pass one of those
            // two codes.
            ddlist1.SelectedIndex = 0;
        }
        /// <summary>
        /// Sets the window title, grid headers, field captions and tooltips from LocalString or
        /// LocalString_en. Any other culture leaves the designer texts in place.
        /// </summary>
        private void ChangeUI(String i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ImporterMenuItem + "-----" + LocalString.ImporterHSearchItem;
                Column7.HeaderText = LocalString.HscodeDescription;
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;
                //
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
                //
                btn_Search.ToolTipText = LocalString.Search;
                btn_Print.ToolTipText = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString.PrintAll;
                btn_Add.ToolTipText = LocalString.AddToBoonMark;
                btn_PrintProduct.ToolTipText = LocalString.PrintProduct;
                btn_Close.ToolTipText = LocalString.Close;

                bindingNavigatorMoveFirstItem1.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem1.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem1.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem1.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem1.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem1.ToolTipText = LocalString.LastItem;

                bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;
                //
                tabPage1.Text = LocalString.Information;
                Column10.HeaderText = LocalString.PHSCODE;	
                Column9.HeaderText = LocalString.ImportVolume;
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ImporterMenuItem + "-----" + LocalString_en.ImporterHSearchItem;
                Column7.HeaderText = LocalString_en.HscodeDescription;
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;
                //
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
                //
                btn_Search.ToolTipText = LocalString_en.Search;
                btn_Print.ToolTipText = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_Add.ToolTipText = LocalString_en.AddToBoonMark;
                btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                btn_Close.ToolTipText = LocalString_en.Close;

                bindingNavigatorMoveFirstItem1.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem1.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem1.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem1.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem1.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem1.ToolTipText = LocalString_en.LastItem;

                bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;
                //
                tabPage1.Text = LocalString_en.Information;
                Column10.HeaderText = LocalString_en.PHSCODE;	
                Column9.HeaderText = LocalString_en.ImportVolume;
            }
            else
            {
            }
        }
        /// <summary>
        /// Rebinds the detail labels to the current row of bindingSource1 and switches the
        /// language-dependent grid columns, executive and address labels, and chapter combo text
        /// between Chinese and English fields.
        /// </summary>
        private void ChangeBindData(String i_CurrentCulture)
        {
            // Each label's old binding is cleared first because a Text property accepts only one
            // binding. UCode_lbl must be rebound before Product_DataBind runs, since it supplies
            // the BAN.
            CompanyName_lbl.DataBindings.Clear();
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();
            //
            CompanyName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHCOMPANY", true));
            CompanyEnName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENCOMPANY", true));
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIPCODE", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL1", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX1", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL1", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));
            UCode_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "BAN", true));
            EYEAR_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "EYEAR", true));
            //
            if (i_CurrentCulture == "zh")
            {
                Column7.DataPropertyName = "Desc_Chi";
                Column2.DataPropertyName = "CHCOMPANY";
                Column4.DataPropertyName = "CHADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHEXEC", true));
                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHADD", true));
                ddlist_Hscode.DisplayMember = "Desc_Chi";
            }
            else if (i_CurrentCulture == "en")
            {
                Column7.DataPropertyName = "Desc_Eng";
                Column2.DataPropertyName = "ENCOMPANY";
                Column4.DataPropertyName = "ENADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENEXEC", true));
                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENADD", true));
                ddlist_Hscode.DisplayMember = "Desc_Eng";
            }
            else
            {
            }
        }
        /// <summary>
        /// Switches the displayed language without querying again. Because ddlist1 is reset to
        /// index 0, a later search uses the "any field" keyword criterion.
        /// </summary>
        public void ReLoadData(String i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the link text to Process.Start, which opens it through the shell; blank text
            // does nothing.
            String urlStr = ((LinkLabel)sender).Text;
            if (urlStr.Trim() != "")
            {
                Process.Start(urlStr);
            }
        }
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String mailStr = EMAIL_link.Text.Trim();
            if (mailStr != "")
            {
                mailStr = "mailto:" + mailStr;
                Process.Start(mailStr);
            }
        }
        /// <summary>
        /// Changing the chapter reloads the detailed code list and the importer list, then rebinds
        /// the labels so the product data follows the new first importer.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            HSCODEDETALL_DataBind(conn);
            Importer_DataBind(conn);
            //
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            //
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Requeries with Importer_DataBind, so the chapter and keyword filters apply but the code
        /// selected in gv1 does not.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Importer_DataBind(conn);
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Clears ShowMethod, then asks for a display option in the current language; cancelling
        /// returns and leaves ShowMethod empty. On OK, it sends only the current importer's BAN to
        /// the report form in mode "A".
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION option = new ImporterFormUSEOPTION();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN option = new ImporterFormUSEOPTION_EN();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            //
            ((MainForm)MdiParent).importercommonlist.Clear();
            ((MainForm)MdiParent).importercommonlist.Add(UCode_lbl.Text);
            ImporterFormREPORTER imp = new ImporterFormREPORTER();
            imp.MdiParent = MdiParent;
            imp.ActionString = "A";
            imp.Show();
        }
        /// <summary>
        /// Sends the BANs of checked gv rows to the report form in mode "A". Cells[5] is the hidden
        /// BAN column, and Cells[0] is the check column toggled in gv_CellClick.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION option = new ImporterFormUSEOPTION();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN option = new ImporterFormUSEOPTION_EN();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            //
            ((MainForm)MdiParent).importercommonlist.Clear();
            foreach (DataGridViewRow dr in gv.Rows)
            {
                DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)dr.Cells[0];
                DataGridViewTextBoxCell t = (DataGridViewTextBoxCell)dr.Cells[5];
                // FormattedValue gives false for a check cell that was never set, so unchecked
                // rows are skipped without a null check.
                if ((bool)ch.FormattedValue)
                {
                    ((MainForm)MdiParent).importercommonlist.Add(t.Value);
                }
            }
            ImporterFormREPORTER imp = new ImporterFormREPORTER();
            imp.MdiParent = MdiParent;
            imp.ActionString = "A";
            imp.Show();
        }
        /// <summary>
        /// Instead of a list of BANs, this hands the report form the last importer SQL kept in
        /// textBox1 and selects mode "B", so the report covers every row that query returns.
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION option = new ImporterFormUSEOPTION();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN option = new ImporterFormUSEOPTION_EN();
                if (option.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = option.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            //
            ((MainForm)MdiParent).importercommonlist.Clear();
            ImporterFormREPORTER imp = new ImporterFormREPORTER();
            String actionSql = this.textBox1.Text;
            imp.MdiParent = MdiParent;
            imp.ActionString = "B";
            imp.ActionSql = actionSql;
            imp.Show();
        }
        /// <summary>
        /// Rebuilds MainForm.importerlist from scratch with the BANs of the checked gv rows;
        /// earlier entries are discarded on each click.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).importerlist.Clear();
            foreach (DataGridViewRow dr in gv.Rows)
            {
                DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)dr.Cells[0];
                DataGridViewTextBoxCell t = (DataGridViewTextBoxCell)dr.Cells[5];
                if ((bool)ch.FormattedValue)
                {
                    ((MainForm)MdiParent).importerlist.Add(t.Value);
                }
            }
            //
            MessageBox.Show("Add.....");
        }
        /// <summary>
        /// Disposing the form closes the MDI child and releases the designer components.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {//close button
            this.Dispose();
        }
        /// <summary>
        /// Because the check column is ReadOnly, a click on column 0 flips the value in code. Every
        /// click, in any column, also appends the current BAN to MainForm's history list and
        /// reloads that importer's product data.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                if ((bool)ch.FormattedValue)
                {
                    ch.Value = false;
                }
                else
                {
                    ch.Value = true;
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
        /// Clicking a detailed HS code filters the importers to that code through txt_BAN, then
        /// rebinds the labels and reloads product data for the first matching importer.
        /// </summary>
        private void gv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Importer_DataBind1(conn);
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Moves focus to txt_FOCUS, a text box with zero width in the designer; the two name
        /// panels use this same handler.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            this.txt_FOCUS.Focus();
        }
        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        /// <summary>
        /// The position box text changes whenever bindingSource1 moves to another row, so the
        /// product grid, stars and tags follow the newly current importer.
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
        /// Moving through gv1 with its navigator changes txt_BAN's bound code, so the importer list
        /// is filtered again for that code before the labels and products are refreshed.
        /// </summary>
        private void bindingNavigatorPositionItem1_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Importer_DataBind1(conn);
            String i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Passes "importer" and the current BAN through MainForm's CurrentObject and CurrentID,
        /// then opens ProductForm as another MDI child.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).CurrentObject = "importer";
            ((MainForm)MdiParent).CurrentID = UCode_lbl.Text;
            ProductForm RepForm = new ProductForm();
            RepForm.MdiParent = MdiParent;
            RepForm.Show();
        }

    }
}

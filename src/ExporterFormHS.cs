/*
 * Implements the exporter-by-HS-code search window as an MDI child of MainForm, reading from an
 * OLE DB database through short-lived connections. An HS chapter chosen in ddlist_Hscode narrows
 * both the code grid (gv1, via bindingSource2) and the exporter grid (gv, via bindingSource1).
 * Labels on the detail tab are data-bound to bindingSource1's current row. UCode_lbl carries the
 * current exporter's BAN into the product, ranking and top-5000 lookups, so every reload binds the
 * exporters before Product_DataBind runs. The print, bookmark and product buttons pass that BAN,
 * the checked rows or the last search SQL to MainForm lists and open report or product forms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Microsoft.VisualBasic.PowerPacks.Printing;


namespace TalraVik
{
    public partial class ExporterFormHS : Form
    {
        public ExporterFormHS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the full first load on one connection. The order matters: the chapter list must
        /// exist before the code and exporter queries read its SelectedIndex, and ddlist1 must be
        /// filled before Exporter_DataBind reads its index. Binding UCode_lbl in ChangeBindData
        /// must also come before Product_DataBind, which queries by that label.
        /// </summary>
        private void ExporterFormHS_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            
            HSCODE_DataBind(conn);
            HSCODEDETALL_DataBind(conn);

            // The form must be opened with a MainForm as MdiParent; any other parent makes this
            // cast or the property read throw.
            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            ChangeUIBeforeDataBind(lstrCurrentCulture);
            
            Exporter_DataBind(conn);
            ChangeUI( lstrCurrentCulture);
            ChangeBindData( lstrCurrentCulture);
            
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();

            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Fills the chapter combo with the codes whose trimmed HscodeID is exactly two characters,
        /// sorted by code.
        /// </summary>
        private void HSCODE_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            ddlist_Hscode.Items.Clear();

            string lstrSqlStatement = " Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";

            //   Building   the   connection   for   the   DataAdapter   
            OleDbDataAdapter da = new OleDbDataAdapter(lstrSqlStatement, conn);

            //   Create   the   DataSet.   
            DataSet dataSet = new DataSet();

            da.Fill(dataSet, "HSCODE");
            DataTable tb = dataSet.Tables["HSCODE"];
            //新資料列
            DataRow allRow = tb.NewRow();
            allRow["Desc_Chi"] = "全部章節";
            allRow["Desc_Eng"] = "ALL Chapters";
            allRow["HscodeID"] = "ALL";
            tb.Rows.InsertAt(allRow, 0);
            // ValueMember HscodeID makes SelectedValue a chapter code such as "84", which the
            // other queries use as a LIKE prefix.
            ddlist_Hscode.DataSource = tb;
            ddlist_Hscode.ValueMember = "HscodeID";
            ddlist_Hscode.DisplayMember = "Desc_Chi";
            dataSet.Dispose();
        }

        /// <summary>
        /// Loads the detailed codes (trimmed length above two) that appear at least once in
        /// EXPORT.CCC into the code grid's binding source.
        /// </summary>
        private void HSCODEDETALL_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            //   define   SQL   statement.   
            string lstrSqlStatement = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))>2 ";
            lstrSqlStatement += " AND ( HscodeID IN ( SELECT CCC FROM EXPORT ) )";
            // With a chapter such as "84" selected this appends HSCODEID LIKE '84%', so only codes
            // under that chapter remain; index 0 (ALL) adds nothing.
            if (ddlist_Hscode.SelectedIndex != 0)
            {
                lstrSqlStatement = lstrSqlStatement + " AND HSCODEID LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%'";
            }
            //   Building   the   connection   for   the   DataAdapter   
            OleDbDataAdapter da = new OleDbDataAdapter(lstrSqlStatement, conn);

            //   Create   the   DataSet.   
            DataSet dataSet = new DataSet();

            da.Fill(dataSet, "HSCODE");

            bindingSource2.DataSource = dataSet.Tables["HSCODE"];

            dataSet.Dispose();

            // The binding is cleared before it is re-added, because WinForms rejects a second
            // binding on the same Text property.
            txt_BAN.DataBindings.Clear();

            // txt_BAN follows the current row of bindingSource2, so it always holds the HS code
            // that gv1 is positioned on; Exporter_DataBind1 reads it.
            txt_BAN.DataBindings.Add("Text", bindingSource2, "HscodeID", true);


        }

        /// <summary>
        /// Builds and runs the exporter query from the chapter combo, the criterion combo ddlist1
        /// and the keyword box, then puts the result table behind bindingSource1.
        /// </summary>
        private void Exporter_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            // Single quotes are doubled so that a keyword containing an apostrophe stays inside
            // its SQL string literal.
            string lstrKeyWord = txt_KeyWord.Text.Trim().Replace("'", "''");

            string lstrSqlStatement = "SELECT [CDBASIC].* ";
            lstrSqlStatement += "FROM [CDBASIC] ";
            // Only CDBASIC rows with EXP equal to '1' are ever listed.
            lstrSqlStatement += "WHERE [CDBASIC].[EXP]='1' ";

            // The Items.Count check covers the state before the chapter list is filled; with a
            // chapter chosen, only BANs that have an Export row whose CCC starts with that chapter
            // are kept.
            if (ddlist_Hscode.Items.Count != 0 && ddlist_Hscode.SelectedIndex != 0)
            {
                lstrSqlStatement = lstrSqlStatement + " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }

            // ddlist1 index picks the fields to search: 0 searches all name, executive, address
            // and BAN columns, 1 company names, 2 executives, 3 addresses, 4 BAN, 5 product
            // descriptions. A blank keyword adds no keyword clause at all.
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHCOMPANY LIKE '%" + lstrKeyWord + "%' OR ENCOMPANY LIKE '%" + lstrKeyWord + "%' OR CHEXEC LIKE '%" + lstrKeyWord + "%' OR ENEXEC LIKE '%" + lstrKeyWord + "%' OR CHADD LIKE '%" + lstrKeyWord + "%' OR ENADD LIKE '%" + lstrKeyWord + "%' OR BAN LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHCOMPANY LIKE '%" + lstrKeyWord + "%' OR ENCOMPANY LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHEXEC LIKE '%" + lstrKeyWord + "%' OR ENEXEC LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHADD LIKE '%" + lstrKeyWord + "%' OR ENADD LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( BAN LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 5 && txt_KeyWord.Text.Trim() != "")
            {
                // For criterion 5 the keyword is matched against Chinese or English HS
                // descriptions, and exporters are kept when any of their Export codes is one of
                // those matching codes.
                lstrSqlStatement += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + lstrKeyWord + "%' OR Desc_Eng  LIKE '%" + lstrKeyWord + "%' ))))";
            }
            // The final SQL is kept in textBox1; btn_PrintAll_Click later sends this text to the
            // report form, so it must reflect the last query that was run.
            textBox1.Text = lstrSqlStatement;
            //   Building   the   connection   for   the   DataAdapter   
            OleDbDataAdapter da = new OleDbDataAdapter(lstrSqlStatement, conn);

            //   Create   the   DataSet.   
            DataSet dataSet = new DataSet();

            da.Fill(dataSet, "Exporter");

            bindingSource1.DataSource = dataSet.Tables["Exporter"];
            dataSet.Dispose();
        }

        /// <summary>
        /// Does the same as Exporter_DataBind but also restricts exporters to the HS code currently
        /// selected in gv1. It is used when the code grid's position changes.
        /// </summary>
        private void Exporter_DataBind1(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            string lstrKeyWord = txt_KeyWord.Text.Trim().Replace("'", "''");

            string lstrSqlStatement = "SELECT [CDBASIC].* ";
            lstrSqlStatement += "FROM [CDBASIC] ";
            lstrSqlStatement += "WHERE [CDBASIC].[EXP]='1' ";

            if (ddlist_Hscode.Items.Count != 0 && ddlist_Hscode.SelectedIndex != 0)
            {
                lstrSqlStatement = lstrSqlStatement + " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }

            // When gv1 has rows, txt_BAN holds the current HS code. For example, code "847130"
            // adds CCC LIKE '847130%'. An empty txt_BAN would give LIKE '%', which matches every
            // code.
            if (gv1.RowCount != 0)
            {
                lstrSqlStatement = lstrSqlStatement + " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + txt_BAN.Text.Replace("'", "''") + "%' ))";
            }

            // This chain stops at criterion 4, so with criterion 5 (products) selected no keyword
            // clause is added here.
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHCOMPANY LIKE '%" + lstrKeyWord + "%' OR ENCOMPANY LIKE '%" + lstrKeyWord + "%' OR CHEXEC LIKE '%" + lstrKeyWord + "%' OR ENEXEC LIKE '%" + lstrKeyWord + "%' OR CHADD LIKE '%" + lstrKeyWord + "%' OR ENADD LIKE '%" + lstrKeyWord + "%' OR BAN LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHCOMPANY LIKE '%" + lstrKeyWord + "%' OR ENCOMPANY LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHEXEC LIKE '%" + lstrKeyWord + "%' OR ENEXEC LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( CHADD LIKE '%" + lstrKeyWord + "%' OR ENADD LIKE '%" + lstrKeyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                lstrSqlStatement += " AND ( BAN LIKE '%" + lstrKeyWord + "%')";
            }
            // The SQL is overwritten in textBox1 here too, so Print All uses whichever of the two
            // exporter queries ran last.
            textBox1.Text = lstrSqlStatement;
            //   Building   the   connection   for   the   DataAdapter   
            OleDbDataAdapter da = new OleDbDataAdapter(lstrSqlStatement, conn);

            //   Create   the   DataSet.   
            DataSet dataSet = new DataSet();

            da.Fill(dataSet, "Exporter");

            bindingSource1.DataSource = dataSet.Tables["Exporter"];
            dataSet.Dispose();
        }

        /// <summary>
        /// Looks up the RANKING value for the BAN shown in UCode_lbl; returns an empty string when
        /// no row matches.
        /// </summary>
        private String RANKING_DataBind(OleDbConnection conn)
        {
            String i_Ranking = "";
            
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
 
            string lstrSqlStatement = "SELECT ranking ";    
            lstrSqlStatement += "  FROM RANKING ";
            lstrSqlStatement += " WHERE ban = ? ";
            OleDbCommand cmd = new OleDbCommand(lstrSqlStatement, conn);
            // OLE DB uses positional parameters, so the "?" name is only a placeholder and the
            // value fills the single ? in the SQL.
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader drow = cmd.ExecuteReader();
            if (drow.Read())
            {
                i_Ranking= drow["ranking"].ToString();
            }

            drow.Close();
            
            return i_Ranking ;
        }
        
        /// <summary>
        /// Looks up TOPNUM in TOP5000 where TOPCCC equals the current BAN from UCode_lbl; returns
        /// an empty string when no row matches.
        /// </summary>
        private String TOP5000_DataBind(OleDbConnection conn)
        {
            String i_TOPNUM = "";

            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            string lstrSqlStatement = "SELECT TOPNUM  ";
            lstrSqlStatement += "  FROM TOP5000 ";
            lstrSqlStatement += " WHERE TOPCCC = ? ";
            OleDbCommand cmd = new OleDbCommand(lstrSqlStatement, conn);
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader drow = cmd.ExecuteReader();
            if (drow.Read())
            {
                i_TOPNUM = drow["TOPNUM"].ToString();
            }

            drow.Close();

            return i_TOPNUM;
        }

        /// <summary>
        /// Refreshes the detail extras for the current exporter: the EXPORT rows joined to their HS
        /// descriptions, a star image from the ranking and the "(R n)" suffix from the top-5000
        /// table. All three lookups are keyed on UCode_lbl, so it is only meaningful after
        /// ChangeBindData has bound that label.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }


            // The LEFT OUTER JOIN starts from CDHSCODE, but the WHERE on BAN keeps only codes that
            // have an EXPORT row for this exporter.
            string lstrSqlStatement = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1  FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC WHERE BAN = ? ";
            

            OleDbCommand cmd = new OleDbCommand(lstrSqlStatement, conn);
            cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader drow = cmd.ExecuteReader();
            ProductDataSource.DataSource = drow;
            drow.Close();

            String iRanking = RANKING_DataBind(conn);
            String iTOP5000 = TOP5000_DataBind(conn);

            // A blank ranking means no RANKING row and shows the empty image; int.Parse throws if
            // the stored ranking is not an integer.
            if (iRanking.Trim() != "")
            {
                int iiRanking = int.Parse(iRanking.Trim());
                // The branches are tested in order, so the shared bounds go to the earlier branch.
                // For example, 100 gives star3 rather than star2, 500 gives star2, 2251 gives
                // star1, and 0 or 2252 gives the empty image.
                if (iiRanking >= 1 && iiRanking <= 10)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else if (iiRanking >= 11 && iiRanking <= 100)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star3;
                }
                else if (iiRanking >= 100 && iiRanking <= 500)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star2;
                }
                else if (iiRanking >= 500 && iiRanking <= 2251)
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

            // The same "(R n)" text goes to both the Chinese and English name rows. For example,
            // TOPNUM 123 shows "(R123)".
            if (iTOP5000.Trim() != "")
            {
                lbl_R5000.Text = "(R" + iTOP5000.Trim() + ")";
                lbl_R5000EN.Text = "(R" + iTOP5000.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }

        }


        /// <summary>
        /// Refills the search-criterion combo in the display language and resets it to index 0. Its
        /// item order must match the index tests in the two exporter queries.
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
            ddlist1.Items.Clear();
            // A culture other than "zh" or "en" leaves the combo empty, and setting SelectedIndex
            // 0 on an empty ComboBox throws.
            if (i_CurrentCulture == "zh")
            {
                ddlist1.Items.AddRange(new object[] { "選項", "公司名稱", "負責人", "地址", "統一編號", "產品"});
            }
            else if (i_CurrentCulture == "en")
            {
                ddlist1.Items.AddRange(new object[] { "Criteria", "Company name", "Executive", "Address", "BAN", "Products" });
            }

            // Resetting to index 0 means the next search covers all fields until the user picks
            // another criterion.
            ddlist1.SelectedIndex = 0;

        }

        /// <summary>
        /// Sets the window title, grid headers, labels and tooltips from LocalString for "zh" or
        /// LocalString_en for "en". Any other culture leaves the designer texts unchanged.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterHSearchItem;
               
                Column7.HeaderText = LocalString.HscodeDescription;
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

                tabPage1.Text = LocalString.Information;
                Column10.HeaderText = LocalString.PHSCODE;
                Column9.HeaderText = LocalString.ExportVolume;
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterHSearchItem;

                Column7.HeaderText = LocalString_en.HscodeDescription;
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

                tabPage1.Text = LocalString_en.Information;
                Column10.HeaderText = LocalString_en.PHSCODE;
                Column9.HeaderText = LocalString_en.ExportVolume;
            }
        }

        /// <summary>
        /// Binds the detail labels to the current row of bindingSource1 and switches the grid
        /// columns, executive and address labels and chapter combo display between Chinese and
        /// English fields.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            // Each binding is cleared first because this method runs on every reload, and adding a
            // second Text binding to the same control would throw.
            CompanyName_lbl.DataBindings.Clear();
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();

            CompanyName_lbl.DataBindings.Add("Text", bindingSource1, "CHCOMPANY", true);
            CompanyEnName_lbl.DataBindings.Add("Text", bindingSource1, "ENCOMPANY", true);
            Code_lbl.DataBindings.Add("Text", bindingSource1, "ZIPCODE", true);
            TEL_lbl.DataBindings.Add("Text", bindingSource1, "TEL1", true);
            FAX_lbl.DataBindings.Add("Text", bindingSource1, "FAX1", true);
            EMAIL_link.DataBindings.Add("Text", bindingSource1, "EMAIL1", true);
            URL_link.DataBindings.Add("Text", bindingSource1, "WEBSITE", true);
            // UCode_lbl bound to BAN is the key that Product_DataBind, the print buttons, the
            // history list and the product form all read.
            UCode_lbl.DataBindings.Add("Text", bindingSource1, "BAN", true);
            EYEAR_lbl.DataBindings.Add("Text", bindingSource1, "EYEAR", true);

            if (i_CurrentCulture == "zh")
            {
                Column7.DataPropertyName = "Desc_Chi";
                Column2.DataPropertyName = "CHCOMPANY";
                Column4.DataPropertyName = "CHADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add("Text", bindingSource1, "CHEXEC", true);
                Address_lbl.DataBindings.Add("Text", bindingSource1, "CHADD", true);
                ddlist_Hscode.DisplayMember = "Desc_Chi";
            }
            else if (i_CurrentCulture == "en")
            {
                Column7.DataPropertyName = "Desc_Eng";
                Column2.DataPropertyName = "ENCOMPANY";
                Column4.DataPropertyName = "ENADD";
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add("Text", bindingSource1, "ENEXEC", true);
                Address_lbl.DataBindings.Add("Text", bindingSource1, "ENADD", true);
                ddlist_Hscode.DisplayMember = "Desc_Eng";
            }
        }

        /// <summary>
        /// Public entry that re-applies language texts and bindings without querying the database
        /// again. It also resets the criterion combo to index 0.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
            
        }

        /// <summary>
        /// Process.Start on the link text hands it to the shell's default handler. The text comes
        /// from the WEBSITE field, so a blank or malformed value fails at this call.
        /// </summary>
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(((LinkLabel)sender).Text);
        }

        /// <summary>
        /// Prefixes the address with mailto: so the default mail client opens; a blank EMAIL1 value
        /// does nothing.
        /// </summary>
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string text = ((LinkLabel)sender).Text.Trim();

            if (text != "")
            {
                text = "mailto:" + text;
                Process.Start(text);
            }
        }

        /// <summary>
        /// A new chapter rebuilds the code grid and the exporter list, then rebinds the labels and
        /// refreshes the product data for the new current exporter. It reuses one connection for
        /// all steps.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            HSCODEDETALL_DataBind(conn);
            Exporter_DataBind(conn);
            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            ChangeUI(lstrCurrentCulture);
            ChangeBindData(lstrCurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Re-runs the exporter query with the current keyword, criterion and chapter, but leaves
        /// the code grid as it is. The labels are rebound before Product_DataBind so it reads the
        /// new current BAN.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Exporter_DataBind(conn);
            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            ChangeUI(lstrCurrentCulture);
            ChangeBindData(lstrCurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Prints the single exporter shown in the detail tab. ShowMethod is cleared first, then
        /// set from the language-specific option dialog; cancelling returns before any list changes
        /// or report form opens.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {

            ((MainForm)(this.MdiParent)).ShowMethod = "";

            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            if (lstrCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fId = new ImporterFormUSEOPTION();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fId = new ImporterFormUSEOPTION_EN();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)(this.MdiParent)).exportercommonlist.Clear();
            ((MainForm)(this.MdiParent)).exportercommonlist.Add(UCode_lbl.Text);

            ExporterFormREPORTER frm = new ExporterFormREPORTER();

            frm.MdiParent = this.MdiParent;
            frm.ActionString = "A";
            frm.Show();
        }

        /// <summary>
        /// Prints every exporter whose checkbox is ticked in gv, using the same option dialog and
        /// action "A" as single print.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {

            ((MainForm)(this.MdiParent)).ShowMethod = "";

            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            if (lstrCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fId = new ImporterFormUSEOPTION();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fId = new ImporterFormUSEOPTION_EN();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            
            ((MainForm)(this.MdiParent)).exportercommonlist.Clear();

            // Cells[0] is the checkbox column and Cells[5] is the hidden Column6 bound to BAN, so
            // the list receives BAN values. Reordering or inserting grid columns would break these
            // indexes.
            foreach(DataGridViewRow row in this.gv.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell txt = (DataGridViewTextBoxCell)row.Cells[5];

                // FormattedValue is used because a row that was never clicked has a null Value,
                // which formats as false.
                if ((bool)chk.FormattedValue)
                {
                    ((MainForm)(this.MdiParent)).exportercommonlist.Add(txt.Value);
                }
           }

            ExporterFormREPORTER frm = new ExporterFormREPORTER();

            frm.MdiParent = this.MdiParent;
            frm.ActionString = "A";
            frm.Show();
        }

        /// <summary>
        /// Prints the whole current result set: instead of a BAN list it passes the last executed
        /// exporter SQL from textBox1 with action "B".
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)(this.MdiParent)).ShowMethod = "";

            string lstrCurrentCulture = ((MainForm)(this.MdiParent)).CurrentCulture;
            if (lstrCurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fId = new ImporterFormUSEOPTION();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fId = new ImporterFormUSEOPTION_EN();
                if (fId.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)(this.MdiParent)).ShowMethod = fId.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)(this.MdiParent)).exportercommonlist.Clear();


            ExporterFormREPORTER frm = new ExporterFormREPORTER();
            String lstrSql = textBox1.Text;
            frm.MdiParent = this.MdiParent;
            frm.ActionString = "B";
            frm.ActionSql = lstrSql;
            frm.Show();
        }

        /// <summary>
        /// Replaces MainForm.exporterlist with the BANs of the checked rows, using the same column
        /// layout as Print Selected, then shows a confirmation box. No rows checked leaves the list
        /// empty.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)(this.MdiParent)).exporterlist.Clear();
            foreach(DataGridViewRow row in this.gv.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell txt = (DataGridViewTextBoxCell)row.Cells[5];

                if ((bool)chk.FormattedValue)
                {
                    ((MainForm)(this.MdiParent)).exporterlist.Add(txt.Value);
                }
            }

            MessageBox.Show("Add.....");

        }

        /// <summary>
        /// Disposing the form closes the MDI child window.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Column1 is read-only in the designer, so clicks on column 0 toggle the checkbox here
        /// instead. Header clicks have RowIndex -1 and are skipped.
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

            ((MainForm)(this.MdiParent)).exporterhistorylist.Add(this.UCode_lbl.Text);

            // The current row has changed, so product, ranking and top-5000 data are reloaded for
            // the BAN now in UCode_lbl.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();

        }

        /// <summary>
        /// Clicking a code narrows the exporters to that code through txt_BAN. The existing label
        /// bindings follow bindingSource1's new table, so only the product data needs reloading.
        /// </summary>
        private void gv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Exporter_DataBind1(conn);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Moves focus to txt_FOCUS, which has zero width in the layout, when the tab page or
        /// either name panel is clicked.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            txt_FOCUS.Focus();
        }

        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// The exporter navigator's position text changes whenever bindingSource1 moves to another
        /// row. Reloading here keeps the product data in step with UCode_lbl.
        /// </summary>
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// The code navigator's position text changes as bindingSource2 moves. The exporter list is
        /// refiltered by the new current code, then product data is reloaded.
        /// </summary>
        private void bindingNavigatorPositionItem1_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Exporter_DataBind1(conn);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Tells MainForm that the product view is for an exporter with the current BAN;
        /// ProductForm is opened after both values are set.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {

           ((MainForm)(this.MdiParent)).CurrentObject  = "exporter";
           ((MainForm)(this.MdiParent)).CurrentID  = this.UCode_lbl.Text;
           ProductForm frm = new ProductForm();
                frm.MdiParent  = this.MdiParent;
                frm.Show();

        }

    }
}

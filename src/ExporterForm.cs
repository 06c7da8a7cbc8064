/*
 * Lists exporter records from an OLE DB database in a grid, with a detail pane below it, a product
 * grid and a rating image, all for the record at the current position of bindingSource1. The grid,
 * the navigator and the detail labels all share bindingSource1. The product query keys on the BAN
 * text in UCode_lbl, so the labels must be bound before products are queried. Each handler opens
 * its own connection, runs the exporter query and/or the product query, then closes it. The print
 * and add buttons pass choices to the MDI parent MainForm through its lists and properties, then
 * open a report or product form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace TalraVik
{
    public partial class ExporterForm : Form
    {
        /// <summary>
        /// Created in InitializeComponent, which registers both binding sources and the navigator
        /// in it; Dispose releases it when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructors
        /// </summary>
        public ExporterForm()
        {
            // Creates every control, column and binding source and wires the event handlers; no
            // handler can run before this.
            InitializeComponent();
        }

        /// <summary>
        /// Needs MdiParent to be a MainForm, because the culture is read from it. The call order is
        /// needed: HSCODE_DataBind and ChangeUIBeforeDataBind fill the two combos that
        /// Exporter_DataBind reads. ChangeBindData binds UCode_lbl to BAN before Product_DataBind
        /// reads that label.
        /// </summary>
        private void ExporterForm_Load(object sender, EventArgs e)
        {
            // One connection serves the whole load sequence; each helper only reopens it if it is
            // closed, and it is closed and disposed here at the end.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            HSCODE_DataBind(conn);
            string currentCulture =((MainForm)MdiParent).CurrentCulture ;
            ChangeUIBeforeDataBind(currentCulture);
            Exporter_DataBind(conn);
            ChangeUI(currentCulture);
            ChangeBindData(currentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();

            // Maximizes only after all data is loaded; toolStrip1_DoubleClick switches back to
            // Normal.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Fills the chapter combo from CDHSCODE and puts a synthetic ALL row at index 0.
        /// Exporter_DataBind and btn_PrintAll_Click treat index 0 as "no chapter filter", so that
        /// row must stay first.
        /// </summary>
        private void HSCODE_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            // Opens the connection only if the caller passed it closed; the caller still owns it
            // and closes it.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            ddlist_Hscode.Items.Clear();
            string sql;
            // Keeps only codes that are two characters after trimming: "84" is kept, "8471" is
            // dropped.
            sql = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";

            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            da.Fill(ds, "HSCODE");
            DataTable dt = ds.Tables["HSCODE"];
            // NewRow takes the schema of the filled table, so CDHSCODE must have Desc_Chi,
            // Desc_Eng and HscodeID columns or the assignments below throw.
            DataRow dr = dt.NewRow();

            dr["Desc_Chi"] = "全部章節";
            dr["Desc_Eng"] = "ALL Chapters";
            dr["HscodeID"] = "ALL";
            // Inserted after the fill, so ORDER BY sorts only the real rows and ALL sits above
            // them.
            dt.Rows.InsertAt(dr, 0);
            // SelectedValue comes from HscodeID and feeds the chapter filter. DisplayMember is
            // switched per culture later in ChangeBindData.
            ddlist_Hscode.DataSource = dt;
            ddlist_Hscode.ValueMember = "HscodeID";
            ddlist_Hscode.DisplayMember = "Desc_Chi";
            ds.Dispose();
        }

        /// <summary>
        /// Builds one SELECT from three inputs: the chapter combo, the criteria combo and the
        /// keyword. It then replaces bindingSource1's data with the result, so the grid, navigator
        /// count and detail labels all move to the new rows. Every result has EXP='1'.
        /// </summary>
        private void Exporter_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            string sql;
            // Single quotes are doubled so the keyword fits inside a quoted SQL literal: ab'c
            // becomes ab''c.
            string keyWord = txt_KeyWord.Text.Trim().Replace("'", "''");
            sql = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[EXP]='1' ";

            #region 回復選全部章節
            // Index 0 is the ALL row, so no chapter filter is added then. The Items.Count check
            // covers an empty combo. With chapter 84 selected the condition is CCC LIKE '84%',
            // which matches any export code starting with 84.
            if (ddlist_Hscode.Items.Count > 0 && ddlist_Hscode.SelectedIndex != 0)
            {
                sql = sql + " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }
            #endregion

            // The indexes follow the item order set in ChangeUIBeforeDataBind: 0 searches all text
            // fields, 1 company names, 2 executives, 3 addresses, 4 BAN, 5 product descriptions. A
            // blank keyword falls through to the empty else, which adds no keyword condition.
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql +
                " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" + keyWord +
                "%' OR CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" + keyWord +
                "%' OR CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" + keyWord +
                "%' OR BAN LIKE '%" + keyWord + "%' )";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" + keyWord + "%')";
            }

            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( BAN LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 5 && txt_KeyWord.Text.Trim() != "")
            {
                // Matches exporters that have any EXPORT row whose CCC has a CDHSCODE description,
                // Chinese or English, containing the keyword.
                sql = sql +
                    " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN " +
                    " ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord + "%' " +
                    " OR Desc_Eng  LIKE '%" + keyWord + "%' ))))";
            }
            else
            {
            }

            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            da.Fill(ds, "Exporter");
            // Replacing the DataSource refreshes everything bound to bindingSource1, including the
            // BAN label the product query reads.
            bindingSource1.DataSource = ds.Tables["Exporter"];
            ds.Dispose();
        }

        /// <summary>
        /// Returns the ranking for the BAN in UCode_lbl, or "" when RANKING has no row for it; only
        /// the first row is read.
        /// </summary>
        private string RANKING_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            string ranking = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            string sql;

            sql = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            System.Data.OleDb.OleDbCommand Command = new System.Data.OleDb.OleDbCommand(sql, conn);
            // OLE DB matches ? placeholders by position, so the parameter name is ignored and only
            // the order of adds counts.
            Command.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
            System.Data.OleDb.OleDbDataReader reader = Command.ExecuteReader();
            if (reader.Read() == true)
            {
                ranking = reader["ranking"].ToString();
            }
            reader.Close();
            return ranking;
        }

        /// <summary>
        /// Returns TOPNUM from TOP5000 for the row whose TOPCCC equals the BAN text, or "" when no
        /// row matches.
        /// </summary>
        private string TOP5000_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            string topNum = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            string sql;

            sql = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            System.Data.OleDb.OleDbCommand Command = new System.Data.OleDb.OleDbCommand(sql, conn);
            Command.Parameters.AddWithValue("@topccc", UCode_lbl.Text.Trim());
            System.Data.OleDb.OleDbDataReader reader = Command.ExecuteReader();
            if (reader.Read() == true)
            {
                topNum = reader["TOPNUM"].ToString();
            }
            reader.Close();
            return topNum;
        }

        /// <summary>
        /// Queries product rows for the current BAN, gives the reader to the product grid's binding
        /// source and reads through it. It then sets the rating image and the "(R…)" suffix labels
        /// from the RANKING and TOP5000 lookups for the same BAN.
        /// </summary>
        private void Product_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            string sql;
            // The WHERE on BAN means only CDHSCODE rows with an EXPORT row for this BAN come back,
            // despite the outer join.
            sql = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1 " +
            " FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC " +
            "WHERE BAN = ? ";

            System.Data.OleDb.OleDbCommand Command = new System.Data.OleDb.OleDbCommand(sql, conn);
            Command.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
            System.Data.OleDb.OleDbDataReader reader = Command.ExecuteReader();

            ProductDataSource.DataSource = reader;
            int recordcount = 1;
            while (reader.Read())
            {
                recordcount++;
            }

            // The reader is closed before the two lookups run their own commands on the same
            // connection.
            reader.Close();

            // start R5000
            string ranking = RANKING_DataBind(conn);
            string strTOP5000 = TOP5000_DataBind(conn);
            // Blank ranking means the empty image. Otherwise the text must parse as an int, or
            // int.Parse throws.
            if (ranking.Trim() != "")
            {
                int intR = int.Parse(ranking.Trim());

                // Ranges are checked in order, so shared bounds go to the earlier branch. For
                // example, 7 gives star4, 100 gives star3, 500 gives star2 and 2000 gives star1.
                // Zero, negatives and values above 2251 give empty.
                if (intR >= 1 && intR <= 10)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else if (intR >= 11 && intR <= 100)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star3;
                }
                else if (intR >= 100 && intR <= 500)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star2;
                }
                else if (intR >= 500 && intR <= 2251)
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

            // A TOPNUM of 37 shows "(R37)" after both the Chinese and the English company name. A
            // missing value clears both labels.
            if (strTOP5000.Trim() != "")
            {
                lbl_R5000.Text = "(R" + strTOP5000.Trim() + ")";
                lbl_R5000EN.Text = "(R" + strTOP5000.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }
            // end R5000

        }


        /// <summary>
        /// Refills the criteria combo with six entries in the chosen language and selects index 0,
        /// the all-fields search. The item order must match the index checks in Exporter_DataBind
        /// and btn_PrintAll_Click.
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
            ddlist1.Items.Clear();
            if (i_CurrentCulture == "zh")
            {
                this.ddlist1.Items.AddRange(new object[] {
            "選項",
            "公司名稱",
            "負責人",
            "地址",
            "統一編號",
            "產品"
            });

            }
            else if (i_CurrentCulture == "en")
            {
                this.ddlist1.Items.AddRange(new object[] {
            "Criteria",
            "Company name",
            "Executive",
            "Address",
            "BAN",
            "Products"
            });
            }
            else
            { }
            ddlist1.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the window title, grid headers, field captions, button and navigator tooltips, tab
        /// text and product headers. It uses LocalString for "zh" and LocalString_en for "en"; any
        /// other value keeps the designer texts.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterQSearchItem;
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;

                // Both company-name captions get the same string; the Chinese and English name
                // rows are told apart only by the bound values.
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

                Column9.HeaderText = LocalString.ExportVolume;
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterQSearchItem;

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

                Column9.HeaderText = LocalString_en.ExportVolume;
            }
            else
            { }
        }

        /// <summary>
        /// Rebinds the detail labels to bindingSource1 columns, then switches culture-dependent
        /// grid columns, executive/address bindings and the chapter display text. Each list is
        /// cleared first because adding a second binding for the same Text property throws.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            CompanyName_lbl.DataBindings.Clear();
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();

            // The last argument turns on formatting, so a DBNull value is shown as empty text.
            this.CompanyName_lbl.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "CHCOMPANY", true));

            this.CompanyEnName_lbl.DataBindings.Add(
            new Binding("Text", this.bindingSource1, "ENCOMPANY", true));

            this.Code_lbl.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "ZIPCODE", true));
            this.TEL_lbl.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "TEL1", true));
            this.FAX_lbl.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "FAX1", true));
            this.EMAIL_link.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "EMAIL1", true));

            this.URL_link.DataBindings.Add(
                new Binding("Text", this.bindingSource1, "WEBSITE", true));
            // This binding is what RANKING_DataBind, TOP5000_DataBind, Product_DataBind and the
            // print buttons read as the current BAN.
            this.UCode_lbl.DataBindings.Add(
               new Binding("Text", this.bindingSource1, "BAN", true));
            this.EYEAR_lbl.DataBindings.Add(
               new Binding("Text", this.bindingSource1, "EYEAR", true));

            // Only the language-specific columns are switched here; TEL1, EMAIL1 and BAN are fixed
            // in the designer.
            if (i_CurrentCulture == "zh")
            {
                this.Column2.DataPropertyName = "CHCOMPANY";
                this.Column4.DataPropertyName = "CHADD";

                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();

                this.Executive_lbl.DataBindings.Add(
                    new Binding("Text", this.bindingSource1, "CHEXEC", true));
                this.Address_lbl.DataBindings.Add(
                    new Binding("Text", this.bindingSource1, "CHADD", true));
                this.ddlist_Hscode.DisplayMember = "Desc_Chi";
                this.Column8.DataPropertyName = "Desc_Chi";
            }
            else if (i_CurrentCulture == "en")
            {
                this.Column2.DataPropertyName = "ENCOMPANY";
                this.Column4.DataPropertyName = "ENADD";

                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();

                this.Executive_lbl.DataBindings.Add(
                  new Binding("Text", this.bindingSource1, "ENEXEC", true));
                this.Address_lbl.DataBindings.Add(
                    new Binding("Text", this.bindingSource1, "ENADD", true));
                this.ddlist_Hscode.DisplayMember = "Desc_Eng";
                this.Column8.DataPropertyName = "Desc_Eng";
            }
            else
            {
            }
        }

        /// <summary>
        /// 重新載入
        /// </summary>
        /// <param name="i_CurrentCulture"></param>
        public void ReLoadData(string i_CurrentCulture)
        {
            // Reapplies the language without requerying. ChangeUIBeforeDataBind resets the
            // criteria choice to index 0, but the grid keeps its current rows until the next
            // search.
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }

        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the bound WEBSITE text to the shell, which opens it with its default handler.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }

        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A non-blank value t is sent to the shell as mailto:t; blank text does nothing.
            string uri = ((LinkLabel)sender).Text.Trim();
            if (uri != "")
            {
                uri = "mailto:" + uri;
                System.Diagnostics.Process.Start(uri);
            }
        }

        /// <summary>
        /// Requeries with the new chapter, then reapplies texts and bindings and reloads products.
        /// ddlist1 is not refilled, so the chosen search criterion is kept.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Exporter_DataBind(conn);
            string currentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            ChangeUI(currentCulture);
            ChangeBindData(currentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Same sequence as a chapter change: requery exporters with the current filters,
        /// relocalize, rebind, then reload products for the new current BAN.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Exporter_DataBind(conn);

            string currentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            ChangeUI(currentCulture);
            ChangeBindData(currentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Clears ShowMethod, then asks for a display option with the Chinese dialog for "zh" and
        /// the English one otherwise. Cancel returns and leaves ShowMethod empty. On OK the report
        /// gets only the current record's BAN, with ActionString "A".
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";

            string currentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (currentCulture == "zh")
            {
                ImporterFormUSEOPTION ImportFormOPTION = new ImporterFormUSEOPTION();
                if (ImportFormOPTION.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ImportFormOPTION_EN = new ImporterFormUSEOPTION_EN();
                if (ImportFormOPTION_EN.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION_EN.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            ((MainForm)this.MdiParent).exportercommonlist.Add(UCode_lbl.Text);
            ExporterFormREPORTER Reporter = new ExporterFormREPORTER();
            Reporter.MdiParent = this.MdiParent;
            Reporter.ActionString = "A";
            Reporter.Show();
        }

        /// <summary>
        /// Same option dialog as btn_Print_Click, but the report list gets the BAN of every checked
        /// row, in grid row order.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";

            string currentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (currentCulture == "zh")
            {
                ImporterFormUSEOPTION ImportFormOPTION = new ImporterFormUSEOPTION();
                if (ImportFormOPTION.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ImportFormOPTION_EN = new ImporterFormUSEOPTION_EN();
                if (ImportFormOPTION_EN.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION_EN.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            // Cells[0] is the checkbox column and Cells[5] is the hidden Column6 bound to BAN.
            // Cells are indexed by column collection order, not display order, so user column
            // reordering does not change this.
            foreach (DataGridViewRow dr in gv.Rows)
            {
                DataGridViewCheckBoxCell myCbCell;
                myCbCell = (DataGridViewCheckBoxCell)dr.Cells[0];
                DataGridViewTextBoxCell myTextCell;
                myTextCell = (DataGridViewTextBoxCell)dr.Cells[5];
                // A checkbox that was never clicked formats as false, so those rows are skipped.
                if ((bool)myCbCell.FormattedValue)
                {
                    ((MainForm)this.MdiParent).exportercommonlist.Add(myTextCell.Value);
                }
            }
            ExporterFormREPORTER Reporter = new ExporterFormREPORTER();
            Reporter.MdiParent = this.MdiParent;
            Reporter.ActionString = "A";
            Reporter.Show();
        }

        /// <summary>
        /// Sends no BAN list; it rebuilds the same SQL as Exporter_DataBind and gives it to the
        /// report with ActionString "B". Both copies of the filter logic must be changed together.
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";

            string currentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (currentCulture == "zh")
            {
                ImporterFormUSEOPTION ImportFormOPTION = new ImporterFormUSEOPTION();
                if (ImportFormOPTION.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ImportFormOPTION_EN = new ImporterFormUSEOPTION_EN();
                if (ImportFormOPTION_EN.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = ImportFormOPTION_EN.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            ExporterFormREPORTER Reporter = new ExporterFormREPORTER();
            string sql;
            string keyWord = txt_KeyWord.Text.Trim().Replace("'", "''");
            sql = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[EXP]='1' ";

            #region 回復全部章節
            // Index 0 is the ALL chapter row, so it adds no chapter condition, as in
            // Exporter_DataBind.
            if (ddlist_Hscode.Items.Count > 0 && ddlist_Hscode.SelectedIndex != 0)
            {
                sql = sql + " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + Convert.ToString(ddlist_Hscode.SelectedValue).Replace("'", "''") + "%' ) )";
            }
            #endregion

            // The criteria indexes match ChangeUIBeforeDataBind's item order, as in
            // Exporter_DataBind.
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql +
                " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" + keyWord +
                "%' OR CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" + keyWord +
                "%' OR CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" + keyWord +
                "%' OR BAN LIKE '%" + keyWord + "%' )";
            }
            else if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHCOMPANY LIKE '%" + keyWord + "%' OR ENCOMPANY LIKE '%" + keyWord + "%')";
            }

            else if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHEXEC LIKE '%" + keyWord + "%' OR ENEXEC LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( CHADD LIKE '%" + keyWord + "%' OR ENADD LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 4 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql + " AND ( BAN LIKE '%" + keyWord + "%')";
            }
            else if (ddlist1.SelectedIndex == 5 && txt_KeyWord.Text.Trim() != "")
            {
                sql = sql +
                    " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN " +
                    " ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord + "%' " +
                    " OR Desc_Eng  LIKE '%" + keyWord + "%' ))))";
            }
            else
            {
            }
            Reporter.MdiParent = this.MdiParent;
            Reporter.ActionString = "B";
            Reporter.ActionSql = sql;
            Reporter.Show();
        }

        /// <summary>
        /// Replaces MainForm's exporterlist with the BAN of every checked row, using the same cell
        /// positions as btn_PrintSelected_Click.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).exporterlist.Clear();
            foreach (DataGridViewRow dr in gv.Rows)
            {
                DataGridViewCheckBoxCell myCbCell;
                myCbCell = (DataGridViewCheckBoxCell)dr.Cells[0];

                DataGridViewTextBoxCell myTextCell;
                myTextCell = (DataGridViewTextBoxCell)dr.Cells[5];

                if ((bool)myCbCell.FormattedValue)
                {
                    ((MainForm)this.MdiParent).exporterlist.Add(myTextCell.Value);
                }
            }
            MessageBox.Show("Add.....");
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing closes the form and releases its controls and components.
            this.Dispose();
        }

        /// <summary>
        /// The checkbox column is ReadOnly, so this handler toggles the value itself on clicks in
        /// column 0 of a data row.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell myCbCell;
                myCbCell = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];

                // A checkbox that was never clicked formats as false, so the first click sets it
                // to true.
                if ((bool)myCbCell.FormattedValue)
                {
                    myCbCell.Value = false;
                }
                else
                {
                    myCbCell.Value = true;
                }
            }

            ((MainForm)this.MdiParent).exporterhistorylist.Add(UCode_lbl.Text);

            // Every cell click, header cells included, adds the BAN label's text to the history
            // list and reloads products for it.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // Clicks on the tab page or the name panels move focus to the zero-width txt_FOCUS
            // box.
            this.txt_FOCUS.Focus();
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the toolbar switches the window from the maximized state set in Load
            // back to Normal.
            this.WindowState = FormWindowState.Normal;
        }

        private void LoadSN()
        {
        }

        private void gv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click reloads products for the BAN currently shown.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();

            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            // The navigator position text changes whenever the current record moves. Reloading
            // here keeps the product grid, stars and R labels in step with the detail pane.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Passes "exporter" and the current BAN to ProductForm through MainForm's CurrentObject
        /// and CurrentID, then opens it as an MDI child.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).CurrentObject = "exporter";
            ((MainForm)this.MdiParent).CurrentID = UCode_lbl.Text;

            ProductForm ch = new ProductForm();
            ch.MdiParent = this.MdiParent;
            ch.Show();
        }
    }
}

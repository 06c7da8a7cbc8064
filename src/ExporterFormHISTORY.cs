/*
 * Shows the companies whose BAN values are in the main window's shared exporter history list,
 * limited to CDBASIC rows with [EXP]='1'. They appear in a grid, with a detail page for the
 * current row, and the user can print, save or reload that list. Load and the file-open handler
 * fill bindingSource1, set texts for the "zh" or "en" culture, bind the detail labels, then fetch
 * the product grid, star image and rank label for the current BAN. Moving between rows by grid
 * click or navigator reruns that product lookup. The form must be an MDI child of MainForm, whose
 * history list, print list, ShowMethod, CurrentObject and CurrentID it reads and writes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Diagnostics;
using TalraVik.Properties;

//CrystalReports
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace TalraVik
{
    public partial class ExporterFormHISTORY : Form
    {
        //--
        public ExporterFormHISTORY()
        {
            // Builds the controls only; data is loaded in the Load event, which casts MdiParent to
            // MainForm, so MdiParent must be set before the form is shown.
            InitializeComponent();
        }
        //--
        private void ExporterFormHISTORY_Load(object sender, EventArgs e)
        {
            //--
            OleDbConnection myConnection = new OleDbConnection(Settings.Default.dbConnectionString);
            // One connection serves every query of the load, and each helper reopens it only if it
            // finds it closed. Product_DataBind reads the BAN from UCode_lbl, which ChangeBindData
            // binds, so it is called last.
            myConnection.Open();
            //
            Exporter_DataBind(myConnection);
            //
            String i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            //
            ChangeUI(i_CurrentCulture);
            //
            ChangeBindData(i_CurrentCulture);
            //
            Product_DataBind(myConnection);
            //--
            myConnection.Close();
            myConnection.Dispose();
            //--
            this.WindowState = FormWindowState.Maximized;
            //--
        }
        //--
        private String FormateArrayList(ArrayList arlist)
        {
            // Builds the body of an SQL IN list. Each item's text is wrapped in single quotes with
            // any embedded quote doubled, and items are joined by commas; for ["123", "O'K"] the
            // result is '123','O''K'. The final Substring drops the trailing comma, so the list
            // must hold at least one item, which both callers check first.
            String sql = "";
            //
            for (int i = 0; i < arlist.Count; i++)
            {
                sql = sql + "'" + arlist[i].ToString().Replace("'", "''") + "',";
            }
            return sql.Substring(0, sql.Length - 1);
        }
        //--
        private void Exporter_DataBind(OleDbConnection conn)
        {
            //--
            if (conn.State == ConnectionState.Closed) conn.Open();
            //--
            MainForm myMdiParent = ((MainForm)this.MdiParent); 
            //--
            String TempSql = "Select * from CDBASIC WHERE 1=2";
            //
            if (myMdiParent.exporterhistorylist.Count > 0)
            {
                //--
                TempSql = "Select * from CDBASIC WHERE 1=1  ";
                // With a non-empty history the query becomes WHERE 1=1 AND BAN IN ('a','b') AND
                // [EXP]='1'. With an empty list the starting WHERE 1=2 stays, so the appended AND
                // still parses and the grid gets an empty table with the CDBASIC columns.
                TempSql = TempSql + " AND BAN IN (" + this.FormateArrayList(myMdiParent.exporterhistorylist) + ")";
                //
            }
            //
            TempSql += " AND [EXP]='1' ";
            //
            OleDbDataAdapter da = new OleDbDataAdapter(TempSql, conn);
            DataSet ds = new DataSet();
            // The table is named so the next line can take it out of the DataSet. bindingSource1
            // feeds the grid, the navigator and every detail label bound in ChangeBindData, so
            // replacing its source moves all of them to the new result.
            da.Fill(ds, "Exporter");
            //
            this.bindingSource1.DataSource = ds.Tables["Exporter"];
            //
            ds.Dispose();
            //--
        }
        //--
        private String RANKING_DataBind(OleDbConnection conn)
        {
            // Returns the ranking of the company whose BAN is shown in UCode_lbl, as text, or an
            // empty string when RANKING has no row for it; only the first matching row is read.
            String r_RANKING = "";
            //--
            if (conn.State == ConnectionState.Closed) conn.Open();
            //
            String TempSql = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand Cmd = new OleDbCommand(TempSql, conn);
            // OleDb uses positional "?" placeholders, so the parameter name is ignored and only
            // the order of Add calls matters; the BAN is trimmed first.
            Cmd.Parameters.AddWithValue("?", this.UCode_lbl.Text.Trim());
            //
            OleDbDataReader r = Cmd.ExecuteReader();
            if (r.Read())
            {
                r_RANKING = r["ranking"].ToString();

            }
            // The reader is closed before returning because the caller runs further commands on
            // the same connection.
            r.Close();
            //
            //
            return r_RANKING;
        }
        /// <summary>
        /// Same pattern as RANKING_DataBind, but it reads TOPNUM from TOP5000 by matching TOPCCC
        /// against the BAN, and returns an empty string when there is no row.
        /// </summary>
        private String TOP5000_DataBind(OleDbConnection conn)
        {
            String r_TOP5000 = "";
            //--
            if (conn.State == ConnectionState.Closed) conn.Open();
            //
            String TempSql = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand Cmd = new OleDbCommand(TempSql, conn);
            Cmd.Parameters.AddWithValue("?", this.UCode_lbl.Text.Trim());
            //
            OleDbDataReader r = Cmd.ExecuteReader();
            if (r.Read())
            {
                r_TOP5000 = r["TOPNUM"].ToString();

            }
            r.Close();
            //
            //
            return r_TOP5000;
        }
        //--
        private void Product_DataBind(OleDbConnection conn)
        {
            //--
            if (conn.State == ConnectionState.Closed) conn.Open();
            //
            String TempSql = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1  FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC WHERE BAN = ? ";
            // Refreshes the parts of the detail page that are not plain data binding, using the
            // BAN currently in UCode_lbl: the product grid from CDHSCODE joined to EXPORT, the
            // star picture from RANKING, and the rank suffix from TOP5000. It is called on load,
            // after opening a file, on every grid cell click and on every change of the navigator
            // position text.
            OleDbCommand Cmd = new OleDbCommand(TempSql, conn);
            Cmd.Parameters.AddWithValue("?", this.UCode_lbl.Text.Trim());
            //
            OleDbDataReader r = Cmd.ExecuteReader();
            // The product source is given the reader, and the reader is closed right after, before
            // the two lookups below reuse the connection.
            this.ProductDataSource.DataSource = r;

            r.Close();
            string r_ranking = RANKING_DataBind(conn);
            string r_top5000 = TOP5000_DataBind(conn);
            //
            if (r_ranking.Trim() != "")
            {
                // The ranking text is parsed as an integer and mapped to a picture by the first
                // branch that matches, so shared bounds go to the higher star. The ranges are 1–10
                // star4, 11–100 star3, 101–500 star2 and 501–2251 star1; 0, negatives and anything
                // above 2251 get the empty image. For example 100 shows star3 and 500 shows star2.
                int r_RankingValue = int.Parse(r_ranking.Trim());
                if (r_RankingValue >= 1 && r_RankingValue <= 10)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else if (r_RankingValue >= 11 && r_RankingValue <= 100)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star3;
                }
                else if (r_RankingValue >= 100 && r_RankingValue <= 500)
                {
                    pictureBox1.Image = TalraVik.Properties.Resources.star2;
                }
                else if (r_RankingValue >= 500 && r_RankingValue <= 2251)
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
                // A BAN with no RANKING row also shows the empty image, so the previous company's
                // stars do not stay on screen.
                pictureBox1.Image = TalraVik.Properties.Resources.empty;
            }
            //
            if (r_top5000.Trim() != "")
            {
                // A TOP5000 number of 37 gives "(R37)" in both the Chinese and English name rows.
                // Each label sits in a flow panel right after the bound company name.
                lbl_R5000.Text  = "(R" + r_top5000.Trim()+")";
                lbl_R5000EN.Text  = "(R" + r_top5000.Trim()+")";
            }
            else
            {
                // Clearing both labels when no TOP5000 row exists keeps the previous company's
                // rank from remaining.
                lbl_R5000.Text = "";
                lbl_R5000EN.Text  = "";
            }

           
            //
            //
        }
        //--
        private void ChangeUI(String i_CurrentCulture)
        {
            //--

            if (i_CurrentCulture == "zh")
            {
                // Only "zh" and "en" change anything; any other culture leaves the designer texts.
                // Both name captions get the same CompanyName string. Headers are set for
                // Column2–Column5 and the product columns Column10 and Column9, while Column1, the
                // hidden Column6 and Column8 keep theirs.
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterHistoryItem;
                //
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;
                //
                this.lbl_CompanyName.Text =               LocalString.CompanyName;
                this.lbl_CompanyEnName.Text =               LocalString.CompanyName;
                this.lbl_Executive.Text =               LocalString.Executive;
                this.lbl_Address.Text =                 LocalString.Address;
                this.lbl_Code.Text =                    LocalString.Code;
                this.lbl_TEL.Text =                     LocalString.TEL;
                this.lbl_FAX.Text =                 LocalString.FAX;
                this.lbl_EMAIL.Text =              LocalString.EMAIL;
                this.lbl_URL.Text =             LocalString.URL;
                this.lbl_UCode.Text =    LocalString.UCode;
                this.lbl_EYEAR.Text =               LocalString.EYEAR;
                this.lbl_PRODUCT.Text =    LocalString.Product;

                this.btn_Print.ToolTipText = LocalString.Print;
                this.btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                this.btn_PrintAll.ToolTipText = LocalString.PrintAll;
                this.btn_PrintProduct.ToolTipText= LocalString.PrintProduct;
                this.btn_Open.ToolTipText = LocalString.Open;
                this.btn_SaveSelected.ToolTipText = LocalString.SaveSelected;
                this.btn_Save.ToolTipText = LocalString.Save;
                this.btn_Close.ToolTipText = LocalString.Close;

                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                this.bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;

                this.bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;

                this.tabPage1.Text = LocalString.Information;

                this.Column10.HeaderText = LocalString.PHSCODE;
                this.Column9.HeaderText = LocalString.ExportVolume;

                //
            }
            else if (i_CurrentCulture == "en")
            {
                // Mirrors the "zh" branch line for line, using the LocalString_en resources.
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterHistoryItem;
                //
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;
                //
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
                this.btn_Print.ToolTipText = LocalString_en.Print;
                this.btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                this.btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                this.btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                this.btn_Open.ToolTipText = LocalString_en.Open;
                this.btn_SaveSelected.ToolTipText = LocalString_en.SaveSelected;
                this.btn_Save.ToolTipText = LocalString_en.Save;
                this.btn_Close.ToolTipText = LocalString_en.Close;

                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                this.bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;

                this.bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;

                this.tabPage1.Text = LocalString_en.Information;
                this.Column10.HeaderText = LocalString_en.PHSCODE;
                this.Column9.HeaderText = LocalString_en.ExportVolume;

                //
            }
            else
            {
            }
            //--

        }
        //--
        private void ChangeBindData(String i_CurrentCulture)
        {
            //--
            this.CompanyName_lbl.DataBindings.Clear();
            // Existing bindings are cleared before new ones are added, because WinForms rejects a
            // second binding to the same property of a control. This method runs again on every
            // language switch through ReLoadData and after a file is opened.
            this.CompanyEnName_lbl.DataBindings.Clear();
            this.Code_lbl.DataBindings.Clear();
            this.TEL_lbl.DataBindings.Clear();
            this.FAX_lbl.DataBindings.Clear(); 
            this.EMAIL_link.DataBindings.Clear();
            this.URL_link.DataBindings.Clear();
            this.UCode_lbl.DataBindings.Clear();
            this.EYEAR_lbl.DataBindings.Clear();


           
            //
            this.CompanyName_lbl.DataBindings.Add("Text", this.bindingSource1, "CHCOMPANY", true);
            this.CompanyEnName_lbl.DataBindings.Add("Text", this.bindingSource1, "ENCOMPANY", true);
            this.Code_lbl.DataBindings.Add("Text", this.bindingSource1, "ZIPCODE", true);
            this.TEL_lbl.DataBindings.Add("Text", this.bindingSource1, "TEL1", true);
            this.FAX_lbl.DataBindings.Add("Text", this.bindingSource1, "FAX1", true);
            this.EMAIL_link.DataBindings.Add("Text", this.bindingSource1, "EMAIL1", true);
            this.URL_link.DataBindings.Add("Text", this.bindingSource1, "WEBSITE", true);
            // UCode_lbl, bound to BAN here, is the key that Product_DataBind, btn_Print_Click_1
            // and btn_PrintProduct_Click read.
            this.UCode_lbl.DataBindings.Add("Text", this.bindingSource1, "BAN", true);
            this.EYEAR_lbl.DataBindings.Add("Text", this.bindingSource1, "EYEAR", true);
           
            //--
            if (i_CurrentCulture == "zh")
            {
                //--
                Column2.DataPropertyName = "CHCOMPANY";
                // Grid Column2 and Column4 switch between the Chinese and English name and address
                // fields. Executive_lbl and Address_lbl are rebound only for the two known
                // cultures, so for any other value they keep their previous binding.
                Column4.DataPropertyName = "CHADD";
                //
                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                //
                this.Executive_lbl.DataBindings.Add("Text", this.bindingSource1, "CHEXEC", true);
                this.Address_lbl.DataBindings.Add("Text", this.bindingSource1, "CHADD", true);
                //PRODUCT
                Column8.DataPropertyName = "Desc_Chi";
                //--
            }
            else if (i_CurrentCulture == "en")
            {
                //--
                Column2.DataPropertyName = "ENCOMPANY";
                // Column8 of the product grid switches to Desc_Eng in the same way; the product
                // rows themselves are not queried again here.
                Column4.DataPropertyName = "ENADD";
                //
                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                //
                this.Executive_lbl.DataBindings.Add("Text", this.bindingSource1, "ENEXEC", true);
                this.Address_lbl.DataBindings.Add("Text", this.bindingSource1, "ENADD", true);
                //PRODUCT
                Column8.DataPropertyName = "Desc_Eng";
                //--
            }
            else
            {
            }
            //--
        }
        //--
        public void ReLoadData(String i_CurrentCulture)
        {
            //--
            ChangeUI(i_CurrentCulture);
            //
            ChangeBindData(i_CurrentCulture);
            //--
        }
        //--
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the link text, which comes from the bound WEBSITE field, with the shell's
            // default handler.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }
        //--
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //--
            String sText = ((LinkLabel)sender).Text.Trim();

            if (sText != "")
            {
                sText = "mailto:" + sText;
                System.Diagnostics.Process.Start(sText);
            }
            //--
        }
        /// <summary>
        /// Prints the one company currently shown. ShowMethod is cleared first, then the option
        /// dialog for the culture sets it: "zh" gets the Chinese dialog and every other value the
        /// English one. Cancelling returns with ShowMethod left empty and no report opened. On OK
        /// the shared print list is replaced by this company's BAN.
        /// </summary>
        private void btn_Print_Click_1(object sender, EventArgs e)
        {
            //--
            ((MainForm)this.MdiParent).ShowMethod = "";
            //
            String i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fParameter = new ImporterFormUSEOPTION();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fParameter = new ImporterFormUSEOPTION_EN();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            //
            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            //
            ((MainForm)this.MdiParent).exportercommonlist.Add(UCode_lbl.Text);
            //

            ExporterFormREPORTER fm = new ExporterFormREPORTER();

            fm.MdiParent = this.MdiParent;

            // ActionString "A" goes with the filled exportercommonlist; btn_PrintAll_Click_1
            // passes "B" plus ActionSql instead.
            fm.ActionString = "A";

            fm.Show();
            //--
        }
        /// <summary>
        /// Same dialog step as btn_Print_Click_1, but the print list gets the BAN of every grid row
        /// whose check box is ticked. With none ticked, the report form opens with an empty list.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            //--
            ((MainForm)this.MdiParent).ShowMethod = "";
            //
            String i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fParameter = new ImporterFormUSEOPTION();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fParameter = new ImporterFormUSEOPTION_EN();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            //
            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            //
            foreach (DataGridViewRow r in gv.Rows)
            {
                // Cell 0 is the check box column and cell 5 the hidden Column6 bound to BAN. These
                // are column indexes, so a user dragging columns does not change them, but
                // reordering the designer's column list would.
                DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                DataGridViewTextBoxCell c_code = (DataGridViewTextBoxCell)r.Cells[5];
                // FormattedValue is read instead of Value because Value stays null until the box
                // is first clicked.
                if ((bool)cb.FormattedValue == true)
                {
                    ((MainForm)this.MdiParent).exportercommonlist.Add(c_code.Value);
                }
            }
            //
            ExporterFormREPORTER fm = new ExporterFormREPORTER();

            fm.MdiParent = this.MdiParent;

            fm.ActionString = "A";

            fm.Show();
            //--
        }
        //--
        private void btn_PrintAll_Click_1(object sender, EventArgs e)
        {
            //--
            ((MainForm)this.MdiParent).ShowMethod = "";
            //
            String i_CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;

            // Uses the same culture dialog, but instead of BAN values the report gets the SQL that
            // Exporter_DataBind runs, rebuilt from the current history list. The print list is
            // cleared and left empty here.
            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION fParameter = new ImporterFormUSEOPTION();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN fParameter = new ImporterFormUSEOPTION_EN();
                if (fParameter.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = fParameter.ShowMethod;
                    //
                    //
                }
                else
                {
                    return;
                }
            }
            //

            ((MainForm)this.MdiParent).exportercommonlist.Clear();
            //
            ExporterFormREPORTER fm = new ExporterFormREPORTER();
            //
            String sql;
            MainForm myMdiParent = ((MainForm)this.MdiParent);
            //
            sql = "Select * from CDBASIC WHERE 1=2";
            //
            if (myMdiParent.exporterhistorylist.Count > 0)
            {
                //--
                sql = "Select * from CDBASIC WHERE 1=1  ";
                // With an empty history the query stays WHERE 1=2 and selects no companies,
                // matching the empty grid.
                sql = sql + " AND BAN IN (" + this.FormateArrayList(myMdiParent.exporterhistorylist) + ")";
                //
            }
            //
            sql += " AND [EXP]='1' ";
            //
            //
            fm.MdiParent = this.MdiParent;

            fm.ActionString = "B";

            // The report form receives the query text rather than rows, together with ActionString
            // "B".
            fm.ActionSql = sql;
            //
            fm.Show();
            //--
        }
        //--
        private void btn_Close_Click(object sender, EventArgs e)
        {
            //--
            this.Dispose();
            //--
        }
        //--
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //--
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The grid is read-only, so a check box would not toggle on its own; a click in
                // column 0 of a data row flips it by hand, and header clicks (RowIndex -1) are
                // skipped. Any click, in any column, then reloads the product page, since the
                // clicked row becomes the current one and UCode_lbl follows it.
                DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                //
                if ((bool)cb.FormattedValue == true)
                {
                    cb.Value = false;
                }
                else
                {
                    cb.Value = true;
                }
            }
            //

            OleDbConnection myConnection = new OleDbConnection(Settings.Default.dbConnectionString);
            // A new connection is opened for each reload because the load connection was disposed
            // at the end of Load.
            myConnection.Open();
            Product_DataBind(myConnection);
            myConnection.Close();
            myConnection.Dispose();
            //--
        }
        //--
        private void btn_Save_Click(object sender, EventArgs e)
        {
            //--
            String text = "";
            //
            MainForm myMdiParent = ((MainForm)this.MdiParent);
            //
            ArrayList tempList = myMdiParent.exporterhistorylist;
            // Writes the whole history list to a file as BAN values joined by commas with no
            // trailing comma, e.g. ["123","456"] becomes 123,456, which FormateStringToArray
            // splits back on open. An empty list writes an empty file.
            for (int i = 0; i < tempList.Count; i++)
            {
                text = text + tempList[i].ToString() + ",";
            }
            if (text.Length > 0) text = text.Substring(0, text.Length - 1);
            //
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // Cancelling the dialog returns before any file is touched. An existing file at the
            // chosen path is deleted and then created again.
            String r_path = saveFileDialog1.FileName;
            //
            if (r_path != String.Empty && System.IO.File.Exists(r_path))
            {
                System.IO.File.Delete(r_path);
            }
            
            //
            if (r_path != String.Empty)
            {
                //--
                StreamWriter F = File.CreateText(r_path);
                //
                F.Write(text);
                //--
                F.Close();
                //--
                F.Dispose();
            }
            //--
        }
        //--
        private void btn_Open_Click(object sender, EventArgs e)
        {
            //--
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            //
            String r_path = openFileDialog1.FileName;

            // Loads a comma-separated BAN file into the shared history list, replacing its
            // contents, then repeats the Load sequence so the grid, labels and products show the
            // new set. If the chosen file does not exist, nothing changes.
            if (System.IO.File.Exists(r_path))
            {
                //--
                StreamReader F = File.OpenText(r_path);
                String fileText = F.ReadToEnd();
                F.Close();
                String[] codes = this.FormateStringToArray(fileText);
                //
                MainForm myMdiParent = ((MainForm)this.MdiParent);
                // arList is the same object as myMdiParent.exporterhistorylist, so Clear empties
                // the shared list that the save and print-all handlers also read, and the loop
                // refills it.
                ArrayList arList = myMdiParent.exporterhistorylist;
                arList.Clear();
                for (int i = 0; i < codes.Length; i++)
                {
                    myMdiParent.exporterhistorylist.Add(codes[i]);
                }

                // Any exception from the database reload is caught and ignored; the history list
                // has already been replaced by that point.
                try
                {
                    //--
                    OleDbConnection myConnection = new OleDbConnection(Settings.Default.dbConnectionString);
                    myConnection.Open();
                    //
                    Exporter_DataBind(myConnection);
                    //
                    String i_CurrentCulture = myMdiParent.CurrentCulture;
                    //
                    ChangeUI(i_CurrentCulture);
                    //
                    ChangeBindData(i_CurrentCulture);
                    // The details now show another company; its products, stars and rank follow it.
                    Product_DataBind(myConnection);
                    //--
                    myConnection.Close();
                    myConnection.Dispose();
                    
                }
                catch (Exception)
                {
                }
                finally
                {

                }
                
            }
            //--
        }
        //--
        private String[] FormateStringToArray(String s)
        {
            //--
            char[] cs = s.ToCharArray();
            //

            int arlen = 1;

            // Counts commas to size the split, then splits with that count, so "123,456,789" gives
            // arlen 3 and ["123","456","789"]. The text is not trimmed: a trailing newline stays
            // on the last item, and an empty file gives one empty string.
            for (int i = 0; i < cs.Length; i++)
            {
                if(cs[i].ToString() == ",")
                {
                    arlen++;
                }
 
            }
            //--
            String[] arReturn = null;
            //
            char[] cs1 = ",".ToCharArray();


            // Each pass performs the same split on the same input, so the returned array equals
            // the result of a single call.
            for (int i = 0; i <= arlen; i++)
            {
                arReturn = s.ToString().Split(cs1, arlen);
            }


            //
            //--
            return arReturn;
        }
        //--
        private void tabPage1_Click(object sender, EventArgs e)
        {
            //--
            txt_FOCUS.Focus();
            //--
        }
        //--
        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            //--
            this.WindowState = FormWindowState.Normal;
            //--
        }
        //--
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            //--
            OleDbConnection myConnection = new OleDbConnection(Settings.Default.dbConnectionString);
            // The navigator writes the new position into this box whenever the current row
            // changes. This reload therefore keeps products, stars and rank in step when moving
            // with the arrow buttons, and typing a position also lands here.
            myConnection.Open();
            Product_DataBind(myConnection);
            myConnection.Close();
            myConnection.Dispose();
            //--
        }
        //--
        private void btn_SaveSelected_Click(object sender, EventArgs e)
        {
            //--
            String text = "";
            //
            ArrayList arList = new ArrayList();
            //
            foreach (DataGridViewRow r in gv.Rows)
            {
                // Like btn_Save_Click, but it collects the BAN from hidden cell 5 of each ticked
                // row instead of the whole history list; ticking none writes an empty file.
                DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                DataGridViewTextBoxCell c_code = (DataGridViewTextBoxCell)r.Cells[5];
                if ((bool)cb.FormattedValue == true)
                {
                    arList.Add(c_code.Value);
                }
            }
            //
            for (int i = 0; i < arList.Count; i++)
            {
                text = text + arList[i].ToString() + ",";
            }
            if (text.Length > 0) text = text.Substring(0, text.Length - 1);
            //
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // Cancelling the dialog returns before the file is touched.
            String r_path = saveFileDialog1.FileName;
            //
            if (r_path != String.Empty && System.IO.File.Exists(r_path))
            {
                System.IO.File.Delete(r_path);
            }

            //
            if (r_path != String.Empty)
            {
                //--
                StreamWriter F = File.CreateText(r_path);
                //
                F.Write(text);
                //--
                F.Close();
                //--
                F.Dispose();
            }
            //--
        }
        //--
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {


            ((MainForm)this.MdiParent).CurrentObject = "exporter";
            //
            ((MainForm)this.MdiParent).CurrentID = this.UCode_lbl.Text;

            // Passes the shown company to ProductForm through MainForm. CurrentObject is set to
            // "exporter" and CurrentID to the BAN in UCode_lbl, then ProductForm opens as another
            // MDI child of the same parent.
            ProductForm fm = new ProductForm();
            //
            fm.MdiParent = this.MdiParent;
            //
            fm.Show();
            //--
        }
    }
}

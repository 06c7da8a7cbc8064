/*
 * Lists in a grid the importers whose BAN values are held in the MDI parent's importerlist, shows
 * details of the current row, and lets the user print, save or reload that list. On load and after
 * Open, Importer_DataBind fills bindingSource1 from CDBASIC. ChangeUI and ChangeBindData then set
 * captions and bind the detail labels to the current row. Product_DataBind reads the current BAN
 * back from UCode_lbl to load products, the star image and the R number, so it must run after
 * those bindings exist. Moving between rows reruns it on a fresh connection. The print buttons
 * pass their choice to ImporterFormREPORTER through MainForm's shared ShowMethod and
 * importercommonlist.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TalraVik
{
    public partial class ImporterFormPRINT : Form
    {
        public ImporterFormPRINT()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------------
        //載入(事件: ImporterFormPRINT_Load)
        //------------------------------------------------------------------
        private void ImporterFormPRINT_Load(object sender, EventArgs e)
        {
            // One connection is opened here and handed to every helper; each helper reopens it
            // only if it is closed. The call order matters: Product_DataBind looks up the BAN
            // shown in UCode_lbl, and that label only has a value once Importer_DataBind has
            // filled bindingSource1 and ChangeBindData has bound the label to its BAN column.
            // MdiParent must be a MainForm, because the culture and the importer list are read
            // from it.
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();

            //Databind
            Importer_DataBind(conn);

            //取出語言文字資料
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            //改變畫面語系
            ChangeUI(i_CurrentCulture);

            //改變資訊繫結
            ChangeBindData(i_CurrentCulture);

            //產品介紹
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
            //檢視表最大化
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 將程式記憶的ArrayList格式加單引號字串化
        /// </summary>
        /// <param name="arlist">程式記憶的ArrayList</param>
        private string FormateArrayList(ArrayList arlist)
        {
            // Builds a quoted, comma-separated list for an SQL IN clause. Each item is wrapped in
            // single quotes, and any embedded quote is doubled. For example, {"123", "4'5"}
            // becomes "'123','4''5',", and the trailing comma is then cut to give "'123','4''5'".
            string strCond = "";
            for (int i = 0; i < arlist.Count; i++)
            {
                strCond = strCond + "'" + arlist[i].ToString().Replace("'", "''") + "',";
            }
            // The list needs at least one item, since an empty string would make Substring(0, -1)
            // throw. Both callers check importerlist.Count > 0 before calling.
            return strCond.Substring(0, strCond.Length - 1);
        }

        private void Importer_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            MainForm mdi = (MainForm)MdiParent;
            // "1=2" is kept when importerlist is empty, so the query returns no rows and the grid
            // stays empty.
            string Sql_Content = "Select * from CDBASIC WHERE 1=2";//預設不出資料
            if (mdi.importerlist.Count > 0)
            {
                Sql_Content = "Select * from CDBASIC WHERE 1=1  ";
                Sql_Content = Sql_Content + " AND BAN IN (" + FormateArrayList(mdi.importerlist) + ")";
            }
            // This filter is appended in both cases. An empty list gives "WHERE 1=2 AND
            // [IMP]='1'", and a non-empty list gives "WHERE 1=1 AND BAN IN (...) AND [IMP]='1'".
            Sql_Content += " AND [IMP]='1' ";

            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(Sql_Content, conn);
            DataSet dataSet = new DataSet();
            dataAdapter.Fill(dataSet, "Importer");
            // The grid, the navigator and every detail label bound in ChangeBindData all share
            // this binding source, so they follow its current row together.
            bindingSource1.DataSource = dataSet.Tables["Importer"];
            dataSet.Dispose();
        }

        private string RANKING_DataBind(OleDbConnection conn)
        {
            string ranking = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // Returns the ranking for the BAN currently shown in UCode_lbl, or "" when RANKING has
            // no matching row. OleDb binds "?" placeholders by position, so the parameter name is
            // only a label.
            string Cmd_Str = "SELECT ranking "
                           + " FROM RANKING "
                           + " WHERE ban = ? ";
            OleDbCommand cmd = new OleDbCommand(Cmd_Str, conn);
            cmd.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            // Only the first matching row is read, and any further matches are ignored.
            if (dr.Read())
            {
                ranking = dr["ranking"].ToString();
            }
            dr.Close();

            return ranking;
        }

        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string ranking = "";
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // Works like RANKING_DataBind but reads TOPNUM from TOP5000, matching TOPCCC against
            // the same BAN. It returns "" when there is no match.
            string Cmd_Str = "SELECT TOPNUM "
                           + " FROM TOP5000 "
                           + " WHERE TOPCCC = ? ";
            OleDbCommand cmd = new OleDbCommand(Cmd_Str, conn);
            cmd.Parameters.AddWithValue("@TOPCCC", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                ranking = dr["TOPNUM"].ToString();
            }
            dr.Close();

            return ranking;
        }

        /// <summary>
        /// 產品介紹
        /// </summary>
        /// <param name="conn"></param>
        private void Product_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            // Joins HS code rows to IMPORT on HscodeID = CCC and keeps only rows for the current
            // BAN. The product grid shows Desc_Chi or Desc_Eng (chosen in ChangeBindData),
            // HscodeID and IMPVAL_1.
            string Cmd_Str = "SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE, IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1 "
                           + " FROM CDHSCODE LEFT OUTER JOIN IMPORT ON CDHSCODE.HscodeID = IMPORT.CCC "
                           + " WHERE BAN = ? ";

            OleDbCommand cmd = new OleDbCommand(Cmd_Str, conn);
            cmd.Parameters.AddWithValue("@BAN", UCode_lbl.Text.Trim());
            OleDbDataReader dr = cmd.ExecuteReader();
            ProductDataSource.DataSource = dr;
            dr.Close();

            // Both lookups use the BAN now shown in UCode_lbl, so they describe the same current
            // row as the product query.
            string ranking = RANKING_DataBind(conn);
            string top5000 = TOP5000_DataBind(conn);

            //  1- 10  four star
            // 11- 100  three star
            //101- 500  two star
            //501-2251  one star
            //           no rank
            if (ranking.Trim() != "")
            {
                // A ranking that is not a whole number makes int.Parse throw a FormatException.
                // The branches are tested in order, so a boundary value takes the first branch
                // that matches. For example, 57 gives star3, 100 gives star3, 500 gives star2,
                // 2251 gives star1, and 3000 or 0 gives the empty image.
                int sequence = int.Parse(ranking.Trim());
                if (sequence >= 1 && sequence <= 10)
                {
                    pictureBox1.Image = Properties.Resources.star4;
                }
                else if (sequence >= 11 && sequence <= 100)
                {
                    pictureBox1.Image = Properties.Resources.star3;
                }
                else if (sequence >= 100 && sequence <= 500)
                {
                    pictureBox1.Image = Properties.Resources.star2;
                }
                else if (sequence >= 500 && sequence <= 2251)
                {
                    pictureBox1.Image = Properties.Resources.star1;
                }
                else
                {
                    pictureBox1.Image = Properties.Resources.empty;
                }
            }
            else
            {
                // No ranking row, or a blank ranking, shows the empty image.
                pictureBox1.Image = Properties.Resources.empty;
            }

            if (top5000.Trim() != "")
            {
                // For example, a TOPNUM of "123" shows "(R123)" beside both the Chinese and the
                // English company name.
                lbl_R5000.Text = "(R" + top5000.Trim() + ")";
                lbl_R5000EN.Text = "(R" + top5000.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }
        }

        /// <summary>
        /// Sets the window title, grid headers, field captions and tooltips from LocalString for
        /// "zh" or from LocalString_en for "en". Any other culture leaves the designer texts
        /// unchanged.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            //根據不同語系改變TEXT
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ImporterMenuItem + "-----" + LocalString.ImporterShoppingcarItem;
                Column2.HeaderText   = LocalString.CompanyName;
                Column3.HeaderText   = LocalString.TEL;
                Column4.HeaderText   = LocalString.Address;
                Column5.HeaderText   = LocalString.EMAIL;
                lbl_CompanyName.Text = LocalString.CompanyName;
                lbl_CompanyEnName.Text = LocalString.CompanyName;
                lbl_Executive.Text   = LocalString.Executive;
                lbl_Address.Text     = LocalString.Address;
                lbl_Code.Text        = LocalString.Code;
                lbl_TEL.Text         = LocalString.TEL;
                lbl_FAX.Text         = LocalString.FAX;
                lbl_EMAIL.Text       = LocalString.EMAIL;
                lbl_URL.Text         = LocalString.URL;
                lbl_UCode.Text       = LocalString.UCode;
                lbl_EYEAR.Text       = LocalString.EYEAR;
                lbl_PRODUCT.Text     = LocalString.Product;
                btn_Print.ToolTipText   = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText      = LocalString.PrintAll;
                btn_PrintProduct.ToolTipText     = LocalString.PrintProduct;
                btn_Open.ToolTipText          = LocalString.Open;
                btn_SaveSelected.ToolTipText = LocalString.SaveSelected;
                btn_Save.ToolTipText = LocalString.Save;
                btn_Close.ToolTipText = LocalString.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;
                tabPage1.Text        = LocalString.Information;
                Column10.HeaderText  = LocalString.PHSCODE;
                Column9.HeaderText   = LocalString.ImportVolume;
            }
            //根據不同語系改變TEXT
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ImporterMenuItem + "-----" + LocalString_en.ImporterShoppingcarItem;
                Column2.HeaderText              = LocalString_en.CompanyName;
                Column3.HeaderText              = LocalString_en.TEL;
                Column4.HeaderText              = LocalString_en.Address;
                Column5.HeaderText              = LocalString_en.EMAIL;
                lbl_CompanyName.Text    = LocalString_en.CompanyName;
                lbl_CompanyEnName.Text  = LocalString_en.CompanyName;
                lbl_Executive.Text      = LocalString_en.Executive;
                lbl_Address.Text        = LocalString_en.Address;
                lbl_Code.Text           = LocalString_en.Code;
                lbl_TEL.Text            = LocalString_en.TEL;
                lbl_FAX.Text            = LocalString_en.FAX;
                lbl_EMAIL.Text          = LocalString_en.EMAIL;
                lbl_URL.Text            = LocalString_en.URL;
                lbl_UCode.Text          = LocalString_en.UCode;
                lbl_EYEAR.Text = LocalString_en.EYEAR;
                lbl_PRODUCT.Text        = LocalString_en.Product;
                btn_Print.ToolTipText   = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                btn_Open.ToolTipText = LocalString_en.Open;
                btn_SaveSelected.ToolTipText = LocalString_en.SaveSelected;
                btn_Save.ToolTipText = LocalString_en.Save;
                btn_Close.ToolTipText = LocalString_en.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;
                tabPage1.Text           = LocalString_en.Information;
                Column10.HeaderText     = LocalString_en.PHSCODE;
                Column9.HeaderText      = LocalString_en.ImportVolume;
            }
            else
            {
            }
        }

        //改變資料繫結地方
        private void ChangeBindData(string i_CurrentCulture)
        {
            //繫結表示層
            CompanyName_lbl.DataBindings.Clear();
            // Each label is cleared before a new binding is added. Adding a second binding to the
            // same Text property throws, so this lets ChangeBindData run again through ReLoadData
            // or Open.
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();

            // Formatting is enabled on each binding, and every binding reads from bindingSource1,
            // so a label shows that column of the current importer row.
            CompanyName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHCOMPANY", true));
            CompanyEnName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENCOMPANY", true));
            Code_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ZIPCODE", true));
            TEL_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TEL1", true));
            FAX_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "FAX1", true));
            EMAIL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EMAIL1", true));
            URL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WEBSITE", true));
            UCode_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BAN", true));
            EYEAR_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EYEAR", true));

            //根據不同語系改變TEXT
            if (i_CurrentCulture == "zh")
            {
                //綁定Data Source
                Column2.DataPropertyName = "CHCOMPANY";
                // Only the company-name and address grid columns, the executive and address
                // labels, and the product description column change with culture. The labels bound
                // above are the same for both cultures.
                Column4.DataPropertyName = "CHADD";
                //繫結表示層
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHEXEC", true));
                Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHADD", true));
                Column8.DataPropertyName = "Desc_Chi";
            }
            else if (i_CurrentCulture == "en")
            {
                //綁定Data Source
                Column2.DataPropertyName = "ENCOMPANY";
                Column4.DataPropertyName = "ENADD";
                //繫結表示層
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENEXEC", true));
                Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENADD", true));
                Column8.DataPropertyName = "Desc_Eng";
            }
            else
            {
            }
        }

        //重新讀取語言畫面
        public void ReLoadData(string i_CurrentCulture)
        {
            //改變畫面語系
            ChangeUI(i_CurrentCulture);

            //改變資訊繫結
            ChangeBindData(i_CurrentCulture);
        }

        //開啟HOME PAGE
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts whatever the URL label currently shows, which is the WEBSITE value of the
            // current row, through the shell.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }

        //開啟EMAIL
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strEmail = ((LinkLabel)sender).Text.Trim();
            if (strEmail != "")
            {
                strEmail = "mailto:" + strEmail;
                System.Diagnostics.Process.Start(strEmail);
            }
        }

        /// <summary>
        /// ShowMethod is reset first, so cancelling the option dialog returns early and leaves it
        /// empty. The dialog is the Chinese one only for "zh"; every other culture uses the English
        /// one.
        /// </summary>
        private void btn_Print_Click_1(object sender, EventArgs e)
        {
            //記錄選項
            ((MainForm)MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION ctOptionForm = new ImporterFormUSEOPTION();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ctOptionForm = new ImporterFormUSEOPTION_EN();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).importercommonlist.Clear();
            ((MainForm)MdiParent).importercommonlist.Add(UCode_lbl.Text);
            //呼叫報表
            ImporterFormREPORTER ctPrintForm = new ImporterFormREPORTER();
            // Only the current row's BAN is placed in importercommonlist, and mode "A" asks the
            // report form to print the BANs in that list.
            ctPrintForm.MdiParent = this.MdiParent;
            ctPrintForm.ActionString = "A";
            ctPrintForm.Show();
        }

        /// <summary>
        /// Follows the same option-dialog flow as btn_Print_Click_1, but fills importercommonlist
        /// from the rows whose checkbox is ticked.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            //記錄選項
            ((MainForm)MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION ctOptionForm = new ImporterFormUSEOPTION();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ctOptionForm = new ImporterFormUSEOPTION_EN();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }


            ((MainForm)MdiParent).importercommonlist.Clear();

            foreach (DataGridViewRow row in gv.Rows)
            {
                DataGridViewCheckBoxCell cell   = (DataGridViewCheckBoxCell)row.Cells[0];
                // Cell index 5 is the hidden Column6, bound to BAN, so ticked rows contribute
                // their BAN values.
                DataGridViewTextBoxCell cell_str = (DataGridViewTextBoxCell)row.Cells[5];

                // FormattedValue is used because an untouched checkbox cell has no Value yet but
                // formats as false.
                if ((bool)cell.FormattedValue == true)
                {
                    ((MainForm)MdiParent).importercommonlist.Add(cell_str.Value);
                }
            }
            //呼叫報表
            ImporterFormREPORTER ctPrintForm = new ImporterFormREPORTER();
            ctPrintForm.MdiParent = this.MdiParent;
            ctPrintForm.ActionString = "A";
            ctPrintForm.Show();
        }

        /// <summary>
        /// Uses the same option dialog as the other print buttons, then clears importercommonlist
        /// and sends a query instead of BAN values.
        /// </summary>
        private void btn_PrintAll_Click_1(object sender, EventArgs e)
        {
            //記錄選項
            ((MainForm)MdiParent).ShowMethod = "";
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            if (i_CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION ctOptionForm = new ImporterFormUSEOPTION();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ctOptionForm = new ImporterFormUSEOPTION_EN();
                if (ctOptionForm.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = ctOptionForm.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).importercommonlist.Clear();

            //呼叫報表
            ImporterFormREPORTER ctPrintForm = new ImporterFormREPORTER();
            MainForm mdif = (MainForm)MdiParent;

            // Rebuilds the same query as Importer_DataBind, so mode "B" reports every importer
            // that the grid can show.
            string Sql_Content = "Select * from CDBASIC WHERE 1=2";//預設不出資料
            if (mdif.importerlist.Count > 0)
            {
                Sql_Content = "Select * from CDBASIC WHERE 1=1  ";
                Sql_Content = Sql_Content + " AND BAN IN (" + FormateArrayList(mdif.importerlist) + ")";
            }
            Sql_Content += " AND [IMP]='1' ";

            ctPrintForm.MdiParent = this.MdiParent;
            ctPrintForm.ActionString = "B";
            ctPrintForm.ActionSql = Sql_Content;
            ctPrintForm.Show();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing closes and removes this MDI child.
            Dispose();
        }

        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and its checkbox column are read-only, so ticks are toggled here in code.
            // Only clicks on column 0 of a data row (RowIndex ≥ 0) do this, which excludes the
            // header row.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];

                if ((bool)cell.FormattedValue == true)
                {
                    cell.Value = false;
                }
                else
                {
                    cell.Value = true;
                }
            }
            // This runs on any cell click, including header clicks, and reloads products, stars
            // and rank for the current row on a new connection.
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            //產品介紹
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Joins importerlist with commas and drops the trailing comma. For example, {"A","B"}
            // becomes "A,B", and an empty list writes an empty file.
            string str    = "";
            MainForm mdif = (MainForm)this.MdiParent;
            ArrayList ar_forcus = mdif.importerlist;
            for (int i = 0; i < ar_forcus.Count; i++)
            {
                str = str + ar_forcus[i].ToString() + ",";
            }
            if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = saveFileDialog1.FileName;
            // An existing file is removed first, so the new file holds only the joined list.
            if (fileName != "" && File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (fileName != "")
            {
                StreamWriter sw = File.CreateText(fileName);
                sw.Write(str);
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Loads a comma-separated BAN list (the format written by the Save buttons) into
        /// importerlist, replacing its previous contents. The form then reloads in the same order
        /// as on load.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string strOpenFileDialog = openFileDialog1.FileName;

            if (File.Exists(strOpenFileDialog))
            {
                StreamReader sr   = File.OpenText(strOpenFileDialog);
                string strContext = sr.ReadToEnd();
                sr.Close();
                //把字串轉成陣列
                string[] str = FormateStringToArray(strContext);
                //先把之前的登錄清空
                ((MainForm)MdiParent).importerlist.Clear();
                for (int i = 0; i < str.Length; i++)
                {
                    ((MainForm)MdiParent).importerlist.Add(str[i]);
                }

                // Any exception during the reload is caught and discarded without a message.
                try
                {
                    OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
                    conn.Open();
                    //Databind
                    Importer_DataBind(conn);
                    //取出語言文字資料
                    string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
                    //改變畫面語系
                    ChangeUI(i_CurrentCulture);
                    //改變資訊繫結
                    ChangeBindData(i_CurrentCulture);
                    // The details now show another company; its products, stars and rank follow it.
                    Product_DataBind(conn);
                    conn.Close();
                    conn.Dispose();
                }
                catch (Exception)
                {

                }
            }
        }

        private string[] FormateStringToArray(string s)
        {
            char[] cArray = s.ToCharArray();
            // Counts commas to find the number of pieces: "A,B,C" has two commas, so ulimit is 3.
            // Split with a limit of 3 then returns {"A","B","C"}. An empty file gives ulimit 1 and
            // a single "" element, so importerlist ends up holding one empty BAN.
            int ulimit    = 1;//upper bounds

            for (int i = 0; i < cArray.Length; i++)
            {
                if (cArray[i].ToString() == ",")
                {
                    ulimit++;
                }
            }
            string[] strArray = null;

            string delim = ",";

            char[] delimiters = delim.ToCharArray();

            for (int j = 0; j <= ulimit; j++)
            {
                strArray = s.ToString().Split(delimiters, ulimit);
            }
            return strArray;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // Clicks on the page or its name panels move focus to txt_FOCUS, which the designer
            // gives zero width.
            txt_FOCUS.Focus();
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // Load maximizes the window, and a double-click on the toolbar restores it to normal
            // size.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The navigator rewrites its position text whenever the current row changes, so this
        /// reloads the product grid, star image and R labels for each row moved to.
        /// </summary>
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            //產品介紹
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Works like btn_Save_Click, but saves only the BANs of ticked rows (cell index 5) instead
        /// of the whole importerlist.
        /// </summary>
        private void btn_SaveSelected_Click(object sender, EventArgs e)
        {
            string str = "";
            ArrayList ARForcus = new ArrayList();

            foreach (DataGridViewRow row in gv.Rows)
            {
                DataGridViewCheckBoxCell cell    = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell cell_str = (DataGridViewTextBoxCell)row.Cells[5];

                if ((bool)cell.FormattedValue == true)
                {
                    ARForcus.Add(cell_str.Value);
                }
            }

            for (int i = 0; i < ARForcus.Count; i++)
            {
                str = str + ARForcus[i].ToString() + ",";
            }
            if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = saveFileDialog1.FileName;
            if (fileName != "" && File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (fileName != "")
            {
                StreamWriter sw = File.CreateText(fileName);
                sw.Write(str);
                sw.Close();
                sw.Dispose();
            }
        }

        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).CurrentObject = "importer";
            ((MainForm)MdiParent).CurrentID = UCode_lbl.Text;
            // CurrentObject and CurrentID are set on MainForm just before ProductForm is created,
            // so they hold this importer's BAN when that form starts.
            ProductForm ctImporterShowForm = new ProductForm();
            ctImporterShowForm.MdiParent = this.MdiParent;
            ctImporterShowForm.Show();
        }
    }
}

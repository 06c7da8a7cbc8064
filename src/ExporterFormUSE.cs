/*
 * Lets the user search the GENERAL table of an OLE DB database by category, region and keyword,
 * shows the hits in a grid, and shows the current row's details on a tab below. On load one
 * connection fills both lookup combo boxes, each headed by an "all" row with ID 0. It then sets
 * culture-dependent captions, queries GENERAL into bindingSource1, and binds the detail labels and
 * the grid's name column to that same source. Because the grid, the navigator bar and the detail
 * labels all share bindingSource1, moving its position updates all three. Changing a lookup list
 * or pressing search runs the query again and rebinds; the print buttons store the chosen format
 * and row IDs on the MainForm MDI parent and then open a report window.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using TalraVik.Properties;

namespace TalraVik
{
    public partial class ExporterFormUSE : Form
    {
        /// <summary>
        /// Only builds the controls; no data is loaded until the Load event, which expects
        /// MdiParent to be a MainForm.
        /// </summary>
        public ExporterFormUSE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the lookup lists and ddlist1 must hold items before GENERAL_DataBind
        /// reads their SelectedIndex values, and ChangeBindData must run after bindingSource1 has a
        /// table so the label bindings can find their columns.
        /// </summary>
        private void ExporterFormUSE_Load(object sender, EventArgs e)
        {
            // One connection is shared by the three data-bind helpers; each reopens it only if it
            // finds it closed.
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();

            // 資料項目
            CODELIST_DataBind(conn);

            // 洲別
            REGION_DataBind(conn);

            //抓模式是中文(zh)或英文(en)
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            //根據不同的語系文化加入字串
            //並把DataGridViewHeader 以LocalString中。對應的字串加入
            //要在databind之前做定義使用者介面
            ChangeUIBeforeDataBind(i_CurrentCulture);

            // 連results 
            GENERAL_DataBind(conn);

            // Navagater Bar、GridView兩個子類別要再加入格式設定

            ChangeUI(i_CurrentCulture);

            // GridView兩個子類別要再加入格式設定
            ChangeBindData(i_CurrentCulture);

            // The DataTables filled here stay in memory, so the grid and labels keep their data
            // after the connection is closed.
            conn.Close();
            conn.Dispose();
         
            WindowState = FormWindowState.Maximized;

        }

        //子類別類別欄位
        private void CODELIST_DataBind(OleDbConnection conn)
        {
            // Lets a caller pass a closed connection; an open one is used as it is.
            if (conn.State == ConnectionState.Closed)
            { conn.Open(); }

            ddlist_CODELIST.Items.Clear();

            // Ordering by ID keeps the list order stable; the synthetic "all" row is placed ahead
            // of these rows afterwards.
            string strSql = "Select * from CODELIST ORDER BY ID ";

            OleDbDataAdapter sda = new OleDbDataAdapter(strSql, conn);
            DataSet ds = new DataSet();
            sda.Fill(ds, "CODELIST");
            DataTable dt = ds.Tables["CODELIST"];


            // The extra row is added only to the in-memory table and is never written back.
            // GENERAL_DataBind treats index 0, which is this row, as "no filter".
            DataRow newrow = dt.NewRow();
            newrow["ChiName"] = "全部";
            newrow["EngName"] = "ALL";
            newrow["ID"] = 0;

            // Inserting at position 0 rather than appending is what makes SelectedIndex 0 mean
            // "all" in both GENERAL_DataBind and btn_PrintAll_Click.
            dt.Rows.InsertAt(newrow, 0);

            ddlist_CODELIST.DataSource = dt;
            // SelectedValue is therefore the row's ID, which the query builders put straight into
            // the SQL as the [CLASS] value. For example, a row with ID 3 gives "AND [CLASS] = 3".
            ddlist_CODELIST.ValueMember = "ID";//index 傳回來資料問題
            // Starts in Chinese; ChangeBindData switches this to EngName for the "en" culture
            // without fetching the data again.
            ddlist_CODELIST.DisplayMember = "ChiName";

            ds.Dispose();
        }
        //洲別欄位
        private void REGION_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            { conn.Open(); }

            ddlist_REGION.Items.Clear();

            // Same pattern as CODELIST_DataBind: the rows are ordered by ID and an "all" row with
            // ID 0 is put at index 0.
            string strSql = "Select * from REGION  ORDER BY ID ";

            OleDbDataAdapter sda = new OleDbDataAdapter(strSql, conn);
            DataSet ds = new DataSet();
            sda.Fill(ds, "REGION");
            DataTable dt = ds.Tables["REGION"];

            DataRow newrow = dt.NewRow();
            newrow["ChiName"] = "全部";
            newrow["EngName"] = "ALL";
            newrow["ID"] = 0;

            dt.Rows.InsertAt(newrow, 0);

            ddlist_REGION.DataSource = dt;
            // The chosen ID becomes the [AREA] value in the query; for example, ID 2 adds "AND
            // [AREA] = 2".
            ddlist_REGION.ValueMember = "ID";//index 傳回來資料問題
            ddlist_REGION.DisplayMember = "ChiName";

            ds.Dispose();
        }

        private void GENERAL_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            { conn.Open(); }
            // "WHERE 1=1" lets every optional filter below be appended as "AND ..." whether or not
            // an earlier one was added.
            string strSql = "Select * FROM [GENERAL] WHERE 1=1 ";
            // The keyword is wrapped for a contains-match; for example, "123" becomes "%123%". It
            // is only used when a LIKE clause is added.
            string strLike = "%" + txt_KeyWord.Text.Trim() + "%";
            int likeCount = 0;

            // A filter is added only when the list has rows and the chosen row is not the "all"
            // row at index 0.
            if (ddlist_CODELIST.Items.Count != 0 && ddlist_CODELIST.SelectedIndex != 0)
            {
                strSql += " AND [CLASS] = " + ddlist_CODELIST.SelectedValue + " ";
            }
            if (ddlist_REGION.Items.Count != 0 && ddlist_REGION.SelectedIndex != 0)
            {
                strSql += " AND [AREA] = " + ddlist_REGION.SelectedValue + " ";
            }
            // 關鍵字查詢
            if (ddlist1.SelectedIndex == 0)
            {
                // In each branch an empty or all-space keyword adds no clause and leaves likeCount
                // at 0. A ddlist1 index outside 0–3, such as -1, also adds none.
                if (txt_KeyWord.Text.Trim() != "")
                {
                    // Four positional markers here, so likeCount must be 4 for the parameter loop
                    // below to fill each of them.
                    strSql += " AND ( TEL LIKE ? OR FAX LIKE ? OR [ENNAME] LIKE ? OR [CNNAME] LIKE ?)";
                    likeCount = 4;
                }
            }
            else if (ddlist1.SelectedIndex == 1)
            {
                if (txt_KeyWord.Text.Trim() != "")
                {
                    strSql += " AND ( TEL LIKE ?)";
                    likeCount = 1;
                }
            }
            else if (ddlist1.SelectedIndex == 2)
            {
                if (txt_KeyWord.Text.Trim() != "")
                {
                    strSql += " AND ( FAX LIKE ?)";
                    likeCount = 1;
                }
            }
            else if (ddlist1.SelectedIndex == 3)
            {
                if (txt_KeyWord.Text.Trim() != "")
                {
                    strSql += " AND ( [ENNAME] LIKE ? OR [CNNAME] LIKE ?)";
                    likeCount = 2;
                }
            }

            OleDbDataAdapter sda = new OleDbDataAdapter(strSql, conn);
            // OLE DB binds "?" markers by position, not by name, so one parameter is added per
            // marker, each holding the same pattern. If likeCount did not equal the number of
            // markers, the query would fail or bind the wrong values.
            for (int i = 0; i < likeCount; i++)
            {
                sda.SelectCommand.Parameters.AddWithValue("?", strLike);
            }
            DataSet ds = new DataSet();
            sda.Fill(ds, "GENERAL");
            // Setting a new table on bindingSource1 refreshes the grid, the navigator count and
            // the bound detail labels together, and moves the position back to the first row.
            bindingSource1.DataSource = ds.Tables["GENERAL"];
            ds.Dispose();
        }

        //根據不同的語系文化加入字串
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
            // Cleared first so that calling this again from ReLoadData does not add the entries
            // twice.
            ddlist1.Items.Clear();

            // Only "zh" and "en" add entries. Their order must match the index checks in
            // GENERAL_DataBind and btn_PrintAll_Click: 0 is all four fields, 1 is TEL, 2 is FAX
            // and 3 is the two name fields.
            if (i_CurrentCulture == "zh")
            {
                ddlist1.Items.AddRange(
                    new object[] {
                "全部",
                "電話",
                "傳真",
                "單位名稱"});
            }
            else if (i_CurrentCulture == "en")
            {
                ddlist1.Items.AddRange(
                    new object[] {
                "ALL",
                "TEL",
                "FAX",
                "Name"});
            }

            // Resets the keyword scope to all fields each time the list is rebuilt, including when
            // the culture changes.
            ddlist1.SelectedIndex = 0;
        }

        // 根據不同的語系文化加入字串
        private void ChangeUI(string i_CurrentCulture)
        {
            // Any culture other than "zh" or "en" leaves every caption as it already is.
            if (i_CurrentCulture == "zh")
            {
                //使用者介面
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterUSearchItem;

                // DataGripView <=========================================
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;//電話
                Column4.HeaderText = LocalString.FAX;//傳真
                Column5.HeaderText = LocalString.EMAIL;//E-mail


                //下面
                lbl_CNNAME.Text = LocalString.CompanyName;
                lbl_ENNAME.Text = LocalString.CompanyName;//公司英文名稱
                lbl_Address.Text = LocalString.Address;//公司位址
                lbl_Code.Text = LocalString.Code;//郵政編號
                lbl_TEL.Text = LocalString.TEL;//電話
                lbl_FAX.Text = LocalString.FAX;//傳真
                lbl_EMAIL.Text = LocalString.EMAIL;//E-mail
                lbl_URL.Text = LocalString.URL;//URL


                //tool Strip選項
                btn_Search.ToolTipText = LocalString.Search;
                btn_Print.ToolTipText = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString.PrintAll;
                btn_Close.ToolTipText = LocalString.Close;


                //Navigator Bar
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;

                // The detail tab caption follows the same culture as the grid headers.
                tabPage1.Text = LocalString.Information;
            }
            else if (i_CurrentCulture == "en")
            {
                // 使用者介面
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterUSearchItem;

                // DataGripView <=========================================
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.FAX;
                Column5.HeaderText = LocalString_en.EMAIL;

                lbl_CNNAME.Text = LocalString_en.CompanyName;
                lbl_ENNAME.Text = LocalString_en.CompanyName;
                lbl_Address.Text = LocalString_en.Address;
                lbl_Code.Text = LocalString_en.Code;
                lbl_TEL.Text = LocalString_en.TEL;
                lbl_FAX.Text = LocalString_en.FAX;
                lbl_EMAIL.Text = LocalString_en.EMAIL;
                lbl_URL.Text = LocalString_en.URL;

                //tool Strip選項
                btn_Search.ToolTipText = LocalString_en.Search;
                btn_Print.ToolTipText = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_Close.ToolTipText = LocalString_en.Close;


                //Navigator Bar
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;

                tabPage1.Text = LocalString_en.Information;
            }

        }

        // 綁定資料
        private void ChangeBindData(string i_CurrentCulture)
        {
            // clear data banding舊的資料
            txt_ID.DataBindings.Clear();
            // Each control must lose its old "Text" binding before a new one is added, because a
            // second binding to the same property is rejected. The search and list handlers call
            // this on every refresh and depend on this clearing.
            CNNAME_lbl.DataBindings.Clear();
            ENNAME_lbl.DataBindings.Clear();
            Address_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();

            //add  data banding
            txt_ID.DataBindings.Add(new Binding("Text", bindingSource1, "ID", true));
            // The true argument turns on formatting, so DBNull values show as empty text rather
            // than failing to convert.
            CNNAME_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CNNAME", true));
            ENNAME_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENNAME", true));
            // The address label is bound to ENADD in both cultures.
            Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENADD", true));
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIP", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));

            //add  data GRIDVIEW comlum banding
            if (i_CurrentCulture == "zh")
            {
                // Culture changes only which field Column2 and the two lookup lists display; the
                // rows already loaded stay the same.
                Column2.DataPropertyName = "CNNAME";
                ddlist_CODELIST.DisplayMember = "ChiName";
                ddlist_REGION.DisplayMember = "ChiName";
            }
            else if (i_CurrentCulture == "en")
            {
                Column2.DataPropertyName = "ENNAME";
                ddlist_CODELIST.DisplayMember = "EngName";
                ddlist_REGION.DisplayMember = "EngName";
            }

        }

        /// <summary>
        /// Re-localizes an open form without querying again. Because ddlist1 is reset to index 0,
        /// the keyword scope shown may differ from the one used by the last query until the next
        /// search.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }

        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The text comes from the WEBSITE binding, so it is whatever the current record holds.
            string strUrl = ((LinkLabel)sender).Text.Trim();
            if (!strUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !strUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                strUrl = "http://" + strUrl;
            }
            Uri uri;
            // Only values that parse as absolute http or https URIs are handed to the shell;
            // anything else is ignored without a message.
            if (Uri.TryCreate(strUrl, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strEmail = ((LinkLabel)sender).Text.Trim();
            // An empty EMAIL value does nothing; otherwise the address is opened as a mailto: URI
            // through the shell.
            if (strEmail != "")
            {
                strEmail = "mailto:" + strEmail;
                System.Diagnostics.Process.Start(strEmail);
            }
        }

        //======= DATAGRID EVENT START ========
        // 當改變全部跟洲別時 
        private void ddlist_REGION_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each handler opens its own connection because the one from Load has already been
            // closed and disposed.
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();

            // 連results 
            GENERAL_DataBind(conn);

            //抓模式是中文(zh)或英文(en)
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            // Navagater Bar、GridView兩個子類別要再加入格式設定
            ChangeUI(i_CurrentCulture);

            // GridView兩個子類別要再加入格式設定
            ChangeBindData(i_CurrentCulture);
            conn.Close();
            conn.Dispose();
        }

        private void ddlist_CODELIST_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same refresh sequence as the region handler: query, captions, then rebinding.
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();

            // 連results 
            GENERAL_DataBind(conn);

            //抓模式是中文(zh)或英文(en)
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            // Navagater Bar、GridView兩個子類別要再加入格式設定
            ChangeUI(i_CurrentCulture);

            // GridView兩個子類別要再加入格式設定
            ChangeBindData(i_CurrentCulture);

            conn.Close();
            conn.Dispose();
        }

        //按搜尋程式要開始
        private void btn_Search_Click(object sender, EventArgs e)
        {
            // The keyword in txt_KeyWord is read inside GENERAL_DataBind, so pressing this button
            // is what applies a new keyword.
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
            conn.Open();

            // 連results 
            GENERAL_DataBind(conn);

            //抓模式是中文(zh)或英文(en)
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            // Navagater Bar、GridView兩個子類別要再加入格式設定
            ChangeUI(i_CurrentCulture);

            // GridView兩個子類別要再加入格式設定
            ChangeBindData(i_CurrentCulture);

            conn.Close();
            conn.Dispose();
        }
        // 開始列印事件 改為報表用新視窗
        private void btn_Print_Click(object sender, EventArgs e)
        {
            //用來區別 網頁或是其他格式print(臨時方案)
            ((MainForm)MdiParent).ShowMethod = "";

            //抓模式是中文(zh)或英文(en)
            //先select print type
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            // Any culture other than "zh" gets the English option dialog. ShowMethod was cleared
            // above, so a cancelled dialog leaves it empty.
            if (i_CurrentCulture == "zh")
            {

                ImporterFormUSEOPTION OtherChooseListForms = new ImporterFormUSEOPTION();
                //檢查回傳值是不是報表輸出格式
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;

                }
                else
                {
                    // Cancelling the format dialog stops here, so no report window opens.
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN OtherChooseListForms = new ImporterFormUSEOPTION_EN();
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)MdiParent).usefullist.Clear();
            ((MainForm)MdiParent).usefullist.Add(txt_ID.Text);
            // usefullist now holds only the current record's ID, taken from the zero-width txt_ID
            // box that is bound to ID.
            ExporterFormUSEREPORTER frm = new ExporterFormUSEREPORTER();
            frm.MdiParent = this.MdiParent;
            // "A" is the same action as Print Selected; the two differ only in which IDs are
            // placed in usefullist.
            frm.ActionString = "A";
            frm.Show();
        }

        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            //用來區別 網頁或是其他格式print(臨時方案)
            ((MainForm)MdiParent).ShowMethod = "";

            //抓模式是中文(zh)或英文(en)
            //先select print type
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {

                ImporterFormUSEOPTION OtherChooseListForms = new ImporterFormUSEOPTION();
                //檢查回傳值是不是報表輸出格式
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;

                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN OtherChooseListForms = new ImporterFormUSEOPTION_EN();
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            //指定會被印出的項目
            ((MainForm)MdiParent).usefullist.Clear();
            // Every grid row is checked, not only the visible ones. Cells are indexed by column
            // position, so reordering the columns on screen does not change which cell is read.
            foreach (DataGridViewRow dr in gv.Rows)
            {
                DataGridViewCheckBoxCell dc = (DataGridViewCheckBoxCell)dr.Cells[0];
                // Cell 5 is Column6, the hidden column bound to ID.
                DataGridViewTextBoxCell idCell = (DataGridViewTextBoxCell)dr.Cells[5];
                // An unchecked cell's null value formats as false, so only rows ticked through
                // gv_CellClick are added.
                if ((bool)dc.FormattedValue)
                {
                    ((MainForm)MdiParent).usefullist.Add(idCell.Value);
                }
            }
            ExporterFormUSEREPORTER frm = new ExporterFormUSEREPORTER();
            frm.MdiParent = this.MdiParent;
            frm.ActionString = "A";
            frm.Show();
        }

        private void btn_PrintAll_Click(object sender, EventArgs e)
        {

            //用來區別 網頁或是其他格式print(臨時方案)
            ((MainForm)MdiParent).ShowMethod = "";

            //抓模式是中文(zh)或英文(en)
            //先select print type
            string i_CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (i_CurrentCulture == "zh")
            {

                ImporterFormUSEOPTION OtherChooseListForms = new ImporterFormUSEOPTION();
                //檢查回傳值是不是報表輸出格式
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;

                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN OtherChooseListForms = new ImporterFormUSEOPTION_EN();
                if (OtherChooseListForms.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = OtherChooseListForms.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)MdiParent).exportercommonlist.Clear();
            // Print All passes a filter instead of an ID list, so exportercommonlist is emptied
            // and the report gets SQL text.
            ExporterFormUSEREPORTER frm = new ExporterFormUSEREPORTER();
             
            // The filter is rebuilt as SQL text because the report window takes it as ActionSql.
            // The keyword here matches the same fields that ddlist1 selects for the grid.
            string strSql = "Select * FROM [GENERAL] WHERE 1=1 ";

            // The category and region filters repeat GENERAL_DataBind, so the report covers the
            // same rows as the grid.
            if (ddlist_CODELIST.Items.Count != 0 && ddlist_CODELIST.SelectedIndex != 0)
            {
                strSql += " AND [CLASS] = " + ddlist_CODELIST.SelectedValue + " ";
            }

            if (ddlist_REGION.Items.Count != 0 && ddlist_REGION.SelectedIndex != 0)
            {
                strSql += " AND [AREA] = " + ddlist_REGION.SelectedValue + " ";
            }
            // Single quotes are doubled because the keyword is placed inside a quoted SQL literal;
            // for example, ab'c becomes ab''c.
            string strKeyWord = txt_KeyWord.Text.Trim().Replace("'", "''");
            if (strKeyWord != "")
            {
                // For the keyword 12 this gives '%12%', the literal form of the parameter
                // GENERAL_DataBind binds.
                string strLikeText = "'%" + strKeyWord + "%'";
                // The branches follow the same ddlist1 indexes as GENERAL_DataBind, so both
                // queries match the same fields.
                if (ddlist1.SelectedIndex == 0)
                {
                    strSql += " AND ( TEL LIKE " + strLikeText + " OR FAX LIKE " + strLikeText
                        + " OR [ENNAME] LIKE " + strLikeText + " OR [CNNAME] LIKE " + strLikeText + ")";
                }
                else if (ddlist1.SelectedIndex == 1)
                {
                    strSql += " AND ( TEL LIKE " + strLikeText + ")";
                }
                else if (ddlist1.SelectedIndex == 2)
                {
                    strSql += " AND ( FAX LIKE " + strLikeText + ")";
                }
                else if (ddlist1.SelectedIndex == 3)
                {
                    strSql += " AND ( [ENNAME] LIKE " + strLikeText + " OR [CNNAME] LIKE " + strLikeText + ")";
                }
            }
            frm.MdiParent = this.MdiParent;
            // "B" with ActionSql tells the report window to run this query instead of using an ID
            // list.
            frm.ActionString = "B";
            frm.ActionSql = strSql;
            frm.Show();
        }
        //======= DATAGRID EVENT END ========

        //當視窗按下叉叉
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing the form removes it and all of its components.
            Dispose();
        }

        //GridView屬性事件
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //當checkbox改變時
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The checkbox column is read-only, so clicks do not toggle it by themselves; this
                // handler flips the value. RowIndex -1, the header row, is excluded above.
                DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];

                // FormattedValue is false for a cell that has never been set, so the first click
                // sets it to true.
                if ((bool)c.FormattedValue)
                {
                    c.Value = false;
                }
                else
                {
                    c.Value = true;
                }
            }
        }

        // 當點到tabpage1時自動focus
        private void tabPage1_Click(object sender, EventArgs e)
        {
            // txt_FOCUS has zero width, so clicking the tab moves focus to a control the user
            // cannot see.
            this.txt_FOCUS.Focus();
        }

        // 點兩下toolStrip1會自動還原
        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // Undoes the maximize that Load applies.
            WindowState = FormWindowState.Normal;
        }

        //===GRISVIEW資料來源更新切換TEST用==
        private void gv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
    }
}

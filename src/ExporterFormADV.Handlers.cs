/*
 * Handles the events and data binding of a Windows Forms exporter search form. A search loads
 * exporter rows through OleDb into bindingSource1, and the detail labels are bound to that source.
 * The label holding the current BAN then drives per-company lookups: the product rows, a RANKING
 * value shown as a star image and a TOP5000 number. Each reload follows one order: fill the
 * exporter table, set culture texts with ChangeUI, rebind with ChangeBindData, then call
 * Product_DataBind, which must come last because it reads UCode_lbl.Text. The culture string, "zh"
 * or "en", is read from the MainForm MDI parent, and other values skip the culture-specific texts
 * and bindings. The print, bookmark and product handlers hand the chosen BANs to other forms
 * through lists and fields on MainForm, which these forms share as state.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections.Generic;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;




namespace TalraVik
{
    public partial class ExporterFormADV : Form
    {
        /// <summary>
        /// Refills bindingSource1 with a fresh "Exporter" table built from the SQL that
        /// GetSearchSQL returns for this connection, replacing whatever the previous search loaded.
        /// </summary>
        private void Exporter_DataBind(OleDbConnection conn)
        { 
            // Opens the connection only when it is Closed, so callers may pass one they already
            // opened; every handler in this file opens it before calling.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // Because the connection is already open, Fill leaves it open afterwards, and the
            // callers close it themselves once Product_DataBind has run.
            OleDbDataAdapter _oleDAdapter = new OleDbDataAdapter(GetSearchSQL(conn), conn);
            DataSet _ds = new DataSet();
            _oleDAdapter.Fill(_ds, "Exporter");
            // The labels bound in ChangeBindData follow the current row of bindingSource1, so
            // changing its data source changes what they show.
            bindingSource1.DataSource = _ds.Tables["Exporter"];
            _ds.Dispose();
            
        }

        /// <summary>
        /// Returns the RANKING value for the BAN shown in UCode_lbl as text. It returns "" when no
        /// row matches, and a DBNull ranking also becomes "" through ToString, so callers treat
        /// both cases as no rank.
        /// </summary>
        private string RANKING_DataBind(OleDbConnection conn)
        {
            string _pos = "";
            string _sqlString;
            OleDbCommand _cmd;
            OleDbDataReader _sReader;


            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            _sqlString = "SELECT ranking  FROM RANKING WHERE ban = ? ";

            _cmd = new OleDbCommand(_sqlString, conn);
            // OleDb placeholders are positional, so the "?" name is ignored and only the order of
            // added parameters matters; trimming keeps padding around the bound BAN from breaking
            // the match.
            _cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            _sReader = _cmd.ExecuteReader();
            // Only the first matching row is read; any further rows for the same BAN are ignored.
            if (_sReader.Read())
            {
                _pos = _sReader["ranking"].ToString();
            }
            // The reader is closed before returning because Product_DataBind runs another command
            // on the same connection right after this call.
            _sReader.Close();
            return _pos;
        }

        /// <summary>
        /// Follows the same pattern as RANKING_DataBind against TOP5000: it matches TOPCCC to the
        /// shown BAN and returns TOPNUM as text, or "" when there is no row.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string _pos = "";
            string _sqlString;
            OleDbCommand _cmd;
            OleDbDataReader _sReader;


            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            _sqlString = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";

            _cmd = new OleDbCommand(_sqlString, conn);
            _cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            _sReader = _cmd.ExecuteReader();
            if (_sReader.Read())
            {
                _pos = _sReader["TOPNUM"].ToString();
            }
            _sReader.Close();
            return _pos;
        }

        /// <summary>
        /// Refreshes the company-specific panel for the BAN in UCode_lbl. It binds the product
        /// rows, then turns the ranking into a star image and the TOP5000 number into two labels.
        /// It reads the label instead of taking a key, so it shows whichever row the binding has
        /// put into UCode_lbl at call time.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            string _sqlString;
            OleDbCommand _cmd;
            OleDbDataReader _sReader;

            string _RANKING;
            string _TOP5000;

            int _int_rank;

            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }




            // Each HS code row is paired with EXPORT rows whose CCC equals its HscodeID, and the
            // condition on BAN keeps only the current company's rows.
            _sqlString = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1  FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC WHERE BAN = ? ";

            _cmd = new OleDbCommand(_sqlString, conn);
            _cmd.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            _sReader = _cmd.ExecuteReader();
            ProductDataSource.DataSource = _sReader;
            // The reader is closed here so that RANKING_DataBind can run its own command on the
            // same connection next.
            _sReader.Close();


            _RANKING = RANKING_DataBind(conn);
            _TOP5000 = TOP5000_DataBind(conn);

            // An empty result means there is no ranking row, which leads to the empty image in the
            // outer else.
            if (_RANKING.Trim() != "")
            {
                // int.Parse throws FormatException if the stored ranking is not an integer, which
                // stops the method before any image or TOP5000 label is set.
                _int_rank = int.Parse(_RANKING.Trim());

                // Tiers are tested top down and the first match wins. For example, 7 gives star4,
                // 100 gives star3, 250 gives star2, and 500 gives star2 because the third test is
                // reached first. 2000 gives star1, while 0, negatives and 3000 give the empty
                // image.
                if ((_int_rank >= 1) && (_int_rank <= 10))
                {

                    pictureBox1.Image = TalraVik.Properties.Resources.star4;
                }
                else
                {
                    if ((_int_rank >= 11) && (_int_rank <= 100))
                    {

                        pictureBox1.Image = TalraVik.Properties.Resources.star3;
                    }
                    else
                    {
                        if ((_int_rank >= 100) && (_int_rank <= 500))
                        {

                            pictureBox1.Image = TalraVik.Properties.Resources.star2;
                        }
                        else
                        {
                            if ((_int_rank >= 500) && (_int_rank <= 2251))
                            {

                                pictureBox1.Image = TalraVik.Properties.Resources.star1;
                            }
                            else
                            {

                                pictureBox1.Image = TalraVik.Properties.Resources.empty;
                            }
                        }
                    }
                    
                }
            }
            else
            {
                pictureBox1.Image = TalraVik.Properties.Resources.empty;
            }

            // A TOP5000 value of 37 shows as "(R37)" on both labels; when there is no value both
            // are cleared, so a previous company's number does not stay on screen.
            if (_TOP5000.Trim() != "")
            {
                lbl_R5000.Text = "(R" + _TOP5000.Trim() + ")";
                lbl_R5000EN.Text = "(R" + _TOP5000.Trim() + ")";
            }
            else
            {
                lbl_R5000.Text = "";
                lbl_R5000EN.Text = "";
            }

            
        }

        /// <summary>
        /// Rebuilds the five field lists and five condition lists in the given culture and selects
        /// the blank first entry in each; clearing first keeps repeated calls from appending
        /// duplicates.
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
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



            // In both cultures each condition list gets a blank plus four match kinds, and each
            // field list gets a blank plus twelve fields.
            if (i_CurrentCulture == "zh")
            {
                ddlistcondition1.Items.AddRange(new object[]{
                        "",
                        "包含",
                        "字串開頭",
                        "與字串完全一樣",
                        "不包含"});
                ddlistcondition2.Items.AddRange(new object[] {
                        "",
                        "包含",
                        "字串開頭",
                        "與字串完全一樣",
                        "不包含"});
                ddlistcondition3.Items.AddRange(new object[] {
                            "",
                         "包含",
                         "字串開頭",
                         "與字串完全一樣",
                         "不包含"});
                ddlistcondition4.Items.AddRange(new object[] {
                            "",
                         "包含",
                         "字串開頭",
                         "與字串完全一樣",
                         "不包含"});
                ddlistcondition5.Items.AddRange(new object[] {
                            "",
                         "包含",
                         "字串開頭",
                         "與字串完全一樣",
                         "不包含"});
                ddlist1.Items.AddRange(new object[] {
                            "",
                         "產品",
                         "公司名稱",
                         "出口值",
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
                            "",
                         "產品",
                         "公司名稱",
                         "出口值",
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
                            "",
                         "產品",
                         "公司名稱",
                         "出口值",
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
                            "",
                         "產品",
                         "公司名稱",
                         "出口值",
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
                             "",
                         "產品",
                         "公司名稱",
                         "出口值",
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

            if (i_CurrentCulture == "en")
            {
                ddlistcondition1.Items.AddRange(new object[]{
                        "",
                        "contains",
                        "begins with",
                        "is exactly",
                        "does not contain"});
                ddlistcondition2.Items.AddRange(new object[] {
                        "",
                        "contains",
                        "begins with",
                        "is exactly",
                        "does not contain"});
                ddlistcondition3.Items.AddRange(new object[] {
                            "",
                         "contains",
                         "begins with",
                         "is exactly",
                         "does not contain"});
                ddlistcondition4.Items.AddRange(new object[] {
                            "",
                         "contains",
                         "begins with",
                         "is exactly",
                         "does not contain"});
                ddlistcondition5.Items.AddRange(new object[] {
                            "",
                         "contains",
                         "begins with",
                         "is exactly",
                         "does not contain"});
                ddlist1.Items.AddRange(new object[] {
                            "",
                         "Products",
                         "Company name",
                         "Export Volumn(Unit:US$)",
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
                            "",
                         "Products",
                         "Company name",
                         "Export Volumn(Unit:US$)",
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
                             "",
                         "Products",
                         "Company name",
                         "Export Volumn(Unit:US$)",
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
                                "",
                         "Products",
                         "Company name",
                         "Export Volumn(Unit:US$)",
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
                                "",
                         "Products",
                         "Company name",
                         "Export Volumn(Unit:US$)",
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
            
            // Index 0 is the blank entry in every list; with a culture other than zh or en the
            // lists stay empty, and setting SelectedIndex to 0 then throws
            // ArgumentOutOfRangeException.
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
        /// Sets the title, grid headers, detail captions and toolbar tooltips from LocalString for
        /// zh or from LocalString_en for en, and any other culture changes nothing. Both branches
        /// assign the same controls in the same order, so a control added to one branch needs the
        /// same line in the other.
        /// </summary>
        private void ChangeUI(String i_CurrentCulture)
        {

            if (i_CurrentCulture == "zh")
            {
                // The title joins two resource strings with five dashes between them.
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterASearchItem;

                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;

                // Information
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

            if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterASearchItem;

                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;

                // Information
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
        }

        /// <summary>
        /// Points the detail labels and some grid columns at the columns of bindingSource1's table
        /// for the culture. Each binding is removed before it is added again, because a control
        /// accepts one binding per property and throws ArgumentException on a second Text binding.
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

            // Passing true enables formatting, so a DBNull in a column shows as empty text on the
            // label.
            CompanyName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHCOMPANY", true));
            CompanyEnName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENCOMPANY", true));
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIPCODE", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL1", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX1", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL1", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));
            // UCode_lbl carries the BAN that the lookups, the print handlers and the product form
            // read, so this binding ties the current row to all of them.
            UCode_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "BAN", true));
            EYEAR_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "EYEAR", true));      
            
            // Only the company name, address, executive and HS code description differ by culture:
            // zh uses the CH-prefixed columns and Desc_Chi, and en uses the EN-prefixed columns
            // and Desc_Eng.
            if (i_CurrentCulture == "zh")
            {
                Column2.DataPropertyName = "CHCOMPANY";
                Column4.DataPropertyName = "CHADD";

                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();

                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHEXEC", true));

                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHADD", true));

                // DisplayMember only changes which column ddlist_Hscode shows for each item; the
                // items and the selection stay as they are.
                ddlist_Hscode.DisplayMember = "Desc_Chi";
                Column8.DataPropertyName = "Desc_Chi";
            }

            if (i_CurrentCulture == "en")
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
        /// Reapplies a culture to the form in this order: lists, texts, then bindings. It does not
        /// query the database again, so the labels show the current row of the already loaded table
        /// and the product panel keeps its content.
        /// </summary>
        public void ReLoadData(String i_CurrentCulture)
        {
            
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }

        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the link text to the shell, which opens it with the handler registered for
            // its scheme.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
            
        }

        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Empty text is skipped; otherwise the text gets a mailto: prefix so the shell opens
            // the default mail client for that address.
            string email = ((LinkLabel)sender).Text.Trim();
            if (email != "")
            { 
                email = "mailto:" + email;
                System.Diagnostics.Process.Start(email);
            }
        }
        
        /// <summary>
        /// A new HS code choice runs the full reload on its own connection. It resets the lists to
        /// blank, refills the exporter table and reapplies texts and bindings, then runs
        /// Product_DataBind last so it sees the BAN of the new current row.
        /// </summary>
        private void ddlist_Hscode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            // The cast requires this form to be an MDI child of MainForm; with no parent,
            // MdiParent is null and reading CurrentCulture throws.
            string _CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUIBeforeDataBind(_CurrentCulture);
            Exporter_DataBind(conn);
            ChangeUI(_CurrentCulture);
            ChangeBindData(_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Runs in the same order as the HS code handler but without ChangeUIBeforeDataBind, so the
        /// field and condition entries the user chose stay in place.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            string _CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            Exporter_DataBind(conn);
            ChangeUI(_CurrentCulture);
            ChangeBindData(_CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Prints the company currently shown: it asks for a display option, then hands the single
        /// BAN in UCode_lbl to a new ExporterFormREPORTER with ActionString "A".
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string _CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            // zh uses ImporterFormUSEOPTION and every other culture uses the _EN dialog;
            // cancelling returns early, leaving ShowMethod at "" and the list unchanged.
            if (_CurrentCulture == "zh")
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

            
            
            ((MainForm)MdiParent).exportercommonlist.Clear();
            ((MainForm)MdiParent).exportercommonlist.Add(UCode_lbl.Text);

            // The report form takes its input from MainForm's exportercommonlist and ShowMethod,
            // so both are set before the form is created and shown.
            ExporterFormREPORTER f = new ExporterFormREPORTER();
            f.MdiParent = this.MdiParent;
            f.ActionString = "A";

            f.Show();
        }

        /// <summary>
        /// Works like btn_Print_Click, but the list holds the column-5 values of every grid row
        /// whose column-0 checkbox is ticked; with no rows ticked, the report opens with an empty
        /// list.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string _CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            if (_CurrentCulture == "zh")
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

            

            ((MainForm)MdiParent).exportercommonlist.Clear();

            


            foreach (DataGridViewRow row in gv.Rows)
            {
                // The casts require column 0 to be a checkbox cell and column 5 a text box cell;
                // any other cell type throws InvalidCastException.
                DataGridViewCheckBoxCell ck = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell banCell = (DataGridViewTextBoxCell)row.Cells[5];

                // FormattedValue is read instead of Value because an untouched checkbox cell can
                // hold null, which formats to false.
                if ((bool)ck.FormattedValue)
                {
                    ((MainForm)MdiParent).exportercommonlist.Add(banCell.Value);
                }
            }

            ExporterFormREPORTER f = new ExporterFormREPORTER();
            f.MdiParent = this.MdiParent;
            f.ActionString = "A";

            f.Show();
        }

        /// <summary>
        /// Prints every search result: the BAN list is cleared, and the report form instead
        /// receives the search SQL text together with ActionString "B".
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string _CurrentCulture = ((MainForm)MdiParent).CurrentCulture;

            if (_CurrentCulture == "zh")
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
            
            ((MainForm)MdiParent).exportercommonlist.Clear();

            ExporterFormREPORTER f = new ExporterFormREPORTER();
            // This GetSearchSQL call takes no connection, unlike the one in Exporter_DataBind.
            String _ActionSql = GetSearchSQL();

            f.MdiParent = this.MdiParent;
            f.ActionString = "B";
            f.ActionSql = _ActionSql;
            
            f.Show();
        }

        /// <summary>
        /// Replaces MainForm's exporterlist with the column-5 values of the ticked rows, so earlier
        /// additions are dropped rather than merged, and then shows a fixed message.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).exporterlist.Clear();

            foreach (DataGridViewRow row in gv.Rows)
            {
                DataGridViewCheckBoxCell ck = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell banCell = (DataGridViewTextBoxCell)row.Cells[5];

                if ((bool)ck.FormattedValue)
                {
                    ((MainForm)MdiParent).exporterlist.Add(banCell.Value);
                }
            }

            MessageBox.Show("Add.....");
            

        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Calling Dispose on a shown form closes it and releases its controls.
            this.Dispose();
        }

        /// <summary>
        /// Toggles the checkbox when a data row's first column is clicked; RowIndex -1 is the
        /// header row and is left alone.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];

                // The new value comes from the formatted state, so a null cell counts as unticked
                // and becomes true.
                if ((bool)dataGridViewCheckBoxCell.FormattedValue)
                {
                    dataGridViewCheckBoxCell.Value = false;
                }
                else
                {
                    dataGridViewCheckBoxCell.Value = true;
                }
            }

            ((MainForm)MdiParent).exporterhistorylist.Add(UCode_lbl.Text);

            // Every click, in any column or the header, has just appended the shown BAN to
            // exporterhistorylist; the product panel is then reloaded for that BAN on a connection
            // used only for this call.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();

            
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // Clicking the tab page's empty area moves keyboard focus to txt_FOCUS.
            txt_FOCUS.Focus();
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the toolbar restores the window from a minimized or maximized
            // state to normal size.
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        private void gv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // After a header click, the product panel is reloaded for whatever BAN UCode_lbl now
            // shows.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            // The position box text changes as the navigator moves between rows, and also when the
            // user types into it; each change reloads the product panel for the shown BAN.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Stores "exporter" and the shown BAN in MainForm's CurrentObject and CurrentID, then
        /// opens ProductForm as a sibling MDI child with no constructor arguments, so those two
        /// fields are its only link to this company.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).CurrentObject = "exporter";
            ((MainForm)MdiParent).CurrentID = UCode_lbl.Text;
           
            ProductForm f = new ProductForm();
            f.MdiParent = this.MdiParent;
            f.Show();
        }
    }
}

/*
 * Lists the exporter companies chosen in the parent MainForm, shows the details of the current
 * one, and hands the current or ticked companies to report and product forms. On load, one OleDb
 * connection passes through Exporter_DataBind, which fills bindingSource1 from CDBASIC. ChangeUI
 * and ChangeBindData then set captions and bind the detail labels to the current row, and
 * Product_DataBind reads UCode_lbl to load that company's products, ranking star and TOP5000 rank.
 * Moving to another row, by grid click or navigator, reruns Product_DataBind on a fresh
 * connection. State is shared through MainForm: exporterlist decides which companies appear,
 * CurrentCulture picks captions, and exportercommonlist, ShowMethod, CurrentObject and CurrentID
 * carry choices to the forms opened from here.
 */
using System;   
using System.Data;   
using System.Collections;   
using System.Data.OleDb;   
using System.IO;   
using System.Windows.Forms;   
using System.Drawing;
using TalraVik.Properties;
  
   
namespace TalraVik  
{   
    public partial class ExporterFormPRINT : Form   
    {   
        public ExporterFormPRINT()   
        {   
            InitializeComponent();   
        }   
        /// <summary>
        /// Requires MdiParent to be a MainForm, since it is cast to read CurrentCulture. The order
        /// matters: ChangeBindData binds UCode_lbl to the BAN of the current row, and
        /// Product_DataBind reads UCode_lbl.Text, so products can only be loaded after those
        /// bindings exist.
        /// </summary>
        private void ExporterFormPRINT_Load(object sender, EventArgs e)   
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);   
            conn.Open();
            Exporter_DataBind(conn);
             string culture = ((TalraVik.MainForm)(MdiParent)).CurrentCulture;
            ChangeUI(culture);
            ChangeBindData(culture);   
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
            this.WindowState = FormWindowState.Maximized;    
        }
        /// <summary>
        /// Builds the body of an SQL IN list by quoting each item and doubling any single quote,
        /// e.g. items A1 and B'2 give 'A1','B''2'. Substring cuts the trailing comma, so the list
        /// must not be empty, because Substring(0, -1) would throw; both callers check Count &gt; 0
        /// first.
        /// </summary>
        private string FormateArrayList(ArrayList arlist)
        {
            string mystr = "";
            for (int i = 0; i < arlist.Count; i++)
            {
               mystr = mystr+"'"+arlist[i].ToString().Replace("'", "''")+"',";

             
            }
            return mystr.Substring(0, mystr.Length-1);

        }
        /// <summary>
        /// Fills bindingSource1 with the CDBASIC rows for the companies in MainForm.exporterlist
        /// whose EXP flag is '1'. With an empty list the query stays "WHERE 1=2 AND [EXP]='1'" and
        /// returns no rows. With list A1,B2 it becomes "WHERE 1=1 AND BAN IN ('A1','B2') AND
        /// [EXP]='1'". Starting from 1=1 or 1=2 lets the EXP condition always be appended with AND.
        /// </summary>
        private void Exporter_DataBind(OleDbConnection conn)   
        {
            
            if (conn.State == System.Data.ConnectionState.Closed)   
            {   
                conn.Open();   
            } 
            MainForm myMDIForm = (MainForm)MdiParent;
            string strSQL = "Select * from CDBASIC WHERE 1=2";
            
            if (myMDIForm.exporterlist.Count > 0)
            {
                strSQL = "Select * from CDBASIC WHERE 1=1  ";
                strSQL = strSQL + " AND BAN IN (" + FormateArrayList(myMDIForm.exporterlist) + ")";
                
            }
                       
            strSQL += " AND [EXP]='1' ";
            OleDbDataAdapter da = new OleDbDataAdapter(strSQL, conn);   
            DataSet ds = new DataSet();   
            da.Fill(ds, "Exporter");   
            bindingSource1.DataSource = ds.Tables["Exporter"];   
            ds.Dispose();
        }

        /// <summary>
        /// Looks up the ranking for the BAN currently shown in UCode_lbl. OleDb binds ?
        /// placeholders by position, so the parameter name passed here has no effect. Returns ""
        /// when no row matches, which Product_DataBind shows as the empty picture.
        /// </summary>
        private string RANKING_DataBind(OleDbConnection conn)
        {
            string mystr = "";
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            } 
            string strSQL = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand comm = new OleDbCommand(strSQL, conn);
            comm.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader R;
            R = comm.ExecuteReader();
            if (R.Read())
            {
                mystr = R["ranking"].ToString();
            }
            R.Close();
            return mystr;
        }

        /// <summary>
        /// Same pattern against TOP5000: matches TOPCCC to the current BAN and returns TOPNUM as
        /// text, or "" when there is no entry.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string mystr = "";
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            } 
            string strSQL = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand comm = new OleDbCommand(strSQL, conn);
            comm.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader R;
            R = comm.ExecuteReader();
            if (R.Read())
            {
                mystr = R["TOPNUM"].ToString();
            }
            R.Close();
            return mystr;
        }
        /// <summary>
        /// Loads the product rows for the company in UCode_lbl, then sets the star picture and the
        /// rank suffix labels. It depends on ChangeBindData having bound UCode_lbl; an empty label
        /// matches no BAN.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)   
        {   
            if (conn.State == System.Data.ConnectionState.Closed)   
            {   
                conn.Open();   
            } 
            // Joins product codes (CDHSCODE.HscodeID) to EXPORT rows (CCC) and keeps only rows
            // whose BAN equals the parameter. gv_product's columns read Desc_Chi or Desc_Eng,
            // HscodeID and EXPVAL_1 from this result.
            string strSQL = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1  FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC WHERE BAN = ? ";
            OleDbCommand comm=new OleDbCommand(strSQL,conn);
            comm.Parameters.AddWithValue("?", UCode_lbl.Text.Trim());
            OleDbDataReader R;   
            R = comm.ExecuteReader(); 
            ProductDataSource.DataSource = R;
            R.Close();
            // Both lookups reuse the same open connection and run only after reader R has been
            // closed.
            string ranking = RANKING_DataBind(conn);
            string toprank = TOP5000_DataBind(conn);
            if (ranking.Trim() != "")
            {
                // int.Parse throws if the stored ranking is not an integer.
                int b = int.Parse(ranking.Trim());
                // The ranges are tested in order, so a boundary value goes to the first range that
                // holds it. A ranking of 7 gives star4, 100 gives star3, 500 gives star2, 2251
                // gives star1, and 0 or 2252 gives the empty picture.
                if (b >= 1 && b <= 10)
                {
                    this.pictureBox1.Image = Properties.Resources.star4;
                }
                else
                    if (b >= 11 && b <= 100)
                    {
                        this.pictureBox1.Image = Properties.Resources.star3;
                    }
                    else
                        if (b >= 100 && b <= 500)
                        {
                            this.pictureBox1.Image = Properties.Resources.star2;
                        }
                        else
                            if (b >= 500 && b <= 2251)
                            {
                                this.pictureBox1.Image = Properties.Resources.star1;
                            }
                            else
                            {
                                this.pictureBox1.Image = Properties.Resources.empty;
                            }
            }
            else
            {
                this.pictureBox1.Image = Properties.Resources.empty;
            }
            if (toprank.Trim() != "")
            {
                // A TOPNUM of 42 shows as "(R42)" after both the Chinese and the English company
                // name; with no entry both labels are cleared.
                lbl_R5000.Text = "(R" + toprank.Trim()+")";
                lbl_R5000EN.Text = "(R" + toprank.Trim() + ")";
            }

            else
            {
                lbl_R5000.Text = ""; 
                lbl_R5000EN.Text = "";
            }
                
        }   


        /// <summary>
        /// Sets the form title, grid headers, detail captions and tooltips from LocalString for
        /// "zh" or LocalString_en for "en". Any other culture leaves the current texts unchanged.
        /// lbl_CompanyEnName gets the same CompanyName caption as lbl_CompanyName.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterShoppingcarItem;
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.Address;
                Column5.HeaderText = LocalString.EMAIL;
                //-----------------------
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
                //-------------------------------
                btn_Print.ToolTipText = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString.PrintAll;
                btn_PrintProduct.ToolTipText = LocalString.PrintProduct;
                btn_Open.ToolTipText = LocalString.Open;
                btn_SaveSelected.ToolTipText = LocalString.SaveSelected;
                btn_Save.ToolTipText = LocalString.Save;
                btn_Close.ToolTipText = LocalString.Close;
                //-------------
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
                this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterShoppingcarItem;
                //-------
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.Address;
                Column5.HeaderText = LocalString_en.EMAIL;
                //-----------------------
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
                //-------------------------------
                btn_Print.ToolTipText = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;
                btn_Open.ToolTipText = LocalString_en.Open;
                btn_SaveSelected.ToolTipText = LocalString_en.SaveSelected;
                btn_Save.ToolTipText = LocalString_en.Save;
                btn_Close.ToolTipText = LocalString_en.Close;
                //-------------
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
            {
                
            }

            
        }

        /// <summary>
        /// Binds the detail labels to columns of bindingSource1's current row. Each label's
        /// bindings are cleared first, because this runs again on every culture change and reopen,
        /// and WinForms throws when a second Binding is added for the same Text property.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            
            //----
            CompanyName_lbl.DataBindings.Clear();
            CompanyEnName_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear();
            TEL_lbl.DataBindings.Clear();
            FAX_lbl.DataBindings.Clear();
            EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();
            UCode_lbl.DataBindings.Clear();
            EYEAR_lbl.DataBindings.Clear();
            //----------------------
            CompanyName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHCOMPANY", true));
            CompanyEnName_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENCOMPANY", true));
            
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIPCODE", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL1", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX1", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL1", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));
            UCode_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "BAN", true));
            EYEAR_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "EYEAR", true));

            //---

            if (i_CurrentCulture == "zh")
            {
                // In zh, the grid's name and address columns and the Executive and Address labels
                // use the Chinese fields (CHCOMPANY, CHADD, CHEXEC), and product descriptions use
                // Desc_Chi. The en branch switches to the EN fields and Desc_Eng. Any other
                // culture leaves these five settings as they were, which on first use means
                // unbound.
                Column2.DataPropertyName = "CHCOMPANY";
                Column4.DataPropertyName = "CHADD";
                //--------------
                Executive_lbl.DataBindings.Clear();
                Address_lbl.DataBindings.Clear();
                Executive_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHEXEC", true));
                Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CHADD", true));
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
                Column8.DataPropertyName = "Desc_Eng";

            }
            else
            {
            }


        }
        /// <summary>
        /// Reapplies captions and bindings for a new culture without querying the database again.
        /// The product grid, star and rank keep their contents, and only Column8's bound
        /// description field and the headers change.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }
        


     



        /// <summary>
        /// Passes the bound WEBSITE text to the shell, which opens it with the system's default
        /// handler.
        /// </summary>
        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           System.Diagnostics.Process.Start(((LinkLabel)sender).Text);


        }

        /// <summary>
        /// Prefixes the bound EMAIL1 text with mailto: so the default mail client opens it; a blank
        /// address is ignored.
        /// </summary>
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string email = ((LinkLabel)sender).Text.Trim();
            if (!email.Equals(""))
            {
                email = "mailto:" + email;
                System.Diagnostics.Process.Start(email);

            }
        }
        

        



        
        /// <summary>
        /// All three print buttons start the same way. ShowMethod is cleared, then the zh option
        /// dialog is shown, or the English one for every other culture. Cancelling returns before
        /// exportercommonlist is touched. This button passes only the company shown in the details
        /// (UCode_lbl) to ExporterFormREPORTER with ActionString "A".
        /// </summary>
        private void btn_Print_Click_1(object sender, EventArgs e)
        {
            ((MainForm)(MdiParent)).ShowMethod = "";
            string culture=((TalraVik.MainForm)(MdiParent)).CurrentCulture;
           
            if (culture == "zh")
            {
                ImporterFormUSEOPTION ifo = new ImporterFormUSEOPTION();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ifo = new ImporterFormUSEOPTION_EN();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }

            }

            ((MainForm)(MdiParent)).exportercommonlist.Clear();
            ((MainForm)(MdiParent)).exportercommonlist.Add(this.UCode_lbl.Text);
            ExporterFormREPORTER ier = new ExporterFormREPORTER();
            ier.MdiParent = this.MdiParent;
            ier.ActionString = "A";
            ier.Show();
           
        }

        /// <summary>
        /// Collects the BAN of every ticked row: cell 0 is the checkbox column and cell 5 is the
        /// hidden Column6, which is bound to BAN. Cells are indexed by column index, not display
        /// order, so columns the user reorders still resolve correctly.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)(MdiParent)).ShowMethod = "";
            string culture = ((TalraVik.MainForm)(MdiParent)).CurrentCulture;
          
            if (culture == "zh")
            {
                ImporterFormUSEOPTION ifo = new ImporterFormUSEOPTION();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ifo = new ImporterFormUSEOPTION_EN();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }

            }


            ((MainForm)(MdiParent)).exportercommonlist.Clear();
            foreach(DataGridViewRow  myRow in gv.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)myRow.Cells[0];
                DataGridViewTextBoxCell ExporterID = (DataGridViewTextBoxCell)myRow.Cells[5];
                
                if (Convert.ToBoolean(chk.FormattedValue) == true)
                {
                    ((MainForm)(MdiParent)).exportercommonlist.Add(ExporterID.Value);   
                }
            }
            
             // If no row is ticked, the report still opens, with an empty exportercommonlist.
             ExporterFormREPORTER ier = new ExporterFormREPORTER();
             ier.MdiParent = this.MdiParent;
             ier.ActionString = "A";
             ier.Show();
        }

        /// <summary>
        /// Passes the report the same query that Exporter_DataBind builds, instead of a list, with
        /// ActionString "B". The report therefore covers every company in exporterlist, ticked or
        /// not, and the two query builders must be kept alike. exportercommonlist is cleared here
        /// and left empty.
        /// </summary>
        private void btn_PrintAll_Click_1(object sender, EventArgs e)
        {
            ((MainForm)(MdiParent)).ShowMethod = "";
            string culture = ((TalraVik.MainForm)(MdiParent)).CurrentCulture;
       
            if (culture == "zh")
            {
                ImporterFormUSEOPTION ifo = new ImporterFormUSEOPTION();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN ifo = new ImporterFormUSEOPTION_EN();
                if (ifo.ShowDialog() == DialogResult.OK)
                {
                    ((TalraVik.MainForm)(MdiParent)).ShowMethod = ifo.ShowMethod;
                }
                else
                {
                    return;
                }

            }


            ((MainForm)(MdiParent)).exportercommonlist.Clear();
            ExporterFormREPORTER ier = new ExporterFormREPORTER();

            MainForm myMDIForm = (MainForm)MdiParent;
            string strSQL = "Select * from CDBASIC WHERE 1=2";

            if (myMDIForm.exporterlist.Count > 0)
            {
                strSQL = "Select * from CDBASIC WHERE 1=1  ";
                strSQL = strSQL + " AND BAN IN (" + FormateArrayList(myMDIForm.exporterlist) + ")";

            }

            strSQL += " AND [EXP]='1' ";
            ier.MdiParent = this.MdiParent;
            ier.ActionString = "B";
            ier.ActionSql = strSQL;
            ier.Show();
        }

        /// <summary>
        /// Dispose closes the form and releases its components.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// gv is read-only, so a click on column 0 toggles the checkbox value in code; RowIndex
        /// &gt;= 0 skips the header row. Every click, on any cell or on the header, then reloads
        /// products, so the details follow the row bindingSource1 now points at.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //第0欄 則 更新
              if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    {
                        DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                 
                        if (Convert.ToBoolean(chk.FormattedValue) == true)
                        {
                            chk.Value = false;
                        }
                        else
                        {
                            chk.Value = true;
                        }
                }
                    OleDbConnection conn = new OleDbConnection(Settings.Default.dbConnectionString);
                    conn.Open();
                    Product_DataBind(conn);
                    conn.Close();
                    conn.Dispose();
        }

        /// <summary>
        /// Writes the whole exporterlist, not only the ticked rows, as one comma-separated line
        /// without quotes, e.g. A1,B2; an empty list gives an empty file. Cancelling the dialog
        /// writes nothing. An existing file is deleted and then recreated with File.CreateText.
        /// btn_Open_Click reads this format back.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {

            string mystr = "";
            MainForm myMDIform=(MainForm)(this.MdiParent);
            ArrayList arli = myMDIform.exporterlist;
            for (int i = 0; i < arli.Count; i++)
            {
                mystr = mystr + arli[i].ToString() + ",";
            }
            if (mystr.Length > 0)
            {
                mystr = mystr.Substring(0, mystr.Length - 1);
            }
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            string filename = saveFileDialog1.FileName;
            //刪除檔案
            if ((filename != "") && (File.Exists(filename)))
            {
                File.Delete(filename);
            }

            if (filename != "")
            {
                StreamWriter sw = File.CreateText(filename);
                sw.Write(mystr);
                sw.Close();
                sw.Dispose();
            }
                
        }

        /// <summary>
        /// Replaces exporterlist with the comma-separated values from the chosen file, then reloads
        /// the grid, captions, bindings and details from them. Exceptions during that reload are
        /// caught and discarded, and by then the list has already been replaced.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            string filename = openFileDialog1.FileName;
            string stringweread;
            if (File.Exists(filename) == true)
            {

                StreamReader mystreamread = File.OpenText(filename);
                stringweread = mystreamread.ReadToEnd();
                mystreamread.Close();

              

                // Values are not trimmed, so the text "A1, B2" yields " B2" with a leading space,
                // which then enters the IN list as ' B2'.
                string[] mystrarr = FormateStringToArray(stringweread);

                ((MainForm)(this.MdiParent)).exporterlist.Clear();
                for (int i = 0; i < mystrarr.Length; i++)
                {
                    ((MainForm)(this.MdiParent)).exporterlist.Add(mystrarr[i]);
                }
                    
                    try
                    {
                        OleDbConnection myconn = new OleDbConnection(Settings.Default.dbConnectionString);
                        myconn.Open();

                        Exporter_DataBind(myconn);
                        string currentculture = ((TalraVik.MainForm)(MdiParent)).CurrentCulture;
                        ChangeUI(currentculture);
                        ChangeBindData(currentculture);   
                        // The details now show another company; its products, stars and rank follow it.
                        Product_DataBind(myconn);
                      
                        myconn.Close();
                        myconn.Dispose();
                      
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    { }

                


            }
        }
        /// <summary>
        /// Splits text on commas. subCount is the number of commas plus one, which is the most
        /// pieces Split can return, so the limit never merges pieces: "A1,B2,C3" gives three
        /// entries. The loop repeats the same Split subCount+1 times and keeps the last result,
        /// which is identical each time. An empty string gives one empty entry.
        /// </summary>
        private string[] FormateStringToArray(string s)
        {


            char[] charArray = s.ToCharArray();
            int subCount = 1;


            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i].ToString() == ",")
                {
                    subCount++;
                }
            }

            string[] myString = null;
            char[] splitchar = ",".ToCharArray();
            for (int i = 0; i <= subCount; i++)
            {
                myString = s.ToString().Split(splitchar, subCount);


            }

            return myString;

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            // Also wired to both flow-layout panels: clicking the page or either panel moves
            // keyboard focus to txt_FOCUS, a zero-width box.
            txt_FOCUS.Focus();
            
        }

        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the toolbar restores the form from the maximized state set on load.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The navigator rewrites this text whenever the position changes, so products, star and
        /// rank follow row moves from the navigator, the grid or code. Each change opens and closes
        /// its own connection.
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
        /// Works like btn_Save_Click but writes only the BAN of ticked rows, read from cells 0 and
        /// 5 as in btn_PrintSelected_Click. It uses the same comma-separated format, so
        /// btn_Open_Click can load the file as a new exporterlist.
        /// </summary>
        private void btn_SaveSelected_Click(object sender, EventArgs e)
        {
            string mystr = "";
            ArrayList exporterid = new ArrayList();
            foreach(DataGridViewRow  myRow in gv.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)myRow.Cells[0];
                DataGridViewTextBoxCell banCell = (DataGridViewTextBoxCell)myRow.Cells[5];
                
                if (Convert.ToBoolean(chk.FormattedValue) == true)
                {
                    exporterid.Add(banCell.Value);   
                }
            }
            for (int i = 0; i < exporterid.Count; i++)
            {
                mystr = mystr + exporterid[i].ToString() + ",";
            }
            if (mystr.Length > 0)
            {
                mystr = mystr.Substring(0, mystr.Length - 1);
            }

            if (saveFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            string filename = saveFileDialog1.FileName;
            //刪除檔案
            if ((filename != "") && (File.Exists(filename)))
            {
                File.Delete(filename);
            }

            if (filename != "")
            {
                StreamWriter sw = File.CreateText(filename);
                sw.Write(mystr);
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Sets CurrentObject to "exporter" and CurrentID to the BAN of the company in the details
        /// on the shared MainForm, then shows ProductForm as another MDI child.
        /// </summary>
        private void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            ((MainForm)(this.MdiParent)).CurrentObject = "exporter";
            ((MainForm)(this.MdiParent)).CurrentID = this.UCode_lbl.Text;
            ProductForm PF = new ProductForm();
            PF.MdiParent = this.MdiParent;
            PF.Show();
            
        }

    }
}   

/*
 * A Windows form that, on load, opens an OleDb connection from the application settings, picks one
 * of four Crystal Reports files from the MDI parent's ShowMethod and CurrentCulture, fills a
 * DataSet from CDBASIC and binds it to the docked viewer. ActionString and ActionSql must be set
 * before the form loads, and the form must be an MDI child of a MainForm. The exporter lists kept
 * on that MainForm supply the BAN values to select.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace TalraVik
{
	public class ExporterFormREPORTER : Form
	{		
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument1;
		
		/// <summary>
		/// "A" selects rows from exportercommonlist, "B" runs ActionSql as given, and any other
		/// value selects rows from exporterlist.
		/// </summary>
		public string ActionString="";
		public string ActionSql="";
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ExporterFormREPORTER()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
		}

		private void ExporterFormREPORTER_Load(object sender, System.EventArgs e)
		{
			//產生connection物件
			OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);			
			
			//開啟connection物件
			conn.Open();
			
            
            // The connection is already open here, so Exporter_DataBind skips its own Open call.
            Exporter_DataBind(conn);
            
			//關閉connection物件
			conn.Close();
            conn.Dispose();
            this.WindowState = FormWindowState.Maximized;

		}
		/// <summary>
		/// Quotes each item, doubles any embedded single quote and joins the items with commas,
		/// then drops the final comma; for example "A" and "B'C" become 'A','B''C'. An empty list
		/// would make Substring get a length of -1, so callers only pass non-empty lists.
		/// </summary>
		private string FormateArrayList(ArrayList arlist)
		{
			string temp="";
			for(int icount=0;icount<arlist.Count;icount++)
			{
				temp=temp+"'"+Convert.ToString(arlist[icount]).Replace("'","''")+"',";
			}
			return temp.Substring(0,(temp.Length-1));
			
		}
        private void Exporter_DataBind(OleDbConnection conn)
        {
            // Lets the method be called with a closed connection as well as the open one from
            // Load.
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }
            // The cast throws if MdiParent is not a MainForm and gives null if there is no parent.
            MainForm tmpmainfrom = (MainForm)this.MdiParent;
            #region printTitle
            if ((tmpmainfrom.ShowMethod == "BASIC") && (tmpmainfrom.CurrentCulture == "zh"))
            {
                reportDocument1.FileName = Application.StartupPath + @"\DB\CHT_PrintDataSet.rpt";
            }
            else if ((tmpmainfrom.ShowMethod == "BASIC") && (tmpmainfrom.CurrentCulture == "en"))
            {
                reportDocument1.FileName = Application.StartupPath + @"\DB\PrintDataSet.rpt";
            }
            else if ((tmpmainfrom.ShowMethod == "LABEL") && (tmpmainfrom.CurrentCulture == "zh"))
            {
                reportDocument1.FileName = Application.StartupPath + @"\DB\CHT_PrintNameAddress(2X7).rpt";
            }
            else if ((tmpmainfrom.ShowMethod == "LABEL") && (tmpmainfrom.CurrentCulture == "en"))
            {
                reportDocument1.FileName = Application.StartupPath + @"\DB\PrintNameAddress(2X7).rpt";
            }
 
            #endregion

            if (ActionString == "A")
            {
                // With an empty list, 1=2 returns no rows but still gives the table's columns, so
                // the report binds to an empty table.
                string sqlstr = "Select * from CDBASIC WHERE 1=2";
                if (tmpmainfrom.exportercommonlist.Count > 0)
                {

                    // The 1=1 and 1=2 starts let the same AND clauses be added in both cases.
                    sqlstr = "Select * from CDBASIC WHERE 1=1  ";
                    sqlstr = sqlstr + " AND BAN IN (" + FormateArrayList(tmpmainfrom.exportercommonlist) + ")";
                }
                sqlstr = sqlstr + " AND [EXP]='1' ";
                OleDbDataAdapter tmpadapter = new OleDbDataAdapter(sqlstr, conn);
                DataSet tmpdataset = new DataSet();
                tmpadapter.Fill(tmpdataset, "Exporter");

                // The table name "Exporter" must match the name passed to Fill above.
                reportDocument1.SetDataSource(tmpdataset.Tables["Exporter"]);

                crystalReportViewer1.ReportSource = reportDocument1;
                tmpdataset.Dispose();
                // Clearing the list and ActionSql after binding keeps a later opening from reusing
                // this selection.
                tmpmainfrom.exportercommonlist.Clear();
                ActionSql = "";
            }
            else if (ActionString == "B")
            {
                OleDbDataAdapter tmpadapter = new OleDbDataAdapter(this.ActionSql, conn);
                DataSet tmpdataset = new DataSet();
                tmpadapter.Fill(tmpdataset, "Exporter");

                reportDocument1.SetDataSource(tmpdataset.Tables["Exporter"]);

                crystalReportViewer1.ReportSource = reportDocument1;
                tmpdataset.Dispose();
                tmpmainfrom.exportercommonlist.Clear();
                ActionSql = "";

            }
            else
            {
                string sqlstr = "Select * from CDBASIC WHERE 1=2";
                if (tmpmainfrom.exporterlist.Count > 0)
                {

                    sqlstr = "Select * from CDBASIC WHERE 1=1  ";
                    sqlstr = sqlstr + " AND BAN IN (" + FormateArrayList(tmpmainfrom.exporterlist) + ")";
                }
                sqlstr = sqlstr + " AND [EXP]='1' ";
                OleDbDataAdapter tmpadapter = new OleDbDataAdapter(sqlstr, conn);
                DataSet tmpdataset = new DataSet();
                tmpadapter.Fill(tmpdataset, "Exporter");

                reportDocument1.SetDataSource(tmpdataset.Tables["Exporter"]);

                crystalReportViewer1.ReportSource = reportDocument1;
                // Unlike the A and B branches, exporterlist and ActionSql are left unchanged here.
                tmpdataset.Dispose();
            }
           
        }

		/// <summary>
		/// Counts commas plus one and uses that as the split limit, so "a,b,c" gives 3 and returns
		/// "a", "b" and "c"; the loop repeats the same split and returns its result.
		/// </summary>
		private string[] FormateStringToArray(string s)
		{
			char[] thestrchar=s.ToCharArray();
			int commacount=1;
			for(int iii=0;iii<thestrchar.Length;iii++)
			{
				if(thestrchar[iii].ToString()==",")
				{
					commacount++;
				}
			}
			string[] cc=null;
			string thestr   =",";
			for(int i=0; i <=commacount; i++)
			{
				cc=s.ToString().Split(thestr.ToCharArray(),commacount);
				
			}
			return cc;
			
		}

		/// <summary>
		/// Disposes the designer container only when called from Dispose rather than from the
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.reportDocument1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.ShowTextSearchButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(760, 598);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // ExporterFormREPORTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 598);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "ExporterFormREPORTER";
            this.Text = "ExporterFormREPORTER";
            this.Load += new System.EventHandler(this.ExporterFormREPORTER_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

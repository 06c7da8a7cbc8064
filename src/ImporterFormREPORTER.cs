/*
 * Shows a Crystal Reports view of rows from the CDBASIC table when the form loads. The load
 * handler opens an OLE DB connection from the application settings and passes it to the binding
 * method. That method picks a report file from the MDI parent's display mode and culture, builds a
 * query by ActionString, fills a DataSet and hands its table to the viewer. ActionString and
 * ActionSql must be set before the form loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;

namespace TalraVik
{
	public partial class ImporterFormREPORTER : Form
	{
		
		/// <summary>
		/// Both action fields start empty, so unless a caller sets ActionString to "A" or "B"
		/// before loading, binding takes the default branch that reads importerlist.
		/// </summary>
		public ImporterFormREPORTER()
		{
			this.components = null;
			this.ActionString = "";
			this.ActionSql = "";
			this.InitializeComponent();
		}

		
		private void ImporterFormREPORTER_Load(object sender, EventArgs e)
		{
			OleDbConnection dbConnection = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
			dbConnection.Open();
			this.Importer_DataBind(dbConnection);
			dbConnection.Close();
			dbConnection.Dispose();
			base.WindowState = FormWindowState.Maximized;
		}
		
		/// <summary>
		/// Quotes each item, doubles any single quote inside it and joins with commas for an SQL IN
		/// list; ["A", "O'B"] becomes 'A','O''B'. Callers pass only non-empty lists, since an empty
		/// one gives Substring a length of -1, which throws.
		/// </summary>
		private string FormateArrayList(ArrayList arlist)
		{
			string text = "";
			for (int i = 0; i < arlist.Count; i++)
			{
				text = text + "'" + arlist[i].ToString().Replace("'", "''") + "',";
			}
			return text.Substring(0, text.Length - 1);
		}
		
		private void Importer_DataBind(OleDbConnection conn)
		{
			if (conn.State == ConnectionState.Closed)
			{
				conn.Open();
			}
			// MdiParent is cast directly, so the form has to be shown as an MDI child of MainForm.
			MainForm mainForm = (MainForm)base.MdiParent;
			if (mainForm.ShowMethod == "BASIC" && mainForm.CurrentCulture == "zh")
			{
				this.reportDocument1.FileName = Application.StartupPath + @"\DB\CHT_PrintDataSet.rpt";
			}
			else if (mainForm.ShowMethod == "BASIC" && mainForm.CurrentCulture == "en")
			{
				this.reportDocument1.FileName = Application.StartupPath + @"\DB\PrintDataSet.rpt";
			}
			else if (mainForm.ShowMethod == "LABEL" && mainForm.CurrentCulture == "zh")
			{
				this.reportDocument1.FileName = Application.StartupPath + @"\DB\CHT_PrintNameAddress(2X7).rpt";
			}
			else if (mainForm.ShowMethod == "LABEL" && mainForm.CurrentCulture == "en")
			{
				this.reportDocument1.FileName = Application.StartupPath + @"\DB\PrintNameAddress(2X7).rpt";
			}
			// Any other mode and culture pair leaves FileName as it was.
			if (this.ActionString == "A")
			{
				// "1=2" matches nothing, so an empty list yields an empty report; either query
				// already has a WHERE, so the IMP condition joins with AND.
				string sql = "Select * from CDBASIC WHERE 1=2";
				if (mainForm.importercommonlist.Count > 0)
				{
					sql = "Select * from CDBASIC WHERE 1=1  ";
					sql = sql + " AND BAN IN (" + this.FormateArrayList(mainForm.importercommonlist) + ")";
				}
				sql += " AND [IMP]='1' ";

				OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn);
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "Importer");
				this.reportDocument1.SetDataSource(dataSet.Tables["Importer"]);
				this.crystalReportViewer1.ReportSource = this.reportDocument1;
				dataSet.Dispose();
				// Mode A consumes the shared list, clearing it once the report is bound.
				mainForm.importercommonlist.Clear();
				this.ActionSql = "";
				return;
			}
			else if (this.ActionString == "B")
			{
				// Mode B runs ActionSql exactly as set, then still clears importercommonlist.
				string sql = this.ActionSql;

				OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn);
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "Importer");
				this.reportDocument1.SetDataSource(dataSet.Tables["Importer"]);
				this.crystalReportViewer1.ReportSource = this.reportDocument1;
				dataSet.Dispose();
				mainForm.importercommonlist.Clear();
				this.ActionSql = "";
				return;
			}
			else
			{
				// The default branch reads importerlist and leaves it uncleared.
				string sql = "Select * from CDBASIC WHERE 1=2";
				if (mainForm.importerlist.Count > 0)
				{
					sql = "Select * from CDBASIC WHERE 1=1  ";
					sql = sql + " AND BAN IN (" + this.FormateArrayList(mainForm.importerlist) + ")";
				}
				sql += " AND [IMP]='1' ";

				OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn);
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "Importer");
				this.reportDocument1.SetDataSource(dataSet.Tables["Importer"]);
				this.crystalReportViewer1.ReportSource = this.reportDocument1;
				dataSet.Dispose();
				return;
			}
		}

		
		/// <summary>
		/// num is the comma count plus one, and splitting into at most num pieces keeps every
		/// piece; "a,b,c" gives num 3 and {"a","b","c"}. Each loop pass repeats the same split.
		/// </summary>
		private string[] FormateStringToArray(string s)
		{
			char[] charArray = s.ToCharArray();
			int num = 1;
			for (int i = 0; i < charArray.Length; i++)
			{
				if (charArray[i].ToString() == ",")
				{
					num++;
				}
			}
			string[] result = null;
			string s2 = ",";
			char[] separator = s2.ToCharArray();
			for (int i = 0; i <= num; i++)
			{
				result = s.ToString().Split(separator, num);
			}
			return result;
		}

		#region Designer Auto Generated Variables

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument1;
		private System.ComponentModel.IContainer components;
		public string ActionString;
		public string ActionSql;

		#endregion
	}
}

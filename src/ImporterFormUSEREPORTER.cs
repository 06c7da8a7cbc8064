/*
 * Builds a report of rows from the GENERAL table when the window loads and shows it in the viewer.
 * The load handler opens a connection only for the time GENERAL_DataBind runs. GENERAL_DataBind
 * chooses the layout file from the MainForm parent's ShowMethod and CurrentCulture, and builds the
 * query from ActionString, with either the IDs in usefullist or the text in ActionSql. It then
 * fills and binds the rows and clears usefullist and ActionSql. The opener must set MdiParent and
 * these fields before the form loads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TalraVik
{
	/// <summary>
	/// Report window for the user-list (GENERAL) rows, opened as an MDI child of MainForm by the
	/// user-list windows' print buttons.
	/// </summary>
	public class ImporterFormUSEREPORTER : Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// "A" reports on the IDs in MainForm.usefullist, while "B" runs the SQL in ActionSql.
		/// </summary>
		public string ActionString = "";
		/// <summary>
		/// Used as the whole query whenever ActionString is anything other than "A";
		/// GENERAL_DataBind empties it after each report.
		/// </summary>
		public string ActionSql = "";

		public ImporterFormUSEREPORTER()
		{
			InitializeComponent();
		}

		private void ImporterFormUSEREPORTER_Load(object sender, EventArgs e)
		{
			OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
			conn.Open();
			GENERAL_DataBind(conn);
			conn.Close();
			conn.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		private void GENERAL_DataBind(OleDbConnection conn)
		{
			// If MdiParent is null, mainForm is null and the next line throws a
			// NullReferenceException; a parent of another type fails this cast.
			MainForm mainForm = (MainForm)this.MdiParent;
			// Only the four BASIC/LABEL × zh/en pairs pick a layout; any other pair leaves
			// FileName as it was.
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

			OleDbDataAdapter adapter;
			if (this.ActionString == "A")
			{
				// One ? placeholder for each chosen ID; no ID chosen gives an empty table.
				string sql = "Select * FROM [GENERAL] WHERE 1=2";
				// For example, three IDs in usefullist give "IN (?,?,?)". The fallback "1=2"
				// matches no row, so the table still gets its columns but holds no rows.
				if (mainForm.usefullist.Count > 0)
				{
					sql = "Select * FROM [GENERAL] WHERE [ID] IN (" + string.Join(",", Enumerable.Repeat("?", mainForm.usefullist.Count)) + ")";
				}
				adapter = new OleDbDataAdapter(sql, conn);
				foreach (object id in mainForm.usefullist)
				{
					// Values bind by position, so the list order must match the placeholders; each
					// ID is passed as a string.
					adapter.SelectCommand.Parameters.AddWithValue("?", Convert.ToString(id));
				}
			}
			else
			{
				adapter = new OleDbDataAdapter(this.ActionSql, conn);
			}
			DataSet dataSet = new DataSet();
			// The table name must match the lookup on the next line, or SetDataSource gets null.
			adapter.Fill(dataSet, "GENERAL");
			this.reportDocument1.SetDataSource(dataSet.Tables["GENERAL"]);
			this.crystalReportViewer1.ReportSource = this.reportDocument1;
			dataSet.Dispose();
			// Cleared in both modes, so the opener must refill usefullist before each "A" report.
			mainForm.usefullist.Clear();
			this.ActionSql = "";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			// ImporterFormUSEREPORTER
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 598);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "ImporterFormUSEREPORTER";
			this.Text = "ImporterFormUSEREPORTER";
			this.Load += new System.EventHandler(this.ImporterFormUSEREPORTER_Load);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// The same report window, opened from the exporter user-list window.
	/// </summary>
	public class ExporterFormUSEREPORTER : ImporterFormUSEREPORTER
	{
		public ExporterFormUSEREPORTER()
		{
			// Differs from its base only by the form name.
			this.Name = "ExporterFormUSEREPORTER";
		}
	}
}

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TalraVik
{
	public partial class ImporterFormREPORTER : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalReportViewer();
			this.reportDocument1 = new ReportDocument();
			base.SuspendLayout();
			crystalReportViewer1.ActiveViewIndex = -1;
			crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			crystalReportViewer1.DisplayGroupTree = false;
			crystalReportViewer1.Dock = DockStyle.Fill;
			crystalReportViewer1.Location = new Point(0, 0);
			crystalReportViewer1.Name = "crystalReportViewer1";
			crystalReportViewer1.SelectionFormula = "";
			crystalReportViewer1.ShowGroupTreeButton = false;
			crystalReportViewer1.ShowRefreshButton = false;
			crystalReportViewer1.ShowTextSearchButton = false;
			crystalReportViewer1.Size = new Size(760, 598);
			crystalReportViewer1.TabIndex = 0;
			crystalReportViewer1.ViewTimeSelectionFormula = "";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(760, 598);
			base.Controls.Add(this.crystalReportViewer1);
			base.Name = "ImporterFormREPORTER";
			this.Text = "ImporterFormREPORTER";
			base.Load += new EventHandler(this.ImporterFormREPORTER_Load);
			base.ResumeLayout(false);
		}
	}
}

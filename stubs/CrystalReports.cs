// Stand-in for the Crystal Reports engine and viewer, which do not exist under Mono: a plain
// report window that names the layout file and lists the rows bound to the report, so the
// program's report windows open and show what would be printed. It renders no .rpt layout.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        /// <summary>The layout file the report is printed with.</summary>
        public string FileName { get; set; }

        /// <summary>The rows the report prints.</summary>
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            this.DataSource = dataTable;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : UserControl
    {
        private readonly Label layoutLabel = new Label();
        private readonly DataGridView rowsGrid = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            this.layoutLabel.Name = "layoutLabel";
            this.layoutLabel.Dock = DockStyle.Top;
            this.layoutLabel.Height = 24;
            this.layoutLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.rowsGrid.Name = "rowsGrid";
            this.rowsGrid.Dock = DockStyle.Fill;
            this.rowsGrid.ReadOnly = true;
            this.rowsGrid.AllowUserToAddRows = false;
            this.rowsGrid.AllowUserToDeleteRows = false;
            this.Controls.Add(this.rowsGrid);
            this.Controls.Add(this.layoutLabel);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>Shows the report document's layout name and its bound rows.</summary>
        public object ReportSource
        {
            get { return this.reportSource; }
            set
            {
                this.reportSource = value;
                ReportDocument document = value as ReportDocument;
                this.layoutLabel.Text = document == null ? "" : System.IO.Path.GetFileName(("" + document.FileName).Replace('\\', '/'));
                this.rowsGrid.DataSource = document == null ? null : document.DataSource;
            }
        }
    }
}

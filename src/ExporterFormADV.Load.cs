/*
 * Loads the exporter form by opening one OleDb connection from the application settings and
 * passing it through several data-binding steps. It reads the culture from the MDI parent and
 * applies the culture-dependent UI and binding steps between the data loads. It then closes the
 * connection and maximizes the form.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace TalraVik
{
    public partial class ExporterFormADV : Form
    {
        private System.ComponentModel.IContainer components = null;

        public ExporterFormADV()
        {
            InitializeComponent();
        }

        private void ExporterFormADV_Load(object sender, EventArgs e)
        {
            // All binding steps below share this one open connection, which is closed only after
            // the product binding.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();

            HSCODE_DataBind(conn);

            // The form must be an MDI child of a MainForm, or reading the culture here throws.
            string CURRENT_CULTURE = ((MainForm)this.MdiParent).CurrentCulture;

            ChangeUIBeforeDataBind(CURRENT_CULTURE);

            Exporter_DataBind(conn);

            ChangeUI(CURRENT_CULTURE);

            ChangeBindData(CURRENT_CULTURE);

            Product_DataBind(conn);

            conn.Close();
            conn.Dispose();

            this.WindowState = FormWindowState.Maximized;
        }

        private void HSCODE_DataBind(OleDbConnection conn)
        {
            // Reopening a closed connection lets this method run outside the load sequence.
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }

            this.ddlist_Hscode.Items.Clear();

            // Only codes whose trimmed ID is two characters long are listed, in ID order.
            string sql = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";

            OleDbDataAdapter dap = new OleDbDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            dap.Fill(ds, "HSCODE");
            DataTable temp = ds.Tables["HSCODE"];

            // A blank row inserted at index 0 makes an empty entry the first item in the
            // drop-down.
            DataRow NewRow = temp.NewRow();
            NewRow["Desc_Chi"] = "";
            NewRow["HscodeID"] = "";
            temp.Rows.InsertAt(NewRow, 0);

            this.ddlist_Hscode.DataSource = temp;
            this.ddlist_Hscode.ValueMember = "HscodeID";
            this.ddlist_Hscode.DisplayMember = "Desc_Chi";

            ds.Dispose();
        }
    }
}

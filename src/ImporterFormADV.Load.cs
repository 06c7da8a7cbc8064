/*
 * Loads the importer form by opening one OLE DB connection from the saved connection string and
 * binding the HS code list and the other lists through it. Culture-dependent UI changes run around
 * those bindings; then the connection is closed and the window maximized.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks.Printing;
namespace TalraVik
{
    public partial class ImporterFormADV : Form
    {
        private System.ComponentModel.IContainer components = null;
        public ImporterFormADV()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The form must be an MDI child of MainForm, since the culture is read from the parent
        /// through a cast.
        /// </summary>
        private void ImporterFormADV_Load(object sender, EventArgs e)
        {
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Properties.Settings.Default.dbConnectionString);
            conn.Open();
            HSCODE_DataBind(conn);
            string CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            ChangeUIBeforeDataBind(CurrentCulture);
            Importer_DataBind(conn);
            ChangeUI(CurrentCulture);
            ChangeBindData(CurrentCulture);
            Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
            this.WindowState = FormWindowState.Maximized;
        }
        private void HSCODE_DataBind(System.Data.OleDb.OleDbConnection conn)
        {
            // A closed connection is reopened, so this method also works when called outside Load.
            if (conn.State == System.Data.ConnectionState.Closed)
                conn.Open();
            ddlist_Hscode.Items.Clear();
            // Trimming before LEN means padding is not counted, so an ID stored as " 01 " is still
            // kept.
            string sql = "Select * from CDHSCODE WHERE LEN(LTRIM(RTRIM(HscodeID)))=2 ORDER BY HSCODEID ";
            System.Data.OleDb.OleDbDataAdapter myAda = new System.Data.OleDb.OleDbDataAdapter(sql, conn);
            System.Data.DataSet ds = new System.Data.DataSet();
            myAda.Fill(ds, "HSCODE");
            System.Data.DataTable dt = ds.Tables["HSCODE"];
            // A blank row inserted at index 0 gives the drop-down an empty first choice whose
            // value is "".
            System.Data.DataRow dr = dt.NewRow();
            dr["Desc_Chi"] = "";
            dr["HscodeID"] = "";
            dt.Rows.InsertAt(dr, 0);
            ddlist_Hscode.DataSource = dt;
            ddlist_Hscode.ValueMember = "HscodeID";
            ddlist_Hscode.DisplayMember = "Desc_Chi";
            ds.Dispose();
        }
    }
}

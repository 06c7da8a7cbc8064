/*
 * Declares the controls of a Windows Forms window and releases its component container when the
 * window is disposed. The fields hold a split layout, a binding navigator with move and position
 * items, five keyword text boxes with eleven combo boxes, a tool strip of action buttons, labels
 * and link labels, a picture box, two binding sources and two data grids. Dispose is the only
 * method here that runs logic.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace TalraVik
{
    public partial class ExporterFormADV : Form
    {
        private SplitContainer splitContainer1;
        private Panel panel1;
        /// <summary>
        /// The navigator's first, previous, next and last buttons, position box and count label are
        /// declared as separate fields so each can be reached by name.
        /// </summary>
        private BindingNavigator Navigatorbar;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private TextBox txt_KeyWord1;
        private BindingSource bindingSource1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        /// <summary>
        /// The combo boxes and keyword text boxes share the suffixes 1 to 5, which matches them up
        /// by number.
        /// </summary>
        private ComboBox ddlistcondition5;
        private ComboBox ddlistcondition4;
        private ComboBox ddlistcondition3;
        private ComboBox ddlistcondition2;
        private ComboBox ddlistcondition1;
        private ComboBox ddlist5;
        private TextBox txt_KeyWord5;
        private ComboBox ddlist4;
        private TextBox txt_KeyWord4;
        private ComboBox ddlist3;
        private TextBox txt_KeyWord3;
        private ComboBox ddlist2;
        private TextBox txt_KeyWord2;
        private ComboBox ddlist1;
        private ComboBox ddlist_Hscode;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_Search;
        private ToolStripButton btn_Close;
        private ToolStripButton btn_Add;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label CompanyEnName_lbl;
        private Label lbl_R5000EN;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label CompanyName_lbl;
        private Label lbl_R5000;
        private PictureBox pictureBox1;
        private TextBox txt_FOCUS;
        private Label lbl_Code;
        private LinkLabel URL_link;
        private Label lbl_CompanyName;
        private LinkLabel EMAIL_link;
        private Label lbl_CompanyEnName;
        private Label UCode_lbl;
        private Label lbl_Executive;
        private Label FAX_lbl;
        private Label lbl_Address;
        private Label TEL_lbl;
        private Label lbl_PRODUCT;
        private Label Code_lbl;
        private Label lbl_TEL;
        private Label Address_lbl;
        private Label lbl_FAX;
        private Label Executive_lbl;
        private Label lbl_UCode;
        private Label lbl_EMAIL;
        private Label lbl_URL;
        private BindingSource ProductDataSource;
        private ToolStripButton btn_Print;
        private ToolStripButton btn_PrintSelected;
        private ToolStripButton btn_PrintAll;
        /// <summary>
        /// The grid is declared with one check box column followed by five text columns.
        /// </summary>
        private DataGridView gv;
        private Label EYEAR_lbl;
        private Label lbl_EYEAR;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private ToolStripButton toolStripLabel1;
        /// <summary>
        /// This second grid is declared with three text columns.
        /// </summary>
        private DataGridView gv_product;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column9;
        private ToolStripButton btn_PrintProduct;

        #region
        /// <summary>
        /// With disposing true, the container is freed together with the form. With disposing
        /// false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The null check skips the container when none was created, so disposal does not
            // throw.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call must run in both cases so the Form's window handle and child controls
            // are released.
            base.Dispose(disposing);
        }
        #endregion

    }
}

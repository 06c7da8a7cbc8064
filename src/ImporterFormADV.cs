/*
 * Holds the field declarations of a Windows Forms form together with its Dispose override. The
 * fields cover several areas: a toolbar of buttons, a binding navigator, five keyword text boxes
 * each with a pair of combo boxes, two data grids, two binding sources, and pairs of labels.
 * Dispose releases the components container on the explicit dispose path and then hands off to the
 * base Form.
 */
using System.Windows.Forms;

namespace TalraVik
{
    public partial class ImporterFormADV : Form
    {
        private SplitContainer splitContainer1;
        private Panel panel1;
        /// <summary>
        /// A BindingNavigator whose first, previous, next and last buttons, position box and count
        /// label are declared directly below it.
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
        /// <summary>
        /// Kept apart from ProductDataSource: each BindingSource tracks its own current position,
        /// so moving through one list does not move the other.
        /// </summary>
        private BindingSource bindingSource1;
        private TabControl tabControl1;
        private TabPage tabPage1;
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
        private DataGridView gv;
        private Label EYEAR_lbl;
        private Label lbl_EYEAR;
        /// <summary>
        /// A checkbox column, so each row of its grid carries a boolean tick cell while the other
        /// declared columns hold text.
        /// </summary>
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Despite its name this is a ToolStripButton, not a label, so it is clickable like the
        /// other toolbar buttons.
        /// </summary>
        private ToolStripButton toolStripLabel1;
        private DataGridView gv_product;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column9;
        private ToolStripButton btn_PrintProduct;

        /// <summary>
        /// disposing is true when called through Dispose() and false when called from a finalizer,
        /// where other managed objects may already be finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips the call when no components container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths so the base Form can release its own resources.
            base.Dispose(disposing);
        }
    }
}

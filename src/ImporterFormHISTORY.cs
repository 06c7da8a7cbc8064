/*
 * Shows the CDBASIC records whose BAN values are held in the MDI parent's importerhistorylist, one
 * record at a time, with a detail tab, an import product grid, a star image and a rank label. On
 * load the form fills bindingSource1 from CDBASIC, applies the culture's texts and label bindings,
 * and then runs the product, RANKING and TOP5000 queries keyed by the BAN bound into UCode_lbl. A
 * cell click or a change of navigator position reruns those keyed queries for the new current row.
 * Toolbar handlers save or load the key list as comma-separated text, pass keys or a SQL string to
 * ImporterFormREPORTER, or open ProductForm. Most handlers cast MdiParent to MainForm, so the form
 * must be shown as an MDI child of a MainForm.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
namespace TalraVik
{
    /// <summary>
    /// Description of ImporterFormHISTORY.
    /// </summary>
    public class ImporterFormHISTORY : System.Windows.Forms.Form
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.BindingNavigator Navigatorbar;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        /// <summary>
        /// Upper grid of importer records, bound to bindingSource1. It is read-only, so the check
        /// box in column 0 is toggled in code by gv_CellClick rather than by direct editing.
        /// </summary>
        private System.Windows.Forms.DataGridView gv;
        /// <summary>
        /// Holds the CDBASIC table filled by Importer_DataBind. The grid, the navigator and every
        /// detail label binding read their current row from this source.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Close;
        private System.Windows.Forms.ToolStripButton btn_Save;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton btn_Open;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Zero-width text box that tabPage1_Click and the flow panels focus, so that clicking
        /// empty page space takes focus off other controls.
        /// </summary>
        private System.Windows.Forms.TextBox txt_FOCUS;
        /// <summary>
        /// Data source of gv_product, reassigned on every Product_DataBind call.
        /// </summary>
        private System.Windows.Forms.BindingSource ProductDataSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label CompanyEnName_lbl;
        private System.Windows.Forms.Label lbl_R5000EN;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label CompanyName_lbl;
        /// <summary>
        /// Shows "(R" plus the TOP5000 TOPNUM value plus ")", or nothing when no TOP5000 row
        /// matches; lbl_R5000EN gets the same text.
        /// </summary>
        private System.Windows.Forms.Label lbl_R5000;
        /// <summary>
        /// Receives one of the star images, or the empty image, chosen from the RANKING value in
        /// Product_DataBind.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_Code;
        private System.Windows.Forms.LinkLabel URL_link;
        private System.Windows.Forms.Label lbl_CompanyName;
        private System.Windows.Forms.LinkLabel EMAIL_link;
        private System.Windows.Forms.Label lbl_CompanyEnName;
        /// <summary>
        /// Bound to the BAN column of the current row. Its text is the key for the product, RANKING
        /// and TOP5000 queries, for single-record printing and for ProductForm.
        /// </summary>
        private System.Windows.Forms.Label UCode_lbl;
        private System.Windows.Forms.Label lbl_Executive;
        private System.Windows.Forms.Label FAX_lbl;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label TEL_lbl;
        private System.Windows.Forms.Label lbl_PRODUCT;
        private System.Windows.Forms.Label Code_lbl;
        private System.Windows.Forms.Label lbl_TEL;
        private System.Windows.Forms.Label Address_lbl;
        private System.Windows.Forms.Label lbl_FAX;
        private System.Windows.Forms.Label Executive_lbl;
        private System.Windows.Forms.Label lbl_UCode;
        private System.Windows.Forms.Label lbl_EMAIL;
        private System.Windows.Forms.Label lbl_URL;
        private System.Windows.Forms.ToolStripButton btn_Print;
        private System.Windows.Forms.ToolStripButton btn_PrintSelected;
        private System.Windows.Forms.ToolStripButton btn_PrintAll;
        private System.Windows.Forms.Label EYEAR_lbl;
        private System.Windows.Forms.Label lbl_EYEAR;
        /// <summary>
        /// Check box column used to mark rows. The print-selected and save-selected handlers read
        /// it by index 0.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// Hidden column bound to BAN. Selected-row handlers read it as Cells[5], so it must keep
        /// index 5 in the Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridView gv_product;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.ToolStripButton btn_SaveSelected;
        private System.Windows.Forms.ToolStripButton btn_PrintProduct;
        /// <summary>
        /// Releases the designer components container, which owns the two binding sources and the
        /// navigator, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: a horizontal split with the toolbar, navigator and importer grid on
        /// top and a tab page of detail labels and the product grid below. It also wires each event
        /// handler used in this class. The grid columns that depend on culture receive their
        /// DataPropertyName later, in ChangeBindData.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImporterFormHISTORY));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gv = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.Navigatorbar = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintSelected = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintAll = new System.Windows.Forms.ToolStripButton();
            this.btn_Open = new System.Windows.Forms.ToolStripButton();
            this.btn_SaveSelected = new System.Windows.Forms.ToolStripButton();
            this.btn_Save = new System.Windows.Forms.ToolStripButton();
            this.btn_Close = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gv_product = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.EYEAR_lbl = new System.Windows.Forms.Label();
            this.lbl_EYEAR = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.CompanyEnName_lbl = new System.Windows.Forms.Label();
            this.lbl_R5000EN = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.CompanyName_lbl = new System.Windows.Forms.Label();
            this.lbl_R5000 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Code = new System.Windows.Forms.Label();
            this.URL_link = new System.Windows.Forms.LinkLabel();
            this.lbl_CompanyName = new System.Windows.Forms.Label();
            this.EMAIL_link = new System.Windows.Forms.LinkLabel();
            this.lbl_CompanyEnName = new System.Windows.Forms.Label();
            this.UCode_lbl = new System.Windows.Forms.Label();
            this.lbl_Executive = new System.Windows.Forms.Label();
            this.FAX_lbl = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.TEL_lbl = new System.Windows.Forms.Label();
            this.lbl_PRODUCT = new System.Windows.Forms.Label();
            this.Code_lbl = new System.Windows.Forms.Label();
            this.lbl_TEL = new System.Windows.Forms.Label();
            this.Address_lbl = new System.Windows.Forms.Label();
            this.lbl_FAX = new System.Windows.Forms.Label();
            this.Executive_lbl = new System.Windows.Forms.Label();
            this.lbl_UCode = new System.Windows.Forms.Label();
            this.lbl_EMAIL = new System.Windows.Forms.Label();
            this.lbl_URL = new System.Windows.Forms.Label();
            this.txt_FOCUS = new System.Windows.Forms.TextBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btn_PrintProduct = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Navigatorbar)).BeginInit();
            this.Navigatorbar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_product)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDataSource)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.Navigatorbar);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(865, 543);
            this.splitContainer1.SplitterDistance = 244;
            this.splitContainer1.TabIndex = 0;

            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            this.gv.AllowUserToOrderColumns = true;
            this.gv.AutoGenerateColumns = false;
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.gv.DataSource = this.bindingSource1;
            this.gv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv.Location = new System.Drawing.Point(0, 34);
            this.gv.MultiSelect = false;
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowTemplate.Height = 24;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(865, 185);
            this.gv.TabIndex = 3;
            this.gv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText="";
            this.Column1.Name="Column1";
            this.Column1.ReadOnly=true;
            this.Column1.Resizable=System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText="Column2";
            this.Column2.Name="Column2";
            this.Column2.ReadOnly=true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName="TEL1";
            this.Column3.HeaderText="Column3";
            this.Column3.Name="Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText="Column4";
            this.Column4.Name="Column4";
            this.Column4.ReadOnly=true;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName="EMAIL1";
            this.Column5.HeaderText="Column5";
            this.Column5.Name="Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable=System.Windows.Forms.DataGridViewTriState.True;

            // 
            // Column6
            // 
            this.Column6.DataPropertyName="BAN";
            this.Column6.HeaderText="Column6";
            this.Column6.Name="Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible=false;

            // 
            // Navigatorbar
            // 
            this.Navigatorbar.AddNewItem = null;
            this.Navigatorbar.BindingSource = this.bindingSource1;
            this.Navigatorbar.CountItem = this.bindingNavigatorCountItem;
            this.Navigatorbar.DeleteItem = null;
            this.Navigatorbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Navigatorbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.Navigatorbar.Location = new System.Drawing.Point(0, 219);
            this.Navigatorbar.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.Navigatorbar.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.Navigatorbar.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.Navigatorbar.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.Navigatorbar.Name = "Navigatorbar";
            this.Navigatorbar.PositionItem = this.bindingNavigatorPositionItem;
            this.Navigatorbar.Size = new System.Drawing.Size(865, 25);
            this.Navigatorbar.TabIndex = 2;
            this.Navigatorbar.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(24, 22);
            this.bindingNavigatorCountItem.Text = "/{0}";
            this.bindingNavigatorCountItem.ToolTipText = "項目總數";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到最前面";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一個";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 22);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "目前的位置";
            this.bindingNavigatorPositionItem.TextChanged += new System.EventHandler(this.bindingNavigatorPositionItem_TextChanged);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一個";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最後面";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 

            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Print,
            this.btn_PrintSelected,
            this.btn_PrintAll,
            this.btn_Open,
            this.btn_PrintProduct,
            this.btn_SaveSelected,
            this.btn_Save,
            this.btn_Close});

            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(865, 34);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DoubleClick += new System.EventHandler(this.toolStrip1_DoubleClick);

            // 
            // btn_Print
            // 
            this.btn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Print.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.ico_3));
            this.btn_Print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(30, 31);
            this.btn_Print.Text = "toolStripButton1";
            this.btn_Print.ToolTipText = "print";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click_1);

            // 
            // btn_PrintSelected
            // 
            this.btn_PrintSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PrintSelected.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.PrintSelected));
            this.btn_PrintSelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_PrintSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PrintSelected.Name = "btn_PrintSelected";
            this.btn_PrintSelected.Size = new System.Drawing.Size(30, 31);
            this.btn_PrintSelected.Text = "toolStripButton1";
            this.btn_PrintSelected.ToolTipText = "print";
            this.btn_PrintSelected.Click += new System.EventHandler(this.btn_PrintSelected_Click);

            // 
            // btn_PrintAll
            // 
            this.btn_PrintAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PrintAll.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.PrintAll));
            this.btn_PrintAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_PrintAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PrintAll.Name = "btn_PrintAll";
            this.btn_PrintAll.Size = new System.Drawing.Size(30, 31);
            this.btn_PrintAll.Text = "toolStripButton1";
            this.btn_PrintAll.ToolTipText = "print";
            this.btn_PrintAll.Click += new System.EventHandler(this.btn_PrintAll_Click_1);

            // 
            // btn_Open
            // 
            this.btn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Open.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.icon_5));
            this.btn_Open.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(30, 31);
            this.btn_Open.Text = "toolStripButton1";
            this.btn_Open.ToolTipText = "Open";
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);

            // 
            // btn_SaveSelected
            // 
            this.btn_SaveSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_SaveSelected.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.save_selected));
            this.btn_SaveSelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_SaveSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_SaveSelected.Name = "btn_SaveSelected";
            this.btn_SaveSelected.Size = new System.Drawing.Size(30, 31);
            this.btn_SaveSelected.Text = "toolStripButton1";
            this.btn_SaveSelected.ToolTipText = "Save";
            this.btn_SaveSelected.Click += new System.EventHandler(this.btn_SaveSelected_Click);

            // 
            // btn_Save
            // 
            this.btn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Save.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.save));
            this.btn_Save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(30, 31);
            this.btn_Save.Text = "toolStripButton1";
            this.btn_Save.ToolTipText = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);

            // 
            // btn_Close
            // 
            this.btn_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Close.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.ico_4));
            this.btn_Close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(30, 31);
            this.btn_Close.Text = "toolStripButton2";
            this.btn_Close.ToolTipText = "close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);

            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(865, 295);
            this.tabControl1.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.gv_product);
            this.tabPage1.Controls.Add(this.EYEAR_lbl);
            this.tabPage1.Controls.Add(this.lbl_EYEAR);
            this.tabPage1.Controls.Add(this.flowLayoutPanel2);
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.lbl_Code);
            this.tabPage1.Controls.Add(this.URL_link);
            this.tabPage1.Controls.Add(this.lbl_CompanyName);
            this.tabPage1.Controls.Add(this.EMAIL_link);
            this.tabPage1.Controls.Add(this.lbl_CompanyEnName);
            this.tabPage1.Controls.Add(this.UCode_lbl);
            this.tabPage1.Controls.Add(this.lbl_Executive);
            this.tabPage1.Controls.Add(this.FAX_lbl);
            this.tabPage1.Controls.Add(this.lbl_Address);
            this.tabPage1.Controls.Add(this.TEL_lbl);
            this.tabPage1.Controls.Add(this.lbl_PRODUCT);
            this.tabPage1.Controls.Add(this.Code_lbl);
            this.tabPage1.Controls.Add(this.lbl_TEL);
            this.tabPage1.Controls.Add(this.Address_lbl);
            this.tabPage1.Controls.Add(this.lbl_FAX);
            this.tabPage1.Controls.Add(this.Executive_lbl);
            this.tabPage1.Controls.Add(this.lbl_UCode);
            this.tabPage1.Controls.Add(this.lbl_EMAIL);
            this.tabPage1.Controls.Add(this.lbl_URL);
            this.tabPage1.Controls.Add(this.txt_FOCUS);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(857, 270);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本資料";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // gv_product
            // 
            this.gv_product.AllowUserToAddRows = false;
            this.gv_product.AllowUserToDeleteRows = false;
            this.gv_product.AllowUserToOrderColumns = true;
            this.gv_product.AutoGenerateColumns = false;
            this.gv_product.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_product.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,this.Column10,
            this.Column9});
            this.gv_product.DataSource = this.ProductDataSource;
            this.gv_product.Location = new System.Drawing.Point(140, 325);
            this.gv_product.Name = "gv_product";
            this.gv_product.RowTemplate.Height = 24;
            this.gv_product.Size = new System.Drawing.Size(600, 140);
            this.gv_product.TabIndex = 62;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName="Desc_Chi";
            this.Column8.FillWeight=10.30928F;
            this.Column8.HeaderText="";
            this.Column8.Name="Column8";
            this.Column8.Width = 280;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName="HscodeID";
            this.Column10.HeaderText = "HS Code";
            this.Column10.Name = "Column10";
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column9.DataPropertyName="IMPVAL_1";
            this.Column9.FillWeight=189.6907F;
            this.Column9.HeaderText="進口總值 (單位：百萬美元)";
            this.Column9.Name="Column9";
            // 
            // EYEAR_lbl
            // 
            this.EYEAR_lbl.AutoSize = true;
            this.EYEAR_lbl.Location = new System.Drawing.Point(138, 300);
            this.EYEAR_lbl.Name = "EYEAR_lbl";
            this.EYEAR_lbl.Size = new System.Drawing.Size(61, 12);
            this.EYEAR_lbl.TabIndex = 61;
            this.EYEAR_lbl.Text = "EYEAR_lbl";
            // 
            // lbl_EYEAR
            // 
            this.lbl_EYEAR.AutoSize = true;
            this.lbl_EYEAR.Location = new System.Drawing.Point(20, 300);
            this.lbl_EYEAR.Name = "lbl_EYEAR";
            this.lbl_EYEAR.Size = new System.Drawing.Size(53, 12);
            this.lbl_EYEAR.TabIndex = 60;
            this.lbl_EYEAR.Text = "成立年份";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.CompanyEnName_lbl);
            this.flowLayoutPanel2.Controls.Add(this.lbl_R5000EN);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(138, 70);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(545, 22);
            this.flowLayoutPanel2.TabIndex = 51;
            this.flowLayoutPanel2.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // CompanyEnName_lbl
            // 
            this.CompanyEnName_lbl.AutoSize = true;
            this.CompanyEnName_lbl.Location = new System.Drawing.Point(3, 0);
            this.CompanyEnName_lbl.Name = "CompanyEnName_lbl";
            this.CompanyEnName_lbl.Size = new System.Drawing.Size(109, 12);
            this.CompanyEnName_lbl.TabIndex = 16;
            this.CompanyEnName_lbl.Text = "CompanyEnName_lbl";
            // 
            // lbl_R5000EN
            // 
            this.lbl_R5000EN.AutoSize = true;
            this.lbl_R5000EN.Location = new System.Drawing.Point(118, 0);
            this.lbl_R5000EN.Name = "lbl_R5000EN";
            this.lbl_R5000EN.Size = new System.Drawing.Size(0, 12);
            this.lbl_R5000EN.TabIndex = 17;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.CompanyName_lbl);
            this.flowLayoutPanel1.Controls.Add(this.lbl_R5000);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(138, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(545, 22);
            this.flowLayoutPanel1.TabIndex = 50;
            this.flowLayoutPanel1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // CompanyName_lbl
            // 
            this.CompanyName_lbl.AutoSize = true;
            this.CompanyName_lbl.Location = new System.Drawing.Point(3, 0);
            this.CompanyName_lbl.Name = "CompanyName_lbl";
            this.CompanyName_lbl.Size = new System.Drawing.Size(96, 12);
            this.CompanyName_lbl.TabIndex = 2;
            this.CompanyName_lbl.Text = "CompanyName_lbl";
            // 
            // lbl_R5000
            // 
            this.lbl_R5000.AutoSize = true;
            this.lbl_R5000.Location = new System.Drawing.Point(105, 0);
            this.lbl_R5000.Name = "lbl_R5000";
            this.lbl_R5000.Size = new System.Drawing.Size(0, 12);
            this.lbl_R5000.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(22, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 30);
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Code
            // 
            this.lbl_Code.AutoSize = true;
            this.lbl_Code.Location = new System.Drawing.Point(20, 150);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Size = new System.Drawing.Size(53, 12);
            this.lbl_Code.TabIndex = 33;
            this.lbl_Code.Text = "郵遞區號";
            // 
            // URL_link
            // 
            this.URL_link.AutoSize = true;
            this.URL_link.Location = new System.Drawing.Point(138, 250);
            this.URL_link.Name = "URL_link";
            this.URL_link.Size = new System.Drawing.Size(52, 12);
            this.URL_link.TabIndex = 47;
            this.URL_link.TabStop = true;
            this.URL_link.Text = "URL_link";
            this.URL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.URL_link_LinkClicked);
            // 
            // lbl_CompanyName
            // 
            this.lbl_CompanyName.AutoSize = true;
            this.lbl_CompanyName.Location = new System.Drawing.Point(20, 40);
            this.lbl_CompanyName.Name = "lbl_CompanyName";
            this.lbl_CompanyName.Size = new System.Drawing.Size(53, 12);
            this.lbl_CompanyName.TabIndex = 29;
            this.lbl_CompanyName.Text = "公司名稱";
            // 
            // EMAIL_link
            // 
            this.EMAIL_link.AutoSize = true;
            this.EMAIL_link.Location = new System.Drawing.Point(138, 225);
            this.EMAIL_link.Name = "EMAIL_link";
            this.EMAIL_link.Size = new System.Drawing.Size(65, 12);
            this.EMAIL_link.TabIndex = 46;
            this.EMAIL_link.TabStop = true;
            this.EMAIL_link.Text = "EMAIL_link";
            this.EMAIL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EMAIL_link_LinkClicked);
            // 
            // lbl_CompanyEnName
            // 
            this.lbl_CompanyEnName.AutoSize = true;
            this.lbl_CompanyEnName.Location = new System.Drawing.Point(20, 70);
            this.lbl_CompanyEnName.Name = "lbl_CompanyEnName";
            this.lbl_CompanyEnName.Size = new System.Drawing.Size(53, 12);
            this.lbl_CompanyEnName.TabIndex = 30;
            this.lbl_CompanyEnName.Text = "公司名稱";
            // 
            // UCode_lbl
            // 
            this.UCode_lbl.AutoSize = true;
            this.UCode_lbl.Location = new System.Drawing.Point(138, 275);
            this.UCode_lbl.Name = "UCode_lbl";
            this.UCode_lbl.Size = new System.Drawing.Size(56, 12);
            this.UCode_lbl.TabIndex = 45;
            this.UCode_lbl.Text = "UCode_lbl";
            // 
            // lbl_Executive
            // 
            this.lbl_Executive.AutoSize = true;
            this.lbl_Executive.Location = new System.Drawing.Point(20, 100);
            this.lbl_Executive.Name = "lbl_Executive";
            this.lbl_Executive.Size = new System.Drawing.Size(41, 12);
            this.lbl_Executive.TabIndex = 31;
            this.lbl_Executive.Text = "負責人";
            // 
            // FAX_lbl
            // 
            this.FAX_lbl.AutoSize = true;
            this.FAX_lbl.Location = new System.Drawing.Point(138, 200);
            this.FAX_lbl.Name = "FAX_lbl";
            this.FAX_lbl.Size = new System.Drawing.Size(45, 12);
            this.FAX_lbl.TabIndex = 40;
            this.FAX_lbl.Text = "FAX_lbl";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(20, 125);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(29, 12);
            this.lbl_Address.TabIndex = 44;
            this.lbl_Address.Text = "地址";
            // 
            // TEL_lbl
            // 
            this.TEL_lbl.AutoSize = true;
            this.TEL_lbl.Location = new System.Drawing.Point(138, 175);
            this.TEL_lbl.Name = "TEL_lbl";
            this.TEL_lbl.Size = new System.Drawing.Size(44, 12);
            this.TEL_lbl.TabIndex = 38;
            this.TEL_lbl.Text = "TEL_lbl";
            // 
            // lbl_PRODUCT
            // 
            this.lbl_PRODUCT.AutoSize = true;
            this.lbl_PRODUCT.Location = new System.Drawing.Point(20, 325);
            this.lbl_PRODUCT.Name = "lbl_PRODUCT";
            this.lbl_PRODUCT.Size = new System.Drawing.Size(53, 12);
            this.lbl_PRODUCT.TabIndex = 42;
            this.lbl_PRODUCT.Text = "進口產品";
            // 
            // Code_lbl
            // 
            this.Code_lbl.AutoSize = true;
            this.Code_lbl.Location = new System.Drawing.Point(138, 150);
            this.Code_lbl.Name = "Code_lbl";
            this.Code_lbl.Size = new System.Drawing.Size(48, 12);
            this.Code_lbl.TabIndex = 36;
            this.Code_lbl.Text = "Code_lbl";
            // 
            // lbl_TEL
            // 
            this.lbl_TEL.AutoSize = true;
            this.lbl_TEL.Location = new System.Drawing.Point(20, 175);
            this.lbl_TEL.Name = "lbl_TEL";
            this.lbl_TEL.Size = new System.Drawing.Size(29, 12);
            this.lbl_TEL.TabIndex = 35;
            this.lbl_TEL.Text = "電話";
            // 
            // Address_lbl
            // 
            this.Address_lbl.AutoSize = true;
            this.Address_lbl.Location = new System.Drawing.Point(138, 125);
            this.Address_lbl.Name = "Address_lbl";
            this.Address_lbl.Size = new System.Drawing.Size(60, 12);
            this.Address_lbl.TabIndex = 34;
            this.Address_lbl.Text = "Address_lbl";
            // 
            // lbl_FAX
            // 
            this.lbl_FAX.AutoSize = true;
            this.lbl_FAX.Location = new System.Drawing.Point(20, 200);
            this.lbl_FAX.Name = "lbl_FAX";
            this.lbl_FAX.Size = new System.Drawing.Size(29, 12);
            this.lbl_FAX.TabIndex = 37;
            this.lbl_FAX.Text = "傳真";
            // 
            // Executive_lbl
            // 
            this.Executive_lbl.AutoSize = true;
            this.Executive_lbl.Location = new System.Drawing.Point(138, 100);
            this.Executive_lbl.Name = "Executive_lbl";
            this.Executive_lbl.Size = new System.Drawing.Size(69, 12);
            this.Executive_lbl.TabIndex = 32;
            this.Executive_lbl.Text = "Executive_lbl";
            // 
            // lbl_UCode
            // 
            this.lbl_UCode.AutoSize = true;
            this.lbl_UCode.Location = new System.Drawing.Point(20, 275);
            this.lbl_UCode.Name = "lbl_UCode";
            this.lbl_UCode.Size = new System.Drawing.Size(53, 12);
            this.lbl_UCode.TabIndex = 43;
            this.lbl_UCode.Text = "統一編號";
            // 
            // lbl_EMAIL
            // 
            this.lbl_EMAIL.AutoSize = true;
            this.lbl_EMAIL.Location = new System.Drawing.Point(20, 225);
            this.lbl_EMAIL.Name = "lbl_EMAIL";
            this.lbl_EMAIL.Size = new System.Drawing.Size(53, 12);
            this.lbl_EMAIL.TabIndex = 39;
            this.lbl_EMAIL.Text = "電子郵件";
            // 
            // lbl_URL
            // 
            this.lbl_URL.AutoSize = true;
            this.lbl_URL.Location = new System.Drawing.Point(20, 250);
            this.lbl_URL.Name = "lbl_URL";
            this.lbl_URL.Size = new System.Drawing.Size(29, 12);
            this.lbl_URL.TabIndex = 41;
            this.lbl_URL.Text = "網址";
            // 
            // txt_FOCUS
            // 
            this.txt_FOCUS.Location = new System.Drawing.Point(500, 0);
            this.txt_FOCUS.Name = "txt_FOCUS";
            this.txt_FOCUS.Size = new System.Drawing.Size(0, 22);
            this.txt_FOCUS.TabIndex = 24;

            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;

            //
            // openFileDialog1
            //
            this.openFileDialog1.DefaultExt = "txt" ;
            this.openFileDialog1.FileName = "openFileDialog1" ;

            // 
            // btn_PrintProduct
            // 
            this.btn_PrintProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PrintProduct.Image = ((System.Drawing.Image)(TalraVik.Properties.Resources.product));
            this.btn_PrintProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_PrintProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PrintProduct.Name = "btn_PrintProduct";
            this.btn_PrintProduct.Size = new System.Drawing.Size(30, 31);
            this.btn_PrintProduct.Text = "toolStripButton1";
            this.btn_PrintProduct.ToolTipText = "print";
            this.btn_PrintProduct.Click += new System.EventHandler(this.btn_PrintProduct_Click);

            // 
            // ImporterFormHISTORY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(865, 543);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ImporterFormHISTORY";
            this.Text = "歷史紀錄";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ImporterFormHISTORY_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Navigatorbar)).EndInit();
            this.Navigatorbar.ResumeLayout(false);
            this.Navigatorbar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_product)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDataSource)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        
        
        /// <summary>
        /// Container that owns the components created with it in InitializeComponent; it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //local---------------
        public ImporterFormHISTORY() {
            // Creates the controls only; no data is loaded until the Load event.
            InitializeComponent();
        }
        //---------------
        void ImporterFormHISTORY_Load(object sender, EventArgs e) {
            // A single connection serves every query on load. The helper methods reopen it if they
            // find it closed.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            // Runs first so that bindingSource1 has the CDBASIC columns before ChangeBindData
            // binds labels to them.
            Importer_DataBind(conn);
            string CurCulture;
            // The culture string decides the label texts and which CH or EN columns are bound;
            // only "zh" and "en" change anything.
            CurCulture = ((MainForm)this.MdiParent).CurrentCulture;
            ChangeUI( CurCulture );
            ChangeBindData( CurCulture );
            // Must follow ChangeBindData, because the product and rank queries take their key from
            // UCode_lbl.Text, which the BAN binding fills.
            this.Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
            
            // Repeated here although the designer also sets Maximized.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        /// <summary>
        /// Turns the list into a quoted SQL IN list, doubling each single quote. For example, the
        /// entries 123 and O'K give '123','O''K'. The list must hold at least one item, because the
        /// last character (the trailing comma) is cut off.
        /// </summary>
        private string FormateArrayList(ArrayList arlist)
        {
            // Builds the string by repeated concatenation; the list's item count sets its length.
            string sendstring = "";
            for (int i=0;i<arlist.Count;i++)
            {
                   sendstring = sendstring +"'"+ arlist[i].ToString().Replace("'", "''") +"',";
            }
            // Drops the trailing comma; with an empty list the length would be -1.
            return sendstring.Substring(0,sendstring.Length-1);
        }
        /// <summary>
        /// Fills bindingSource1 with the CDBASIC rows whose BAN is in importerhistorylist and whose
        /// IMP is '1'.
        /// </summary>
        private void Importer_DataBind(OleDbConnection conn)
        {
            MainForm mainForm;
            //Combine sql string
            string selectCmd;
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }
            mainForm =(MainForm)this.MdiParent;
            // With an empty history list, the 1=2 condition returns no rows, but the filled table
            // still carries the CDBASIC columns, so the bindings set up later can still resolve
            // their names.
            selectCmd = "Select * from CDBASIC WHERE 1=2";
            if(mainForm.importerhistorylist.Count>0)
            {
                selectCmd = "Select * from CDBASIC WHERE 1=1  ";
                // Keys are inlined into the SQL text through FormateArrayList rather than passed
                // as parameters, because their number varies.
                selectCmd=selectCmd+" AND BAN IN ("+ this.FormateArrayList(mainForm.importerhistorylist) + ")";
            }
            // Appended in both cases, which is why each base query ends in a WHERE clause that a
            // following AND can extend.
            selectCmd = selectCmd+" AND [IMP]='1' ";
            

            OleDbDataAdapter importerquryadapter = new OleDbDataAdapter(selectCmd, conn);
            DataSet importerqrydataset = new DataSet();
            importerquryadapter.Fill(importerqrydataset,"Importer");
            // The table outlives the DataSet's Dispose call, because the binding source keeps a
            // reference to it.
            bindingSource1.DataSource = importerqrydataset.Tables["Importer"];
            importerqrydataset.Dispose();
        }
       /// <summary>
       /// Returns the ranking of the current BAN as text, or an empty string when RANKING has no
       /// matching row.
       /// </summary>
       private string RANKING_DataBind(OleDbConnection conn)
        {
            string myranking="";
            //Combine sql string
            string selectCmd;
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }
            // OleDb binds "?" placeholders by position, so the parameter name given below does not
            // matter.
            selectCmd = "SELECT ranking  FROM RANKING WHERE ban = ? ";
            OleDbCommand sqlcmd = new OleDbCommand(selectCmd, conn);
            sqlcmd.Parameters.AddWithValue("@ban", this.UCode_lbl.Text.Trim());
            OleDbDataReader reader = sqlcmd.ExecuteReader();

            if (reader.Read())
            {
                myranking = reader["ranking"].ToString();
            }
            // Closed before returning because the next query runs on the same connection.
            reader.Close();
            return myranking;
        }
        /// <summary>
        /// Returns TOPNUM for the current BAN, matched against TOPCCC, or an empty string when
        /// there is no row.
        /// </summary>
        private string TOP5000_DataBind(OleDbConnection conn)
        {
            string myranking="";
            //Combine sql string
            string selectCmd;
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }
            selectCmd = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";
            OleDbCommand sqlcmd = new OleDbCommand(selectCmd, conn);
            sqlcmd.Parameters.AddWithValue("@topccc", this.UCode_lbl.Text.Trim());
            OleDbDataReader reader = sqlcmd.ExecuteReader();
              
            if(reader.Read())
            {
                myranking = reader["TOPNUM"].ToString(); 
            }
            reader.Close();
            return myranking;
        }
        /// <summary>
        /// Reloads everything keyed by the current BAN: the product grid source, the star image and
        /// the R-rank labels.
        /// </summary>
        private void Product_DataBind(OleDbConnection conn)
        {
            //Combine sql string
            string selectCmd;
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                conn.Open();
            }
            // The WHERE clause filters on IMPORT.BAN, so only CDHSCODE rows that have a matching
            // IMPORT row for this BAN are returned.
            selectCmd = "SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE, " +
                         " IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1  FROM CDHSCODE LEFT OUTER JOIN IMPORT ON " +
                         " CDHSCODE.HscodeID = IMPORT.CCC WHERE BAN = ? ";
            OleDbCommand sqlcmd = new OleDbCommand(selectCmd, conn);
            sqlcmd.Parameters.AddWithValue("@ban", this.UCode_lbl.Text.Trim());
            OleDbDataReader reader = sqlcmd.ExecuteReader();
            // The reader is closed right after this assignment, before the rank queries run on the
            // same connection.
            ProductDataSource.DataSource = reader;
            reader.Close();


            string myranking;
            myranking = this.RANKING_DataBind(conn);
            string myTop5000;
            myTop5000 = this.TOP5000_DataBind(conn);
            // An empty ranking means no RANKING row, which shows the empty image; a non-numeric
            // value would make int.Parse throw.
            if(myranking.Trim() != "")
            {
                 int ranking;
                ranking = int.Parse(myranking.Trim());
                // Branches are tested in order, so shared bounds go to the earlier branch. For
                // example, 7 gives star4, 100 gives star3 (not star2), 500 gives star2, 1200 gives
                // star1, and 0 or 3000 give the empty image.
                if(ranking>=1 && ranking<=10)
                 {
                     this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.star4);
                 }
                else if(ranking>=11 && ranking<=100)
                 {
                     this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.star3);

                 }
                else if(ranking>=100 && ranking<=500)
                {
                    this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.star2);

                }
                else if(ranking>=500 && ranking<=2251)
                {
                    this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.star1);

                }
                else
                    this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.empty);
            }
            else
            {
                this.pictureBox1.Image=(System.Drawing.Image)(TalraVik.Properties.Resources.empty);
            }
            // Both the Chinese-name and English-name rows show the same rank suffix next to the
            // company name.
            if (myTop5000.Trim() != "")
            {
                this.lbl_R5000.Text = "(R"+myTop5000.Trim()+")";
                this.lbl_R5000EN.Text = "(R"+myTop5000.Trim()+")";
            }
            else
            {
                this.lbl_R5000.Text = "";
                this.lbl_R5000EN.Text = "";

            }
        }
        /// <summary>
        /// Sets the window title, grid headers, field captions, tooltips and tab text from
        /// LocalString for "zh" or LocalString_en for "en". Any other value leaves the designer
        /// texts in place.
        /// </summary>
        private void ChangeUI( string i_CurrentCulture )
        {
             if (i_CurrentCulture == "zh")
             {
                // The title joins the menu item text and the history item text with five dashes.
                this.Text= LocalString.ImporterMenuItem +"-----"+ LocalString.ImporterHistoryItem;
                //Gridview column
                this.Column2.HeaderText= LocalString.CompanyName;
                // Column2 and Column4 headers follow the culture here, while their bound columns
                // are switched in ChangeBindData.
                this.Column3.HeaderText= LocalString.TEL;
                this.Column4.HeaderText= LocalString.Address;
                this.Column5.HeaderText= LocalString.EMAIL;
                //Basic Information
                //公司名稱
                this.lbl_CompanyName.Text = LocalString.CompanyName ;
                //Company name
                this.lbl_CompanyEnName.Text = LocalString.CompanyName ;
                //負責人
                this.lbl_Executive.Text = LocalString.Executive ;
                //地址
                this.lbl_Address.Text = LocalString.Address ;
                //郵遞區（ZIP CODE）
                this.lbl_Code.Text = LocalString.Code ;
                //電話
                this.lbl_TEL.Text = LocalString.TEL ;
                //傳真
                 this.lbl_FAX.Text = LocalString.FAX ;
                //電子郵件
                 this.lbl_EMAIL.Text = LocalString.EMAIL ;
                //網址
                 this.lbl_URL.Text = LocalString.URL ;
                //統一編號
                 this.lbl_UCode.Text = LocalString.UCode ;
                //成立年份
                 this.lbl_EYEAR.Text = LocalString.EYEAR ;
                 //進口產品
                 this.lbl_PRODUCT.Text = LocalString.Product;
 
                 
                //Tonltip system
                this.btn_Print.ToolTipText = LocalString.Print;              
                this.btn_PrintSelected.ToolTipText = LocalString.PrintSelected;              
                this.btn_PrintAll.ToolTipText = LocalString.PrintAll;              
                this.btn_PrintProduct.ToolTipText = LocalString.PrintProduct;              
                this.btn_Open.ToolTipText=LocalString.Open;
                this.btn_SaveSelected.ToolTipText=LocalString.SaveSelected;
                this.btn_Save.ToolTipText=LocalString.Save;
                this.btn_Close.ToolTipText=LocalString.Close;
                //Navigator
                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;                
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem ;                
                this.bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;                
                this.bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;                
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;                
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;                
                        
                //tab page name
                this.tabPage1.Text = LocalString.Information;
                // Product grid headers; Column8 keeps its empty designer header, and its data
                // column is switched in ChangeBindData.
                this.Column10.HeaderText = LocalString.PHSCODE;
                this.Column9.HeaderText = LocalString.ImportVolume;
    
            }
            else if (i_CurrentCulture == "en")
            {
                // Mirrors the "zh" branch item for item, using LocalString_en; the two branches
                // must be kept in step when a caption is added.
                this.Text= LocalString_en.ImporterMenuItem +"-----"+ LocalString_en.ImporterHistoryItem;
                //Gridview column
                this.Column2.HeaderText= LocalString_en.CompanyName;
                this.Column3.HeaderText= LocalString_en.TEL;
                this.Column4.HeaderText= LocalString_en.Address;
                this.Column5.HeaderText= LocalString_en.EMAIL;
                //Basic Information
                //公司名稱
                this.lbl_CompanyName.Text = LocalString_en.CompanyName ;
                //Company name
                this.lbl_CompanyEnName.Text = LocalString_en.CompanyName ;
                //負責人
                this.lbl_Executive.Text = LocalString_en.Executive ;
                //地址
                this.lbl_Address.Text = LocalString_en.Address ;
                //郵遞區（ZIP CODE）
                this.lbl_Code.Text = LocalString_en.Code ;
                //電話
                this.lbl_TEL.Text = LocalString_en.TEL ;
                //傳真
                this.lbl_FAX.Text = LocalString_en.FAX ;
                //電子郵件
                this.lbl_EMAIL.Text = LocalString_en.EMAIL ;
                //網址
                this.lbl_URL.Text = LocalString_en.URL ;
                //統一編號
                this.lbl_UCode.Text = LocalString_en.UCode ;
                //成立年份
                this.lbl_EYEAR.Text = LocalString_en.EYEAR ;
                //進口產品
                this.lbl_PRODUCT.Text = LocalString_en.Product;
 
                 
                //Tonltip system
                this.btn_Print.ToolTipText = LocalString_en.Print;              
                this.btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;              
                this.btn_PrintAll.ToolTipText = LocalString_en.PrintAll;              
                this.btn_PrintProduct.ToolTipText = LocalString_en.PrintProduct;              
                
                this.btn_Open.ToolTipText=LocalString_en.Open;
                this.btn_SaveSelected.ToolTipText=LocalString_en.SaveSelected;
                this.btn_Save.ToolTipText=LocalString_en.Save;
                this.btn_Close.ToolTipText=LocalString_en.Close;
                //Navigator
                this.bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;                
                this.bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem ;                
                this.bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;                
                this.bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;                
                this.bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;                
                this.bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;                
                        
                //tab page name
                this.tabPage1.Text = LocalString_en.Information;
                this.Column10.HeaderText = LocalString_en.PHSCODE;
                this.Column9.HeaderText = LocalString_en.ImportVolume;
            }
            else
            {
            }
            
        }
        /// <summary>
        /// Rebinds the detail labels to bindingSource1 and points the culture-dependent grid
        /// columns at CH or EN fields.
        /// </summary>
        private void ChangeBindData( string i_CurrentCulture )
        {
            //從新對data做binding
            //English or Chinese
            this.CompanyName_lbl.DataBindings.Clear();
            this.CompanyEnName_lbl.DataBindings.Clear();
            this.Code_lbl.DataBindings.Clear();
            this.TEL_lbl.DataBindings.Clear();
            this.FAX_lbl.DataBindings.Clear();
            this.EMAIL_link.DataBindings.Clear();
            this.URL_link.DataBindings.Clear();
            this.UCode_lbl.DataBindings.Clear();
            this.EYEAR_lbl.DataBindings.Clear();

            // The last argument enables formatting, so DBNull values show as empty text instead of
            // failing.
            this.CompanyName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHCOMPANY", true));
            this.CompanyEnName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENCOMPANY", true));
            this.Code_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ZIPCODE", true));
            this.TEL_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TEL1", true));
            this.FAX_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "FAX1", true));
            this.EMAIL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EMAIL1", true));
            this.URL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WEBSITE", true));
            this.UCode_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BAN", true));
            this.EYEAR_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EYEAR", true));
            
            // Company name and column bindings are culture-neutral; only the executive, the
            // address and the product description switch. For any culture other than "zh" or "en",
            // those labels keep their previous bindings.
            if(i_CurrentCulture=="zh")
            {
                this.Column2.DataPropertyName="CHCOMPANY";
                this.Column4.DataPropertyName="CHADD";
                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                this.Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHEXEC", true));
                this.Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHADD", true));              
            
                // Changing DataPropertyName lets the existing product grid show the other
                // description column at the next rebind.
                this.Column8.DataPropertyName="Desc_Chi";
            }
            else if(i_CurrentCulture=="en")
            {
                this.Column2.DataPropertyName="ENCOMPANY";
                this.Column4.DataPropertyName="ENADD";
                this.Executive_lbl.DataBindings.Clear();
                this.Address_lbl.DataBindings.Clear();
                this.Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENEXEC", true));
                this.Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENADD", true));
            
                this.Column8.DataPropertyName="Desc_Eng";
            }
            else
            {
            }
        }
        /// <summary>
        /// Reapplies texts and bindings for a new culture without running any query, so the loaded
        /// rows stay as they are.
        /// </summary>
        public void ReLoadData( string i_CurrentCulture )
        {
            this.ChangeUI( i_CurrentCulture );
            this.ChangeBindData( i_CurrentCulture );
        }
        //Click Event-----------
        void URL_link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Passes the bound WEBSITE text to the shell as it is; an empty or unusable value
            // makes Process.Start throw.
            System.Diagnostics.Process.Start(this.URL_link.Text);
        }
        void EMAIL_link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string mailto;
            mailto = this.EMAIL_link.Text.Trim();
            // Skips blank addresses; otherwise it prefixes mailto: so that the shell opens the
            // default mail handler.
            if(mailto != "")
            {
                mailto = "mailto:" + mailto;
                System.Diagnostics.Process.Start(mailto);
            }
        }
        /// <summary>
        /// Prints only the current record. After the user confirms the option dialog, it puts the
        /// current BAN alone into importercommonlist and opens the reporter in mode "A".
        /// </summary>
        void btn_Print_Click_1(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string CurrentCulture;
            CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            // "zh" uses the Chinese option dialog and any other culture uses the English one;
            // cancelling either one returns before the shared lists are touched.
            if(CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optionform;
                optionform = new ImporterFormUSEOPTION();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optionform;
                optionform = new ImporterFormUSEOPTION_EN();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)this.MdiParent).importercommonlist.Clear();
            ((MainForm)this.MdiParent).importercommonlist.Add( this.UCode_lbl.Text );
            // The reporter is an MDI sibling and reads its keys from MainForm.importercommonlist,
            // so the list must be filled before Show.
            ImporterFormREPORTER reporter;
            reporter =new ImporterFormREPORTER();
            reporter.MdiParent=this.MdiParent;
            // "A" is the mode in which the reporter works from importercommonlist, as shown by
            // this handler and the print-selected handler.
            reporter.ActionString="A";
            reporter.Show();
        }
        /// <summary>
        /// Prints every checked row. It reads the BAN from the hidden sixth cell of each row whose
        /// check box is set and passes the keys through importercommonlist in mode "A".
        /// </summary>
        void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string CurrentCulture;
            CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            if(CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optionform;
                optionform = new ImporterFormUSEOPTION();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optionform;
                optionform = new ImporterFormUSEOPTION_EN();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)this.MdiParent).importercommonlist.Clear();
            // If no row is checked the list stays empty, and the reporter is still opened.
            foreach (DataGridViewRow dgr in this.gv.Rows) 
            { 
                DataGridViewCheckBoxCell chkcell 
                   = dgr.Cells[0] as DataGridViewCheckBoxCell; 
                DataGridViewTextBoxCell txtcell 
                   = dgr.Cells[5] as DataGridViewTextBoxCell; 
                // FormattedValue is used because an unset check cell has a null Value but formats
                // to false.
                if((bool)chkcell.FormattedValue == true) 
                { 
                    ((MainForm)this.MdiParent).importercommonlist.Add( txtcell.Value);
                } 
            }
            ImporterFormREPORTER reporter;
            reporter =new ImporterFormREPORTER();
            reporter.MdiParent=this.MdiParent;
            reporter.ActionString="A";
            reporter.Show();
        }
        /// <summary>
        /// Prints every listed record by handing the reporter the same SQL that Importer_DataBind
        /// uses, in mode "B", instead of a list of keys.
        /// </summary>
        void btn_PrintAll_Click_1(object sender, EventArgs e)
        {
            ((MainForm)this.MdiParent).ShowMethod = "";
            string CurrentCulture;
            CurrentCulture = ((MainForm)this.MdiParent).CurrentCulture;
            if(CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optionform;
                optionform = new ImporterFormUSEOPTION();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optionform;
                optionform = new ImporterFormUSEOPTION_EN();
                if(optionform.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)this.MdiParent).ShowMethod = optionform.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)this.MdiParent).importercommonlist.Clear();

            ImporterFormREPORTER reporter;
            reporter =new ImporterFormREPORTER();
            MainForm mainForm;
            mainForm =(MainForm)this.MdiParent;
            //Combine sql string
            string selectCmd;
            // Duplicates the query built in Importer_DataBind; a change to one must be made in the
            // other, or the printout will differ from the grid.
            selectCmd = "Select * from CDBASIC WHERE 1=2";
            if(mainForm.importerhistorylist.Count>0)
            {
                selectCmd = "Select * from CDBASIC WHERE 1=1  ";
                selectCmd=selectCmd+" AND BAN IN ("+ this.FormateArrayList(mainForm.importerhistorylist) + ")";
            }
            selectCmd = selectCmd+" AND [IMP]='1' ";

            reporter.MdiParent=this.MdiParent;
            reporter.ActionString = "B";
            // With an empty history list, the reporter receives the 1=2 query and so gets no rows.
            reporter.ActionSql=selectCmd;
            reporter.Show();
        }
        void btn_Close_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases its controls and components.
            this.Dispose();
        }
        /// <summary>
        /// Toggles the check mark when column 0 of a data row is clicked, and then reloads the
        /// product and rank data for the row that is now current.
        /// </summary>
        void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which is excluded from toggling; the reload below
            // runs for every click, headers included.
            if(e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell chkcell 
                   = ((DataGridView)sender).Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell; 
                // The toggle is done in code because the grid is read-only and would ignore a
                // direct edit of the check cell.
                if((bool)chkcell.FormattedValue == true) 
                { 
                    chkcell.Value = false;
                }
                else
                {
                    chkcell.Value = true;
                }
            }
            // A fresh connection is opened for each click and closed once Product_DataBind
            // returns.
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            this.Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Writes the whole history key list to a file as unquoted comma-separated text, for
        /// example 111,222. btn_Open_Click reads this format back.
        /// </summary>
        void btn_Save_Click(object sender, EventArgs e)
        {
            //saveFileDialog1
            string sendstring ="";
            MainForm mainForm;
            mainForm =(MainForm)this.MdiParent;
            ArrayList arlist=mainForm.importerhistorylist;
            for (int i=0;i<arlist.Count;i++)
            {
                   sendstring = sendstring + arlist[i].ToString()+",";
            }
            // An empty list gives an empty string, which is why the trailing comma is trimmed only
            // when there is text.
            if (sendstring.Length > 0)
            {
                sendstring = sendstring.Substring(0,sendstring.Length-1);
            }
            
            // The text is built before the dialog, so cancelling just discards it.
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filename;
            filename = this.saveFileDialog1.FileName;
            // An existing file is deleted first, and CreateText then writes a new one.
            if(filename!="" && System.IO.File.Exists(filename) == true)
            {
                System.IO.File.Delete(filename);
            }
            if(filename!="")
            {
                System.IO.StreamWriter sw=System.IO.File.CreateText(filename);
                sw.Write(sendstring);
                sw.Close();
                sw.Dispose();
            }

        }
        /// <summary>
        /// Loads a key file written by a save handler. It replaces importerhistorylist with its
        /// comma-separated entries and reruns the full load sequence.
        /// </summary>
        void btn_Open_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filename;
            filename = this.openFileDialog1.FileName;
            // File.Exists guards against a missing file.
            if (System.IO.File.Exists(filename) == true)
            {
                System.IO.StreamReader sr = System.IO.File.OpenText(filename);
                string receivestring;
                receivestring = sr.ReadToEnd() ;
                sr.Close();
                string[] mysplitstring;
                // Entries are not trimmed, so a trailing newline in the file stays part of the
                // last key.
                mysplitstring = FormateStringToArray(receivestring);
                ((MainForm)this.MdiParent).importerhistorylist.Clear();
                for (int i = 0; i < mysplitstring.Length; i++)
                {
                        ((MainForm)this.MdiParent).importerhistorylist.Add(mysplitstring[i]);
                }
                // Any database or binding exception raised here is caught and ignored, leaving the
                // grid in whatever state it reached.
                try
                {
                    OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
                    conn.Open();
                    Importer_DataBind(conn);
                    string mCulture;
                    mCulture = ((MainForm)this.MdiParent).CurrentCulture;
                    // Called again so that the culture texts and the label bindings apply to the
                    // new table.
                    ChangeUI(mCulture);
                    ChangeBindData(mCulture);
                    // The details now show another company; its products, stars and rank follow it.
                    Product_DataBind(conn);
                    conn.Close();
                    conn.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Splits on commas into as many parts as there are commas plus one. For example, "a,b,c"
        /// has 2 commas, so i=3 and the result is a, b, c. An empty string gives a single empty
        /// entry.
        /// </summary>
        String[] FormateStringToArray(String s)
        {
            char[] charaterarray = s.ToCharArray();
            int i = 1;
            for (int j = 0; j < charaterarray.Length; j++)
            {
                if (charaterarray[j].ToString() == ",")
                {
                    i = i + 1;
                }
            }
            string[] splitstring = null;
            string Delimiters = ",";
            char[] Delimiter = Delimiters.ToCharArray();
            // Every pass assigns the same Split result, so the value returned is that of the last
            // pass.
            for (int j = 0; j <= i; j++)
            {
                splitstring = s.ToString().Split(Delimiter, i);

                
            }
            return splitstring;
        }



        /// <summary>
        /// Also wired to both flow panels' Click events, so that clicking the name area moves focus
        /// to txt_FOCUS as well.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            this.txt_FOCUS.Focus();
        }

        /// <summary>
        /// Double-clicking the toolbar restores the maximized form to normal size.
        /// </summary>
        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// The navigator rewrites this text whenever the current position changes, so the product,
        /// star and rank data follow the navigator and grid selection.
        /// </summary>
        private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            this.Product_DataBind(conn);
            conn.Close();
            conn.Dispose();
        }
        /// <summary>
        /// Same file format as btn_Save_Click, but it writes only the BAN values of the checked
        /// grid rows, read from the hidden sixth cell.
        /// </summary>
        void btn_SaveSelected_Click(object sender, EventArgs e)
        {
            //saveFileDialog1
            string sendstring ="";

            // A local list is used, so importerhistorylist is left unchanged.
            ArrayList arlist=new ArrayList();
            foreach (DataGridViewRow dgr in this.gv.Rows) 
            { 
                DataGridViewCheckBoxCell chkcell 
                   = dgr.Cells[0] as DataGridViewCheckBoxCell; 
                DataGridViewTextBoxCell txtcell 
                   = dgr.Cells[5] as DataGridViewTextBoxCell; 
                if((bool)chkcell.FormattedValue == true) 
                { 
                    arlist.Add(txtcell.Value);
                } 
            }

            for (int i=0;i<arlist.Count;i++)
            {
                   sendstring = sendstring +arlist[i].ToString()+",";
            }
            if (sendstring.Length > 0)
            {
                sendstring = sendstring.Substring(0,sendstring.Length-1);
            }
            
            // Cancelling after the rows are collected writes nothing.
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filename;
            filename = this.saveFileDialog1.FileName;
            if(filename!="" && System.IO.File.Exists(filename) == true)
            {
                System.IO.File.Delete(filename);
            }
            if(filename!="")
            {
                System.IO.StreamWriter sw=System.IO.File.CreateText(filename);
                sw.Write(sendstring);
                sw.Close();
                sw.Dispose();
            }

        }

        /// <summary>
        /// Opens ProductForm for the current record. It first stores the object kind "importer" and
        /// the current BAN on MainForm, so these must be set before the new form is shown.
        /// </summary>
        void btn_PrintProduct_Click(object sender, EventArgs e)
        {
            //mainform 指定新的值
            ((MainForm)this.MdiParent).CurrentObject = "importer";
            //Id
            ((MainForm)this.MdiParent).CurrentID = this.UCode_lbl.Text;
            //new form
            ProductForm myChild;
            myChild =new ProductForm();
            myChild.MdiParent=this.MdiParent;
            // The product form is another MDI child of the same parent, not a dialog, so this form
            // stays usable.
            myChild.Show();
        }
        

   }
}

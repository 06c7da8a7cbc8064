/*
 * Shows records from the GENERAL table in a grid, filtered by category, region and a keyword, with
 * a detail pane for the current row and buttons that open print reports. Data comes in over OLE DB
 * into DataTables that are bound to two combo boxes and to bindingSource1. That one BindingSource
 * drives the grid, the navigator bar and the detail labels, so they all follow the same current
 * row. The culture string read from the MainForm parent picks the captions, the combo display
 * columns and the grid's name column. The print handlers save the user's option-dialog choice and
 * the row IDs or SQL on MainForm, then open a report form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TalraVik
{
    /// <summary>
    /// The form must be shown as an MDI child of a MainForm, because almost every handler casts
    /// MdiParent to MainForm and reads CurrentCulture or shared lists from it.
    /// </summary>
    public class ImporterFormUSE : Form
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
        /// The grid does not generate its own columns, so it shows only the six columns below.
        /// Column1 is an unbound checkbox and Column6 is the hidden ID.
        /// </summary>
        private System.Windows.Forms.DataGridView gv;
        /// <summary>
        /// This is shared by gv, Navigatorbar and every detail-pane binding. Replacing its
        /// DataSource in GENERAL_DataBind refreshes all of them together.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label ENNAME_lbl;
        private System.Windows.Forms.Label lbl_URL;
        private System.Windows.Forms.Label FAX_lbl;
        private System.Windows.Forms.Label lbl_EMAIL;
        private System.Windows.Forms.Label TEL_lbl;
        private System.Windows.Forms.Label lbl_FAX;
        private System.Windows.Forms.Label Code_lbl;
        private System.Windows.Forms.Label lbl_TEL;
        private System.Windows.Forms.Label Address_lbl;
        private System.Windows.Forms.Label lbl_Code;
        private System.Windows.Forms.Label CNNAME_lbl;
        private System.Windows.Forms.Label lbl_ENNAME;
        private System.Windows.Forms.Label lbl_CNNAME;
        private System.Windows.Forms.LinkLabel URL_link;
        private System.Windows.Forms.LinkLabel EMAIL_link;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Category filter. Item 0 is an inserted "ALL" row with ID 0, which means no category
        /// filter.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlist_CODELIST;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripTextBox txt_KeyWord;
        private System.Windows.Forms.ToolStripButton btn_Search;
        private System.Windows.Forms.ToolStripButton btn_Print;
        private System.Windows.Forms.ToolStripButton btn_Close;
        private System.Windows.Forms.TextBox txt_FOCUS;
        /// <summary>
        /// Region filter. Like ddlist_CODELIST, item 0 means no region filter.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlist_REGION;
        /// <summary>
        /// Checkbox column that marks rows for btn_PrintSelected_Click. It is ReadOnly, so
        /// gv_CellClick toggles it in code.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// Hidden column bound to ID. btn_PrintSelected_Click reads it as Cells[5], so it must stay
        /// at column index 5.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.ToolStripButton btn_PrintSelected;
        private System.Windows.Forms.ToolStripButton btn_PrintAll;
        /// <summary>
        /// Zero-width text box bound to the current row's ID. btn_Print_Click reads the ID to print
        /// from here.
        /// </summary>
        private System.Windows.Forms.TextBox txt_ID;
        /// <summary>
        /// Keyword scope selector. Indexes 0 to 3 mean all fields, TEL, FAX and the two name
        /// fields, and GENERAL_DataBind and btn_PrintAll_Click both depend on that order.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlist1;
        private System.Windows.Forms.ToolStripButton toolStripLabel1;

        /// <summary>
        /// Disposes the designer container, which holds bindingSource1 and Navigatorbar, before the
        /// base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top split panel holds the filter combos, grid, navigator and
        /// toolbar, and the bottom panel holds the detail tab. It also wires every event handler in
        /// this class. Layout and ISupportInitialize are suspended while properties are set and
        /// resumed at the end, so the grid and binding source apply the settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImporterFormUSE));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ddlist1 = new System.Windows.Forms.ComboBox();
            this.ddlist_REGION = new System.Windows.Forms.ComboBox();
            this.ddlist_CODELIST = new System.Windows.Forms.ComboBox();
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
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripButton();
            this.txt_KeyWord = new System.Windows.Forms.ToolStripTextBox();
            this.btn_Search = new System.Windows.Forms.ToolStripButton();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintSelected = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintAll = new System.Windows.Forms.ToolStripButton();
            this.btn_Close = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txt_ID = new System.Windows.Forms.TextBox();
            this.txt_FOCUS = new System.Windows.Forms.TextBox();
            this.lbl_Code = new System.Windows.Forms.Label();
            this.URL_link = new System.Windows.Forms.LinkLabel();
            this.lbl_CNNAME = new System.Windows.Forms.Label();
            this.EMAIL_link = new System.Windows.Forms.LinkLabel();
            this.lbl_ENNAME = new System.Windows.Forms.Label();
            this.ENNAME_lbl = new System.Windows.Forms.Label();
            this.FAX_lbl = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.TEL_lbl = new System.Windows.Forms.Label();
            this.Code_lbl = new System.Windows.Forms.Label();
            this.lbl_TEL = new System.Windows.Forms.Label();
            this.Address_lbl = new System.Windows.Forms.Label();
            this.lbl_FAX = new System.Windows.Forms.Label();
            this.CNNAME_lbl = new System.Windows.Forms.Label();
            this.lbl_EMAIL = new System.Windows.Forms.Label();
            this.lbl_URL = new System.Windows.Forms.Label();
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
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.ddlist1);
            this.splitContainer1.Panel1.Controls.Add(this.ddlist_REGION);
            this.splitContainer1.Panel1.Controls.Add(this.ddlist_CODELIST);
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.Navigatorbar);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(865, 543);
            this.splitContainer1.SplitterDistance = 244;
            this.splitContainer1.TabIndex = 0;
            // 
            // ddlist1
            // 
            this.ddlist1.FormattingEnabled = true;
            this.ddlist1.Location = new System.Drawing.Point(315, 8);
            this.ddlist1.Name = "ddlist1";
            this.ddlist1.Size = new System.Drawing.Size(127, 20);
            this.ddlist1.TabIndex = 26;
            // 
            // ddlist_REGION
            // 
            this.ddlist_REGION.FormattingEnabled = true;
            this.ddlist_REGION.Location = new System.Drawing.Point(160, 8);
            this.ddlist_REGION.Name = "ddlist_REGION";
            this.ddlist_REGION.Size = new System.Drawing.Size(149, 20);
            this.ddlist_REGION.TabIndex = 9;
            this.ddlist_REGION.SelectedIndexChanged += new System.EventHandler(this.ddlist_REGION_SelectedIndexChanged);
            // 
            // ddlist_CODELIST
            // 
            this.ddlist_CODELIST.FormattingEnabled = true;
            this.ddlist_CODELIST.Location = new System.Drawing.Point(8, 8);
            this.ddlist_CODELIST.Name = "ddlist_CODELIST";
            this.ddlist_CODELIST.Size = new System.Drawing.Size(149, 20);
            this.ddlist_CODELIST.TabIndex = 5;
            this.ddlist_CODELIST.SelectedIndexChanged += new System.EventHandler(this.ddlist_CODELIST_SelectedIndexChanged);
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
            this.gv.RowTemplate.Height = 24;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(865, 185);
            this.gv.TabIndex = 3;
            this.gv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_CellClick);
            this.gv.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gv_DataBindingComplete);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "TEL";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "FAX";
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName = "EMAIL";
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ID";
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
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
            this.toolStripLabel1,
            this.txt_KeyWord,
            this.btn_Search,
            this.btn_Print,
            this.btn_PrintSelected,
            this.btn_PrintAll,
            this.btn_Close});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(865, 34);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DoubleClick += new System.EventHandler(this.toolStrip1_DoubleClick);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.Image = global::TalraVik.Properties.Resources._440;
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(444, 31);
            // 
            // txt_KeyWord
            // 
            this.txt_KeyWord.Name = "txt_KeyWord";
            this.txt_KeyWord.Size = new System.Drawing.Size(100, 34);
            // 
            // btn_Search
            // 
            this.btn_Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Search.Image = global::TalraVik.Properties.Resources.ico_2;
            this.btn_Search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(30, 31);
            this.btn_Search.Text = "toolStripButton1";
            this.btn_Search.ToolTipText = "search";
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Print.Image = global::TalraVik.Properties.Resources.ico_3;
            this.btn_Print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(30, 31);
            this.btn_Print.Text = "toolStripButton1";
            this.btn_Print.ToolTipText = "print";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_PrintSelected
            // 
            this.btn_PrintSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PrintSelected.Image = global::TalraVik.Properties.Resources.PrintSelected;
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
            this.btn_PrintAll.Image = global::TalraVik.Properties.Resources.PrintAll;
            this.btn_PrintAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_PrintAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PrintAll.Name = "btn_PrintAll";
            this.btn_PrintAll.Size = new System.Drawing.Size(30, 31);
            this.btn_PrintAll.Text = "toolStripButton1";
            this.btn_PrintAll.ToolTipText = "print";
            this.btn_PrintAll.Click += new System.EventHandler(this.btn_PrintAll_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Close.Image = global::TalraVik.Properties.Resources.ico_4;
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
            this.tabPage1.Controls.Add(this.txt_ID);
            this.tabPage1.Controls.Add(this.txt_FOCUS);
            this.tabPage1.Controls.Add(this.lbl_Code);
            this.tabPage1.Controls.Add(this.URL_link);
            this.tabPage1.Controls.Add(this.lbl_CNNAME);
            this.tabPage1.Controls.Add(this.EMAIL_link);
            this.tabPage1.Controls.Add(this.lbl_ENNAME);
            this.tabPage1.Controls.Add(this.ENNAME_lbl);
            this.tabPage1.Controls.Add(this.FAX_lbl);
            this.tabPage1.Controls.Add(this.lbl_Address);
            this.tabPage1.Controls.Add(this.TEL_lbl);
            this.tabPage1.Controls.Add(this.Code_lbl);
            this.tabPage1.Controls.Add(this.lbl_TEL);
            this.tabPage1.Controls.Add(this.Address_lbl);
            this.tabPage1.Controls.Add(this.lbl_FAX);
            this.tabPage1.Controls.Add(this.CNNAME_lbl);
            this.tabPage1.Controls.Add(this.lbl_EMAIL);
            this.tabPage1.Controls.Add(this.lbl_URL);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(857, 270);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本資料";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // txt_ID
            // 
            this.txt_ID.Location = new System.Drawing.Point(355, 180);
            this.txt_ID.Name = "txt_ID";
            this.txt_ID.Size = new System.Drawing.Size(0, 22);
            this.txt_ID.TabIndex = 24;
            // 
            // txt_FOCUS
            // 
            this.txt_FOCUS.Location = new System.Drawing.Point(500, 0);
            this.txt_FOCUS.Name = "txt_FOCUS";
            this.txt_FOCUS.Size = new System.Drawing.Size(0, 22);
            this.txt_FOCUS.TabIndex = 23;
            // 
            // lbl_Code
            // 
            this.lbl_Code.AutoSize = true;
            this.lbl_Code.Location = new System.Drawing.Point(26, 113);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Size = new System.Drawing.Size(53, 12);
            this.lbl_Code.TabIndex = 5;
            this.lbl_Code.Text = "郵遞區號";
            // 
            // URL_link
            // 
            this.URL_link.AutoSize = true;
            this.URL_link.Location = new System.Drawing.Point(144, 215);
            this.URL_link.Name = "URL_link";
            this.URL_link.Size = new System.Drawing.Size(52, 12);
            this.URL_link.TabIndex = 22;
            this.URL_link.TabStop = true;
            this.URL_link.Text = "URL_link";
            this.URL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.URL_link_LinkClicked);
            // 
            // lbl_CNNAME
            // 
            this.lbl_CNNAME.AutoSize = true;
            this.lbl_CNNAME.Location = new System.Drawing.Point(26, 28);
            this.lbl_CNNAME.Name = "lbl_CNNAME";
            this.lbl_CNNAME.Size = new System.Drawing.Size(53, 12);
            this.lbl_CNNAME.TabIndex = 0;
            this.lbl_CNNAME.Text = "公司名稱";
            // 
            // EMAIL_link
            // 
            this.EMAIL_link.AutoSize = true;
            this.EMAIL_link.Location = new System.Drawing.Point(144, 190);
            this.EMAIL_link.Name = "EMAIL_link";
            this.EMAIL_link.Size = new System.Drawing.Size(65, 12);
            this.EMAIL_link.TabIndex = 21;
            this.EMAIL_link.TabStop = true;
            this.EMAIL_link.Text = "EMAIL_link";
            this.EMAIL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EMAIL_link_LinkClicked);
            // 
            // lbl_ENNAME
            // 
            this.lbl_ENNAME.AutoSize = true;
            this.lbl_ENNAME.Location = new System.Drawing.Point(26, 58);
            this.lbl_ENNAME.Name = "lbl_ENNAME";
            this.lbl_ENNAME.Size = new System.Drawing.Size(53, 12);
            this.lbl_ENNAME.TabIndex = 1;
            this.lbl_ENNAME.Text = "公司名稱";
            // 
            // ENNAME_lbl
            // 
            this.ENNAME_lbl.AutoSize = true;
            this.ENNAME_lbl.Location = new System.Drawing.Point(144, 58);
            this.ENNAME_lbl.Name = "ENNAME_lbl";
            this.ENNAME_lbl.Size = new System.Drawing.Size(71, 12);
            this.ENNAME_lbl.TabIndex = 16;
            this.ENNAME_lbl.Text = "ENNAME_lbl";
            // 
            // FAX_lbl
            // 
            this.FAX_lbl.AutoSize = true;
            this.FAX_lbl.Location = new System.Drawing.Point(144, 165);
            this.FAX_lbl.Name = "FAX_lbl";
            this.FAX_lbl.Size = new System.Drawing.Size(45, 12);
            this.FAX_lbl.TabIndex = 12;
            this.FAX_lbl.Text = "FAX_lbl";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(26, 88);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(29, 12);
            this.lbl_Address.TabIndex = 17;
            this.lbl_Address.Text = "地址";
            // 
            // TEL_lbl
            // 
            this.TEL_lbl.AutoSize = true;
            this.TEL_lbl.Location = new System.Drawing.Point(144, 138);
            this.TEL_lbl.Name = "TEL_lbl";
            this.TEL_lbl.Size = new System.Drawing.Size(44, 12);
            this.TEL_lbl.TabIndex = 10;
            this.TEL_lbl.Text = "TEL_lbl";
            // 
            // Code_lbl
            // 
            this.Code_lbl.AutoSize = true;
            this.Code_lbl.Location = new System.Drawing.Point(144, 113);
            this.Code_lbl.Name = "Code_lbl";
            this.Code_lbl.Size = new System.Drawing.Size(48, 12);
            this.Code_lbl.TabIndex = 8;
            this.Code_lbl.Text = "Code_lbl";
            // 
            // lbl_TEL
            // 
            this.lbl_TEL.AutoSize = true;
            this.lbl_TEL.Location = new System.Drawing.Point(26, 138);
            this.lbl_TEL.Name = "lbl_TEL";
            this.lbl_TEL.Size = new System.Drawing.Size(29, 12);
            this.lbl_TEL.TabIndex = 7;
            this.lbl_TEL.Text = "電話";
            // 
            // Address_lbl
            // 
            this.Address_lbl.AutoSize = true;
            this.Address_lbl.Location = new System.Drawing.Point(144, 88);
            this.Address_lbl.Name = "Address_lbl";
            this.Address_lbl.Size = new System.Drawing.Size(60, 12);
            this.Address_lbl.TabIndex = 6;
            this.Address_lbl.Text = "Address_lbl";
            // 
            // lbl_FAX
            // 
            this.lbl_FAX.AutoSize = true;
            this.lbl_FAX.Location = new System.Drawing.Point(26, 165);
            this.lbl_FAX.Name = "lbl_FAX";
            this.lbl_FAX.Size = new System.Drawing.Size(29, 12);
            this.lbl_FAX.TabIndex = 9;
            this.lbl_FAX.Text = "傳真";
            // 
            // CNNAME_lbl
            // 
            this.CNNAME_lbl.AutoSize = true;
            this.CNNAME_lbl.Location = new System.Drawing.Point(144, 28);
            this.CNNAME_lbl.Name = "CNNAME_lbl";
            this.CNNAME_lbl.Size = new System.Drawing.Size(72, 12);
            this.CNNAME_lbl.TabIndex = 2;
            this.CNNAME_lbl.Text = "CNNAME_lbl";
            // 
            // lbl_EMAIL
            // 
            this.lbl_EMAIL.AutoSize = true;
            this.lbl_EMAIL.Location = new System.Drawing.Point(26, 190);
            this.lbl_EMAIL.Name = "lbl_EMAIL";
            this.lbl_EMAIL.Size = new System.Drawing.Size(53, 12);
            this.lbl_EMAIL.TabIndex = 11;
            this.lbl_EMAIL.Text = "電子郵件";
            // 
            // lbl_URL
            // 
            this.lbl_URL.AutoSize = true;
            this.lbl_URL.Location = new System.Drawing.Point(26, 215);
            this.lbl_URL.Name = "lbl_URL";
            this.lbl_URL.Size = new System.Drawing.Size(29, 12);
            this.lbl_URL.TabIndex = 13;
            this.lbl_URL.Text = "網址";
            // 
            // ImporterFormUSE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(865, 543);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ImporterFormUSE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading.....";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ImporterFormUSE_Load);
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
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent; disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImporterFormUSE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both filter combos, then the keyword scope list, and only then the GENERAL table,
        /// because GENERAL_DataBind reads the SelectedIndex of all three lists to build its WHERE
        /// clause. One connection is opened here and shared by the three bind calls.
        /// </summary>
        private void ImporterFormUSE_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            
            conn.Open();
            CODELIST_DataBind(conn);
            REGION_DataBind(conn);
            // Throws if the form was opened without a MainForm as its MDI parent.
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            // Must run before GENERAL_DataBind. Until ddlist1 has items its SelectedIndex is -1,
            // and that index matches none of the keyword branches.
            ChangeUIBeforeDataBind(CurrentCulture);
            GENERAL_DataBind(conn);
            ChangeUI(CurrentCulture);
            // Runs after the table is assigned so that the label bindings and Column2's data
            // property resolve against the loaded columns.
            ChangeBindData(CurrentCulture);


            conn.Close();
            conn.Dispose();

            // Maximizes only after loading. toolStrip1_DoubleClick is the way back to a normal
            // window.
            this.WindowState = FormWindowState.Maximized;

            
        }
        /// <summary>
        /// Loads the category list and puts a synthetic "ALL" row with ID 0 at the top.
        /// GENERAL_DataBind treats index 0 as "no category filter". The table must have ID, ChiName
        /// and EngName columns, or the row assignments throw.
        /// </summary>
        private void CODELIST_DataBind(OleDbConnection conn)
        {
            // Opens the connection only when the caller passed a closed one, so it can share
            // Load's already-open connection.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            ddlist_CODELIST.Items.Clear();
            string sqlstring = "Select * from CODELIST ORDER BY ID ";
            OleDbDataAdapter adapter = new OleDbDataAdapter(sqlstring, conn);
            System.Data.DataSet ds = new System.Data.DataSet();
            adapter.Fill(ds, "CODELIST");
            System.Data.DataTable dt = ds.Tables["CODELIST"];
            // The sentinel row is inserted at position 0 rather than appended, because the filter
            // logic checks SelectedIndex != 0 and not the ID value.
            System.Data.DataRow dr = dt.NewRow();
            dr["ChiName"] = "全部";
            dr["EngName"] = "ALL";
            dr["ID"] = 0;
            dt.Rows.InsertAt(dr, 0);
            ddlist_CODELIST.DataSource = dt;
            ddlist_CODELIST.ValueMember = "ID";
            // Starts with Chinese names. ChangeBindData switches this to EngName when the culture
            // is "en".
            ddlist_CODELIST.DisplayMember = "ChiName";
            ds.Dispose();
        }
        /// <summary>
        /// Same as CODELIST_DataBind but for regions. The inserted "ALL" row at index 0 turns off
        /// the [AREA] filter.
        /// </summary>
        private void REGION_DataBind(OleDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            ddlist_REGION.Items.Clear();
            string sqlstring = "Select * from REGION  ORDER BY ID ";
            OleDbDataAdapter adapter = new OleDbDataAdapter(sqlstring, conn);
            System.Data.DataSet ds = new System.Data.DataSet();
            adapter.Fill(ds, "REGION");
            System.Data.DataTable dt = ds.Tables["REGION"];
            System.Data.DataRow dr = dt.NewRow();
            dr["ChiName"] = "全部";
            dr["EngName"] = "ALL";
            dr["ID"] = 0;
            dt.Rows.InsertAt(dr, 0);
            ddlist_REGION.DataSource = dt;
            ddlist_REGION.ValueMember = "ID";
            ddlist_REGION.DisplayMember = "ChiName";
            ds.Dispose();
        }
        /// <summary>
        /// Builds a SELECT over GENERAL from the current filter controls, fills a DataTable and
        /// hands it to bindingSource1. The grid, navigator and detail pane all refresh from that
        /// one assignment.
        /// </summary>
        private void GENERAL_DataBind(OleDbConnection conn)
        {
            #region init sql
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // "WHERE 1=1" lets each optional filter be added with a leading AND, whether or not an
            // earlier one was added.
            string sqlstring = "Select * FROM [GENERAL] WHERE 1=1 ";
            if (ddlist_CODELIST.Items.Count != 0 && ddlist_CODELIST.SelectedIndex != 0)
            {
                // SelectedValue is the ID column, appended without quotes, so [CLASS] is compared
                // as a number. Example: choosing the category with ID 3 adds " AND [CLASS] = 3 ".
                sqlstring += " AND [CLASS] = " + ddlist_CODELIST.SelectedValue + " ";
            }
            if (ddlist_REGION.Items.Count != 0 && ddlist_REGION.SelectedIndex != 0)
            {
                sqlstring += " AND [AREA] = " + ddlist_REGION.SelectedValue + " ";
            }

            // Doubles single quotes so the keyword stays inside the SQL string literal, for
            // example O'Neil becomes O''Neil.
            string keyword = txt_KeyWord.Text.Trim().Replace("'", "''");
            // Each branch also needs a non-blank keyword, so an empty search box adds no LIKE
            // clause for any scope. Example: index 1 with keyword 555 and region ID 2 gives "...
            // AND [AREA] = 2  AND ( TEL LIKE '%555%')".
            if (ddlist1.SelectedIndex == 0 && txt_KeyWord.Text.Trim() != "")
            {
                sqlstring += " AND ( TEL LIKE '%" + keyword + "%' " +
                            "OR FAX LIKE '%" + keyword + "%' " +
                            "OR [ENNAME] LIKE '%" + keyword + "%' " +
                            "OR [CNNAME] LIKE '%" + keyword + "%')";
            }
            if (ddlist1.SelectedIndex == 1 && txt_KeyWord.Text.Trim() != "")
            {
                sqlstring += " AND ( TEL LIKE '%" + keyword + "%')";
            }
            if (ddlist1.SelectedIndex == 2 && txt_KeyWord.Text.Trim() != "")
            {
                sqlstring += " AND ( FAX LIKE '%" + keyword + "%')";
            }
            if (ddlist1.SelectedIndex == 3 && txt_KeyWord.Text.Trim() != "")
            {
                sqlstring += " AND ( [ENNAME] LIKE '%" + keyword + "%' " +
                             "OR [CNNAME] LIKE '%" + keyword + "%')";
            }
            else
            {
            }
            #endregion

            OleDbDataAdapter adapter = new OleDbDataAdapter(sqlstring, conn);
            System.Data.DataSet ds = new System.Data.DataSet();
            adapter.Fill(ds, "GENERAL");
            // The adapter fills a new table on each call, so earlier rows and any Column1 check
            // marks are discarded.
            bindingSource1.DataSource = ds.Tables["GENERAL"];

            ds.Dispose();
        }

        /// <summary>
        /// Refills the keyword scope list in the current language. The four entries must stay in
        /// this order because their indexes select the LIKE clauses in GENERAL_DataBind.
        /// </summary>
        private void ChangeUIBeforeDataBind(string i_CurrentCulture)
        {
            ddlist1.Items.Clear();
            if (i_CurrentCulture == "zh")
            {
                ddlist1.Items.AddRange(new object[] {
            "全部",
                "電話",
                "傳真",
                "單位名稱"});     
                
            }
            else if (i_CurrentCulture == "en")
            {
                ddlist1.Items.AddRange(new object[] {
            "ALL",
                "TEL",
                "FAX",
                "Name"});
            }
            else
            {
            }
            // Resets the scope to "all fields" each time this runs, including from ReLoadData.
            ddlist1.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the window title, grid headers, detail captions and tooltips from LocalString for
        /// "zh" or LocalString_en for "en". Any other culture value leaves every caption as it was.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.ImporterMenuItem + "-----" + LocalString.ImporterUSearchItem;
                Column2.HeaderText = LocalString.CompanyName;
                Column3.HeaderText = LocalString.TEL;
                Column4.HeaderText = LocalString.FAX;
                Column5.HeaderText = LocalString.EMAIL;
                lbl_CNNAME.Text = LocalString.CompanyName;
                lbl_ENNAME.Text = LocalString.CompanyName;
                lbl_Address.Text = LocalString.Address;
                lbl_Code.Text = LocalString.Code;
                lbl_TEL.Text = LocalString.TEL;
                lbl_FAX.Text = LocalString.FAX;
                lbl_EMAIL.Text = LocalString.EMAIL;
                lbl_URL.Text = LocalString.URL;
                btn_Search.ToolTipText = LocalString.Search;
                btn_Print.ToolTipText = LocalString.Print;
                btn_PrintSelected.ToolTipText = LocalString.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString.PrintAll;
                btn_Close.ToolTipText = LocalString.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString.LastItem;
                tabPage1.Text = LocalString.Information;

            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.ImporterMenuItem + "-----" + LocalString_en.ImporterUSearchItem;
                Column2.HeaderText = LocalString_en.CompanyName;
                Column3.HeaderText = LocalString_en.TEL;
                Column4.HeaderText = LocalString_en.FAX;
                Column5.HeaderText = LocalString_en.EMAIL;
                lbl_CNNAME.Text = LocalString_en.CompanyName;
                lbl_ENNAME.Text = LocalString_en.CompanyName;
                lbl_Address.Text = LocalString_en.Address;
                lbl_Code.Text = LocalString_en.Code;
                lbl_TEL.Text = LocalString_en.TEL;
                lbl_FAX.Text = LocalString_en.FAX;
                lbl_EMAIL.Text = LocalString_en.EMAIL;
                lbl_URL.Text = LocalString_en.URL;
                btn_Search.ToolTipText = LocalString_en.Search;
                btn_Print.ToolTipText = LocalString_en.Print;
                btn_PrintSelected.ToolTipText = LocalString_en.PrintSelected;
                btn_PrintAll.ToolTipText = LocalString_en.PrintAll;
                btn_Close.ToolTipText = LocalString_en.Close;
                bindingNavigatorMoveFirstItem.ToolTipText = LocalString_en.FirstItem;
                bindingNavigatorMovePreviousItem.ToolTipText = LocalString_en.PreviousItem;
                bindingNavigatorPositionItem.ToolTipText = LocalString_en.PositionItem;
                bindingNavigatorCountItem.ToolTipText = LocalString_en.CountItem;
                bindingNavigatorMoveNextItem.ToolTipText = LocalString_en.NextItem;
                bindingNavigatorMoveLastItem.ToolTipText = LocalString_en.LastItem;
                tabPage1.Text = LocalString_en.Information;
            }
            else
            {
            }
        }

        /// <summary>
        /// Rebinds the detail-pane controls to bindingSource1's current row. It also switches the
        /// grid's name column and the combos' display text to the culture's language.
        /// </summary>
        private void ChangeBindData(string i_CurrentCulture)
        {
            // The old bindings are cleared first because WinForms throws if a second Binding is
            // added for the same Text property.
            txt_ID.DataBindings.Clear();
            CNNAME_lbl.DataBindings.Clear(); ENNAME_lbl.DataBindings.Clear(); Address_lbl.DataBindings.Clear();
            Code_lbl.DataBindings.Clear(); TEL_lbl.DataBindings.Clear(); FAX_lbl.DataBindings.Clear(); EMAIL_link.DataBindings.Clear();
            URL_link.DataBindings.Clear();

            // Formatting is enabled on each binding, so DBNull values show as empty text.
            txt_ID.DataBindings.Add(new Binding("Text", bindingSource1, "ID", true));
            CNNAME_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "CNNAME", true));
            ENNAME_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENNAME", true));
            // The address label shows the ENADD column for both cultures.
            Address_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ENADD", true));
            Code_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "ZIP", true));
            TEL_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "TEL", true));
            FAX_lbl.DataBindings.Add(new Binding("Text", bindingSource1, "FAX", true));
            EMAIL_link.DataBindings.Add(new Binding("Text", bindingSource1, "EMAIL", true));
            URL_link.DataBindings.Add(new Binding("Text", bindingSource1, "WEBSITE", true));

            if (i_CurrentCulture == "zh")
            {
                // Only the display member changes. ValueMember stays ID, so the filter values sent
                // to GENERAL_DataBind do not depend on the language.
                Column2.DataPropertyName = "CNNAME";
                ddlist_CODELIST.DisplayMember = "ChiName";
                ddlist_REGION.DisplayMember = "ChiName";
            }
            else if (i_CurrentCulture == "en")
            {
                Column2.DataPropertyName = "ENNAME";
                ddlist_CODELIST.DisplayMember = "EngName";
                ddlist_REGION.DisplayMember = "EngName";
            }
            else
            {
            }
        }

        /// <summary>
        /// Public entry point for switching language while the form is open. It refreshes the
        /// captions and bindings but does not query the database again, so the rows already shown
        /// stay. The keyword scope goes back to index 0.
        /// </summary>
        public void ReLoadData(string i_CurrentCulture)
        {
            ChangeUIBeforeDataBind(i_CurrentCulture);
            ChangeUI(i_CurrentCulture);
            ChangeBindData(i_CurrentCulture);
        }

        private void URL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the bound WEBSITE text to the shell, which opens it with the registered
            // handler for that kind of address.
            System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
        }
        private void EMAIL_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string email = ((LinkLabel)sender).Text.Trim();
            if (email != "")
            {
                // Adds the mailto: scheme so the shell opens the default mail client; blank
                // addresses are skipped.
                email = "mailto:" + email;
                System.Diagnostics.Process.Start(email);
            }
        }
        /// <summary>
        /// Re-runs the query with a new connection whenever the region changes. Captions and
        /// bindings are reapplied after it, but ChangeUIBeforeDataBind is not called, so the
        /// keyword scope selection is kept.
        /// </summary>
        private void ddlist_REGION_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            GENERAL_DataBind(conn);
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(CurrentCulture);
            ChangeBindData(CurrentCulture);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Same refresh as the region handler, triggered by a category change.
        /// </summary>
        private void ddlist_CODELIST_SelectedIndexChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            GENERAL_DataBind(conn);
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(CurrentCulture);
            ChangeBindData(CurrentCulture);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Applies the typed keyword with the current scope, category and region using a fresh
        /// connection.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(TalraVik.Properties.Settings.Default.dbConnectionString);
            conn.Open();
            GENERAL_DataBind(conn);
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            ChangeUI(CurrentCulture);
            ChangeBindData(CurrentCulture);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Prints the current detail row. The culture picks the Chinese or English option dialog,
        /// and the chosen ShowMethod is stored on MainForm for the report form.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optiondlg = new ImporterFormUSEOPTION();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    // Cancelling leaves ShowMethod empty and returns before the shared ID list is
                    // changed or a report opens.
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optiondlg = new ImporterFormUSEOPTION_EN();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            ((MainForm)MdiParent).usefullist.Clear();
            ((MainForm)MdiParent).usefullist.Add(txt_ID.Text);
            // Action "A" goes with the ID list in MainForm.usefullist, which here holds only the
            // current row's ID from txt_ID.
            ImporterFormUSEREPORTER imformreport1 = new ImporterFormUSEREPORTER();
            imformreport1.MdiParent = this.MdiParent;
            imformreport1.ActionString = "A";
             imformreport1.Show();
        }

        /// <summary>
        /// Prints every row whose checkbox is ticked, collecting their IDs into MainForm.usefullist
        /// for an action "A" report.
        /// </summary>
        private void btn_PrintSelected_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optiondlg = new ImporterFormUSEOPTION();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optiondlg = new ImporterFormUSEOPTION_EN();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).usefullist.Clear();
            // Goes through all grid rows, not just the selected one, because gv.MultiSelect is
            // false and the checkboxes do the marking.
            foreach (DataGridViewRow row in this.gv.Rows)
            {
                // Cells are indexed by column Index, not display order, so users reordering
                // columns does not change which cell is read.
                DataGridViewCheckBoxCell checkcell = (DataGridViewCheckBoxCell)row.Cells[0];
                DataGridViewTextBoxCell textcell = (DataGridViewTextBoxCell)row.Cells[5];
                // A checkbox that has never been clicked has no value and formats as false, so
                // only rows toggled on in gv_CellClick are added.
                if ((bool)checkcell.FormattedValue)
                {
                    ((MainForm)MdiParent).usefullist.Add(textcell.Value);
                }

            }
            ImporterFormUSEREPORTER imformreport1 = new ImporterFormUSEREPORTER();
            imformreport1.MdiParent = this.MdiParent;
            imformreport1.ActionString = "A";
            imformreport1.Show();
        }

        /// <summary>
        /// Prints all rows that match the current filters. Instead of an ID list it passes the SQL
        /// text to the report form with action "B", and it clears MainForm.importercommonlist
        /// rather than usefullist.
        /// </summary>
        private void btn_PrintAll_Click(object sender, EventArgs e)
        {
            ((MainForm)MdiParent).ShowMethod = "";
            string CurrentCulture = ((MainForm)MdiParent).CurrentCulture;
            if (CurrentCulture == "zh")
            {
                ImporterFormUSEOPTION optiondlg = new ImporterFormUSEOPTION();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    return;
                }
            }
            else
            {
                ImporterFormUSEOPTION_EN optiondlg = new ImporterFormUSEOPTION_EN();
                if (optiondlg.ShowDialog() == DialogResult.OK)
                {
                    ((MainForm)MdiParent).ShowMethod = optiondlg.ShowMethod;
                }
                else
                {
                    return;
                }
            }

            ((MainForm)MdiParent).importercommonlist.Clear();


            ImporterFormUSEREPORTER reportfrom = new ImporterFormUSEREPORTER();
            // Rebuilds the grid's category, region and keyword filters for the report.
            string sqlstring = "Select * FROM [GENERAL] WHERE 1=1 ";
            if (ddlist_CODELIST.Items.Count != 0 && ddlist_CODELIST.SelectedIndex != 0)
            {
                sqlstring += " AND [CLASS] = " + ddlist_CODELIST.SelectedValue + " ";
            }
            if (ddlist_REGION.Items.Count != 0 && ddlist_REGION.SelectedIndex != 0)
            {
                sqlstring += " AND [AREA] = " + ddlist_REGION.SelectedValue + " ";
            }
            // The keyword test is made once and then selects a single scope branch; the resulting
            // clauses are the same as in GENERAL_DataBind.
            if (txt_KeyWord.Text.Trim() != "")
            {
                string keyword = txt_KeyWord.Text.Trim().Replace("'", "''");
                if (ddlist1.SelectedIndex == 0)
                {
                    sqlstring += " AND ( TEL LIKE '%" + keyword + "%' " +
                                "OR FAX LIKE '%" + keyword + "%' " +
                                "OR [ENNAME] LIKE '%" + keyword + "%' " +
                                "OR [CNNAME] LIKE '%" + keyword + "%')";
                }
                else if (ddlist1.SelectedIndex == 1)
                {
                    sqlstring += " AND ( TEL LIKE '%" + keyword + "%')";
                }
                else if (ddlist1.SelectedIndex == 2)
                {
                    sqlstring += " AND ( FAX LIKE '%" + keyword + "%')";
                }
                else if (ddlist1.SelectedIndex == 3)
                {
                    sqlstring += " AND ( [ENNAME] LIKE '%" + keyword + "%' " +
                                "OR [CNNAME] LIKE '%" + keyword + "%')";
                }
            }
            reportfrom.MdiParent = this.MdiParent;
            // With action "B" the report form gets its rows from ActionSql, so the report covers
            // every match and not just the grid's checked rows.
            reportfrom.ActionString = "B";
            reportfrom.ActionSql = sqlstring;

            reportfrom.Show();

        }

        /// <summary>
        /// Disposing the form closes it and releases its controls and components.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Toggles the checkbox in Column1 when its cell is clicked. RowIndex -1 is the header row
        /// and is skipped. Column1 is ReadOnly, so the grid does not change the value itself;
        /// assigning Value in code still works.
        /// </summary>
        private void gv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell checkcell = (DataGridViewCheckBoxCell)((DataGridView)sender).Rows[e.RowIndex].Cells[0];
                if ((bool)checkcell.FormattedValue == true)
                {
                    checkcell.Value = false;
                }
                else
                {
                    checkcell.Value = true;
                }
            }
        }
        /// <summary>
        /// Clicking empty space on the detail tab moves focus to the zero-width txt_FOCUS box,
        /// taking it off the other controls.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            this.txt_FOCUS.Focus();
        }

        /// <summary>
        /// Double-clicking the toolbar takes the window out of the maximized state that Load sets.
        /// </summary>
        private void toolStrip1_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }
        private void LoadSN()
        {
        }

        /// <summary>
        /// Wired to gv.DataBindingComplete in InitializeComponent; with an empty body the event has
        /// no effect.
        /// </summary>
        private void gv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
       
    }
}

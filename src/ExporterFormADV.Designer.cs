namespace TalraVik
{
    partial class ExporterFormADV
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ddlist1 = new System.Windows.Forms.ComboBox();
            this.ddlistcondition1 = new System.Windows.Forms.ComboBox();
            this.txt_KeyWord1 = new System.Windows.Forms.TextBox();
            this.ddlist2 = new System.Windows.Forms.ComboBox();
            this.ddlistcondition2 = new System.Windows.Forms.ComboBox();
            this.txt_KeyWord2 = new System.Windows.Forms.TextBox();
            this.ddlist3 = new System.Windows.Forms.ComboBox();
            this.ddlistcondition3 = new System.Windows.Forms.ComboBox();
            this.txt_KeyWord3 = new System.Windows.Forms.TextBox();
            this.ddlist4 = new System.Windows.Forms.ComboBox();
            this.ddlistcondition4 = new System.Windows.Forms.ComboBox();
            this.txt_KeyWord4 = new System.Windows.Forms.TextBox();
            this.ddlist5 = new System.Windows.Forms.ComboBox();
            this.ddlistcondition5 = new System.Windows.Forms.ComboBox();
            this.txt_KeyWord5 = new System.Windows.Forms.TextBox();
            this.ddlist_Hscode = new System.Windows.Forms.ComboBox();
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
            this.btn_Search = new System.Windows.Forms.ToolStripButton();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintSelected = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintAll = new System.Windows.Forms.ToolStripButton();
            this.btn_Add = new System.Windows.Forms.ToolStripButton();
            this.btn_PrintProduct = new System.Windows.Forms.ToolStripButton();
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
            this.txt_FOCUS = new System.Windows.Forms.TextBox();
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
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.ddlist_Hscode);
            this.splitContainer1.Panel1.Controls.Add(this.gv);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.Navigatorbar);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(865, 663);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ddlist1);
            this.panel1.Controls.Add(this.ddlistcondition1);
            this.panel1.Controls.Add(this.txt_KeyWord1);
            this.panel1.Controls.Add(this.ddlist2);
            this.panel1.Controls.Add(this.ddlistcondition2);
            this.panel1.Controls.Add(this.txt_KeyWord2);
            this.panel1.Controls.Add(this.ddlist3);
            this.panel1.Controls.Add(this.ddlistcondition3);
            this.panel1.Controls.Add(this.txt_KeyWord3);
            this.panel1.Controls.Add(this.ddlist4);
            this.panel1.Controls.Add(this.ddlistcondition4);
            this.panel1.Controls.Add(this.txt_KeyWord4);
            this.panel1.Controls.Add(this.ddlist5);
            this.panel1.Controls.Add(this.ddlistcondition5);
            this.panel1.Controls.Add(this.txt_KeyWord5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(865, 140);
            this.panel1.TabIndex = 12;
            // 
            // ddlist1
            // 
            this.ddlist1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlist1.FormattingEnabled = true;
            this.ddlist1.Location = new System.Drawing.Point(8, 5);
            this.ddlist1.Name = "ddlist1";
            this.ddlist1.Size = new System.Drawing.Size(180, 20);
            this.ddlist1.TabIndex = 0;
            // 
            // ddlistcondition1
            // 
            this.ddlistcondition1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistcondition1.FormattingEnabled = true;
            this.ddlistcondition1.Location = new System.Drawing.Point(196, 5);
            this.ddlistcondition1.Name = "ddlistcondition1";
            this.ddlistcondition1.Size = new System.Drawing.Size(130, 20);
            this.ddlistcondition1.TabIndex = 1;
            // 
            // txt_KeyWord1
            // 
            this.txt_KeyWord1.Location = new System.Drawing.Point(334, 5);
            this.txt_KeyWord1.Name = "txt_KeyWord1";
            this.txt_KeyWord1.Size = new System.Drawing.Size(220, 22);
            this.txt_KeyWord1.TabIndex = 2;
            // 
            // ddlist2
            // 
            this.ddlist2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlist2.FormattingEnabled = true;
            this.ddlist2.Location = new System.Drawing.Point(8, 32);
            this.ddlist2.Name = "ddlist2";
            this.ddlist2.Size = new System.Drawing.Size(180, 20);
            this.ddlist2.TabIndex = 3;
            // 
            // ddlistcondition2
            // 
            this.ddlistcondition2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistcondition2.FormattingEnabled = true;
            this.ddlistcondition2.Location = new System.Drawing.Point(196, 32);
            this.ddlistcondition2.Name = "ddlistcondition2";
            this.ddlistcondition2.Size = new System.Drawing.Size(130, 20);
            this.ddlistcondition2.TabIndex = 4;
            // 
            // txt_KeyWord2
            // 
            this.txt_KeyWord2.Location = new System.Drawing.Point(334, 32);
            this.txt_KeyWord2.Name = "txt_KeyWord2";
            this.txt_KeyWord2.Size = new System.Drawing.Size(220, 22);
            this.txt_KeyWord2.TabIndex = 5;
            // 
            // ddlist3
            // 
            this.ddlist3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlist3.FormattingEnabled = true;
            this.ddlist3.Location = new System.Drawing.Point(8, 59);
            this.ddlist3.Name = "ddlist3";
            this.ddlist3.Size = new System.Drawing.Size(180, 20);
            this.ddlist3.TabIndex = 6;
            // 
            // ddlistcondition3
            // 
            this.ddlistcondition3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistcondition3.FormattingEnabled = true;
            this.ddlistcondition3.Location = new System.Drawing.Point(196, 59);
            this.ddlistcondition3.Name = "ddlistcondition3";
            this.ddlistcondition3.Size = new System.Drawing.Size(130, 20);
            this.ddlistcondition3.TabIndex = 7;
            // 
            // txt_KeyWord3
            // 
            this.txt_KeyWord3.Location = new System.Drawing.Point(334, 59);
            this.txt_KeyWord3.Name = "txt_KeyWord3";
            this.txt_KeyWord3.Size = new System.Drawing.Size(220, 22);
            this.txt_KeyWord3.TabIndex = 8;
            // 
            // ddlist4
            // 
            this.ddlist4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlist4.FormattingEnabled = true;
            this.ddlist4.Location = new System.Drawing.Point(8, 86);
            this.ddlist4.Name = "ddlist4";
            this.ddlist4.Size = new System.Drawing.Size(180, 20);
            this.ddlist4.TabIndex = 9;
            // 
            // ddlistcondition4
            // 
            this.ddlistcondition4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistcondition4.FormattingEnabled = true;
            this.ddlistcondition4.Location = new System.Drawing.Point(196, 86);
            this.ddlistcondition4.Name = "ddlistcondition4";
            this.ddlistcondition4.Size = new System.Drawing.Size(130, 20);
            this.ddlistcondition4.TabIndex = 10;
            // 
            // txt_KeyWord4
            // 
            this.txt_KeyWord4.Location = new System.Drawing.Point(334, 86);
            this.txt_KeyWord4.Name = "txt_KeyWord4";
            this.txt_KeyWord4.Size = new System.Drawing.Size(220, 22);
            this.txt_KeyWord4.TabIndex = 11;
            // 
            // ddlist5
            // 
            this.ddlist5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlist5.FormattingEnabled = true;
            this.ddlist5.Location = new System.Drawing.Point(8, 113);
            this.ddlist5.Name = "ddlist5";
            this.ddlist5.Size = new System.Drawing.Size(180, 20);
            this.ddlist5.TabIndex = 12;
            // 
            // ddlistcondition5
            // 
            this.ddlistcondition5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistcondition5.FormattingEnabled = true;
            this.ddlistcondition5.Location = new System.Drawing.Point(196, 113);
            this.ddlistcondition5.Name = "ddlistcondition5";
            this.ddlistcondition5.Size = new System.Drawing.Size(130, 20);
            this.ddlistcondition5.TabIndex = 13;
            // 
            // txt_KeyWord5
            // 
            this.txt_KeyWord5.Location = new System.Drawing.Point(334, 113);
            this.txt_KeyWord5.Name = "txt_KeyWord5";
            this.txt_KeyWord5.Size = new System.Drawing.Size(220, 22);
            this.txt_KeyWord5.TabIndex = 14;
            // 
            // ddlist_Hscode
            // 
            this.ddlist_Hscode.FormattingEnabled = true;
            this.ddlist_Hscode.Location = new System.Drawing.Point(8, 8);
            this.ddlist_Hscode.Name = "ddlist_Hscode";
            this.ddlist_Hscode.Size = new System.Drawing.Size(325, 20);
            this.ddlist_Hscode.TabIndex = 5;
            this.ddlist_Hscode.SelectedIndexChanged += new System.EventHandler(this.ddlist_Hscode_SelectedIndexChanged);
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
            this.gv.Location = new System.Drawing.Point(0, 174);
            this.gv.MultiSelect = false;
            this.gv.Name = "gv";
            this.gv.RowTemplate.Height = 24;
            this.gv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv.Size = new System.Drawing.Size(865, 161);
            this.gv.TabIndex = 3;
            this.gv.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_ColumnHeaderMouseClick);
            this.gv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_CellClick);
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
            this.Column3.DataPropertyName = "TEL1";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName = "EMAIL1";
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "BAN";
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
            this.Navigatorbar.Location = new System.Drawing.Point(0, 335);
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
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到最前面";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一個";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            this.btn_Search,
            this.btn_Print,
            this.btn_PrintSelected,
            this.btn_PrintAll,
            this.btn_Add,
            this.btn_PrintProduct,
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
            this.toolStripLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(340, 31);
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
            // btn_Add
            // 
            this.btn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Add.Image = global::TalraVik.Properties.Resources.icon_s;
            this.btn_Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(31, 31);
            this.btn_Add.Text = "toolStripButton1";
            this.btn_Add.ToolTipText = "AddSelected";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_PrintProduct
            // 
            this.btn_PrintProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PrintProduct.Image = global::TalraVik.Properties.Resources.product;
            this.btn_PrintProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_PrintProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PrintProduct.Name = "btn_PrintProduct";
            this.btn_PrintProduct.Size = new System.Drawing.Size(30, 31);
            this.btn_PrintProduct.Text = "toolStripButton1";
            this.btn_PrintProduct.ToolTipText = "print";
            this.btn_PrintProduct.Click += new System.EventHandler(this.btn_PrintProduct_Click);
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
            this.tabControl1.Size = new System.Drawing.Size(865, 299);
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
            this.tabPage1.Controls.Add(this.txt_FOCUS);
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
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(857, 274);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本資料";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // gv_product
            // 
            this.gv_product.AutoGenerateColumns = false;
            this.gv_product.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gv_product.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_product.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column10,
            this.Column9});
            this.gv_product.DataSource = this.ProductDataSource;
            this.gv_product.Location = new System.Drawing.Point(140, 326);
            this.gv_product.Name = "gv_product";
            this.gv_product.RowTemplate.Height = 24;
            this.gv_product.Size = new System.Drawing.Size(600, 140);
            this.gv_product.TabIndex = 61;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Desc_Chi";
            this.Column8.HeaderText = "";
            this.Column8.Name = "Column8";
            this.Column8.Width = 280;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "HscodeID";
            this.Column10.HeaderText = "HS Code";
            this.Column10.Name = "Column10";
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column9.DataPropertyName = "EXPVAL_1";
            this.Column9.HeaderText = "進口總值 (單位：百萬美元)";
            this.Column9.Name = "Column9";
            // 
            // EYEAR_lbl
            // 
            this.EYEAR_lbl.AutoSize = true;
            this.EYEAR_lbl.Location = new System.Drawing.Point(138, 300);
            this.EYEAR_lbl.Name = "EYEAR_lbl";
            this.EYEAR_lbl.Size = new System.Drawing.Size(61, 12);
            this.EYEAR_lbl.TabIndex = 59;
            this.EYEAR_lbl.Text = "EYEAR_lbl";
            // 
            // lbl_EYEAR
            // 
            this.lbl_EYEAR.AutoSize = true;
            this.lbl_EYEAR.Location = new System.Drawing.Point(20, 300);
            this.lbl_EYEAR.Name = "lbl_EYEAR";
            this.lbl_EYEAR.Size = new System.Drawing.Size(53, 12);
            this.lbl_EYEAR.TabIndex = 58;
            this.lbl_EYEAR.Text = "成立年份";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.CompanyEnName_lbl);
            this.flowLayoutPanel2.Controls.Add(this.lbl_R5000EN);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(138, 68);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(545, 22);
            this.flowLayoutPanel2.TabIndex = 28;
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
            this.flowLayoutPanel1.TabIndex = 27;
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
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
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
            this.lbl_Code.Location = new System.Drawing.Point(20, 150);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Size = new System.Drawing.Size(53, 12);
            this.lbl_Code.TabIndex = 5;
            this.lbl_Code.Text = "郵遞區號";
            // 
            // URL_link
            // 
            this.URL_link.AutoSize = true;
            this.URL_link.Location = new System.Drawing.Point(138, 250);
            this.URL_link.Name = "URL_link";
            this.URL_link.Size = new System.Drawing.Size(52, 12);
            this.URL_link.TabIndex = 22;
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
            this.lbl_CompanyName.TabIndex = 0;
            this.lbl_CompanyName.Text = "公司名稱";
            // 
            // EMAIL_link
            // 
            this.EMAIL_link.AutoSize = true;
            this.EMAIL_link.Location = new System.Drawing.Point(138, 225);
            this.EMAIL_link.Name = "EMAIL_link";
            this.EMAIL_link.Size = new System.Drawing.Size(65, 12);
            this.EMAIL_link.TabIndex = 21;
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
            this.lbl_CompanyEnName.TabIndex = 1;
            this.lbl_CompanyEnName.Text = "公司名稱";
            // 
            // UCode_lbl
            // 
            this.UCode_lbl.AutoSize = true;
            this.UCode_lbl.Location = new System.Drawing.Point(138, 275);
            this.UCode_lbl.Name = "UCode_lbl";
            this.UCode_lbl.Size = new System.Drawing.Size(56, 12);
            this.UCode_lbl.TabIndex = 18;
            this.UCode_lbl.Text = "UCode_lbl";
            // 
            // lbl_Executive
            // 
            this.lbl_Executive.AutoSize = true;
            this.lbl_Executive.Location = new System.Drawing.Point(20, 100);
            this.lbl_Executive.Name = "lbl_Executive";
            this.lbl_Executive.Size = new System.Drawing.Size(41, 12);
            this.lbl_Executive.TabIndex = 3;
            this.lbl_Executive.Text = "負責人";
            // 
            // FAX_lbl
            // 
            this.FAX_lbl.AutoSize = true;
            this.FAX_lbl.Location = new System.Drawing.Point(138, 200);
            this.FAX_lbl.Name = "FAX_lbl";
            this.FAX_lbl.Size = new System.Drawing.Size(45, 12);
            this.FAX_lbl.TabIndex = 12;
            this.FAX_lbl.Text = "FAX_lbl";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(20, 125);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(29, 12);
            this.lbl_Address.TabIndex = 17;
            this.lbl_Address.Text = "地址";
            // 
            // TEL_lbl
            // 
            this.TEL_lbl.AutoSize = true;
            this.TEL_lbl.Location = new System.Drawing.Point(138, 175);
            this.TEL_lbl.Name = "TEL_lbl";
            this.TEL_lbl.Size = new System.Drawing.Size(44, 12);
            this.TEL_lbl.TabIndex = 10;
            this.TEL_lbl.Text = "TEL_lbl";
            // 
            // lbl_PRODUCT
            // 
            this.lbl_PRODUCT.AutoSize = true;
            this.lbl_PRODUCT.Location = new System.Drawing.Point(20, 325);
            this.lbl_PRODUCT.Name = "lbl_PRODUCT";
            this.lbl_PRODUCT.Size = new System.Drawing.Size(53, 12);
            this.lbl_PRODUCT.TabIndex = 14;
            this.lbl_PRODUCT.Text = "進口產品";
            // 
            // Code_lbl
            // 
            this.Code_lbl.AutoSize = true;
            this.Code_lbl.Location = new System.Drawing.Point(138, 150);
            this.Code_lbl.Name = "Code_lbl";
            this.Code_lbl.Size = new System.Drawing.Size(48, 12);
            this.Code_lbl.TabIndex = 8;
            this.Code_lbl.Text = "Code_lbl";
            // 
            // lbl_TEL
            // 
            this.lbl_TEL.AutoSize = true;
            this.lbl_TEL.Location = new System.Drawing.Point(20, 175);
            this.lbl_TEL.Name = "lbl_TEL";
            this.lbl_TEL.Size = new System.Drawing.Size(29, 12);
            this.lbl_TEL.TabIndex = 7;
            this.lbl_TEL.Text = "電話";
            // 
            // Address_lbl
            // 
            this.Address_lbl.AutoSize = true;
            this.Address_lbl.Location = new System.Drawing.Point(138, 125);
            this.Address_lbl.Name = "Address_lbl";
            this.Address_lbl.Size = new System.Drawing.Size(60, 12);
            this.Address_lbl.TabIndex = 6;
            this.Address_lbl.Text = "Address_lbl";
            // 
            // lbl_FAX
            // 
            this.lbl_FAX.AutoSize = true;
            this.lbl_FAX.Location = new System.Drawing.Point(20, 200);
            this.lbl_FAX.Name = "lbl_FAX";
            this.lbl_FAX.Size = new System.Drawing.Size(29, 12);
            this.lbl_FAX.TabIndex = 9;
            this.lbl_FAX.Text = "傳真";
            // 
            // Executive_lbl
            // 
            this.Executive_lbl.AutoSize = true;
            this.Executive_lbl.Location = new System.Drawing.Point(138, 100);
            this.Executive_lbl.Name = "Executive_lbl";
            this.Executive_lbl.Size = new System.Drawing.Size(69, 12);
            this.Executive_lbl.TabIndex = 4;
            this.Executive_lbl.Text = "Executive_lbl";
            // 
            // lbl_UCode
            // 
            this.lbl_UCode.AutoSize = true;
            this.lbl_UCode.Location = new System.Drawing.Point(20, 275);
            this.lbl_UCode.Name = "lbl_UCode";
            this.lbl_UCode.Size = new System.Drawing.Size(53, 12);
            this.lbl_UCode.TabIndex = 15;
            this.lbl_UCode.Text = "統一編號";
            // 
            // lbl_EMAIL
            // 
            this.lbl_EMAIL.AutoSize = true;
            this.lbl_EMAIL.Location = new System.Drawing.Point(20, 225);
            this.lbl_EMAIL.Name = "lbl_EMAIL";
            this.lbl_EMAIL.Size = new System.Drawing.Size(53, 12);
            this.lbl_EMAIL.TabIndex = 11;
            this.lbl_EMAIL.Text = "電子郵件";
            // 
            // lbl_URL
            // 
            this.lbl_URL.AutoSize = true;
            this.lbl_URL.Location = new System.Drawing.Point(20, 250);
            this.lbl_URL.Name = "lbl_URL";
            this.lbl_URL.Size = new System.Drawing.Size(29, 12);
            this.lbl_URL.TabIndex = 13;
            this.lbl_URL.Text = "網址";
            // 
            // ExporterFormADV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(865, 663);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ExporterFormADV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading.....";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ExporterFormADV_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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

        #endregion
    }
}

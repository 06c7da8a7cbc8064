/*
 * Shows one company's basic record and its import or export products by HS code, with captions in
 * Chinese or English, as a child window of MainForm. On load it opens one OleDb connection and
 * fills bindingSource1 with the CDBASIC rows whose BAN equals MainForm.CurrentID. It then sets
 * captions and label bindings for MainForm.CurrentCulture and queries products, ranking and
 * TOP5000 by the BAN shown in UCode_lbl. The product, ranking and TOP5000 queries read
 * UCode_lbl.Text, which ChangeBindData binds to BAN, so CurrentObject_DataBind and ChangeBindData
 * must run before Product_DataBind. ReLoadData repeats only the caption and binding steps, so the
 * product rows and star image stay as loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TalraVik
{
	public class ProductForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the CDBASIC table filled by CurrentObject_DataBind; every company label and link
		/// binds its Text to a column of it.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
		/// <summary>
		/// Feeds gv_product; Product_DataBind sets its DataSource to the product query's data
		/// reader.
		/// </summary>
		private System.Windows.Forms.BindingSource ProductDataSource;
		private System.Windows.Forms.DataGridView gv_product;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
		private System.Windows.Forms.Label EYEAR_lbl;
		private System.Windows.Forms.Label lbl_EYEAR;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label CompanyEnName_lbl;
		private System.Windows.Forms.Label lbl_R5000EN;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label CompanyName_lbl;
		private System.Windows.Forms.Label lbl_R5000;
		private System.Windows.Forms.Label lbl_Code;
		private System.Windows.Forms.LinkLabel URL_link;
		private System.Windows.Forms.Label lbl_CompanyName;
		private System.Windows.Forms.LinkLabel EMAIL_link;
		private System.Windows.Forms.Label lbl_CompanyEnName;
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
		/// <summary>
		/// A zero-width text box that tabPage1_Click gives focus to.
		/// </summary>
		private System.Windows.Forms.TextBox txt_FOCUS;
		private System.Windows.Forms.Button btn_Print;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Prints this form; PrintAction is PrintToPreview, so printing opens a preview.
		/// </summary>
		private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm printForm1;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductForm));
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.ProductDataSource = new System.Windows.Forms.BindingSource(this.components);
			this.gv_product = new System.Windows.Forms.DataGridView();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EYEAR_lbl = new System.Windows.Forms.Label();
			this.lbl_EYEAR = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.CompanyEnName_lbl = new System.Windows.Forms.Label();
			this.lbl_R5000EN = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lbl_R5000 = new System.Windows.Forms.Label();
			this.CompanyName_lbl = new System.Windows.Forms.Label();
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
			this.btn_Print = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.printForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProductDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_product)).BeginInit();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// gv_product
			// 
			this.gv_product.AutoGenerateColumns = false;
			this.gv_product.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.gv_product.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gv_product.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gv_product.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column10,
            this.Column9});
			this.gv_product.DataSource = this.ProductDataSource;
			this.gv_product.Location = new System.Drawing.Point(79, 170);
			this.gv_product.Name = "gv_product";
			this.gv_product.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gv_product.RowTemplate.Height = 30;
			this.gv_product.Size = new System.Drawing.Size(566, 900);
			this.gv_product.TabIndex = 86;
			// 
			// Column8
			// 
			this.Column8.DataPropertyName = "Desc_Chi";
			this.Column8.HeaderText = "";
			this.Column8.Name = "Column8";
			this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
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
			this.EYEAR_lbl.Location = new System.Drawing.Point(410, 130);
			this.EYEAR_lbl.Name = "EYEAR_lbl";
			this.EYEAR_lbl.Size = new System.Drawing.Size(61, 12);
			this.EYEAR_lbl.TabIndex = 85;
			this.EYEAR_lbl.Text = "EYEAR_lbl";
			// 
			// lbl_EYEAR
			// 
			this.lbl_EYEAR.AutoSize = true;
			this.lbl_EYEAR.Location = new System.Drawing.Point(343, 130);
			this.lbl_EYEAR.Name = "lbl_EYEAR";
			this.lbl_EYEAR.Size = new System.Drawing.Size(53, 12);
			this.lbl_EYEAR.TabIndex = 84;
			this.lbl_EYEAR.Text = "成立年份";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.CompanyEnName_lbl);
			this.flowLayoutPanel2.Controls.Add(this.lbl_R5000EN);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(77, 50);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(545, 22);
			this.flowLayoutPanel2.TabIndex = 83;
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
			this.flowLayoutPanel1.Controls.Add(this.lbl_R5000);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(77, 31);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(545, 22);
			this.flowLayoutPanel1.TabIndex = 82;
			// 
			// lbl_R5000
			// 
			this.lbl_R5000.AutoSize = true;
			this.lbl_R5000.Location = new System.Drawing.Point(3, 0);
			this.lbl_R5000.Name = "lbl_R5000";
			this.lbl_R5000.Size = new System.Drawing.Size(0, 12);
			this.lbl_R5000.TabIndex = 3;
			// 
			// CompanyName_lbl
			// 
			this.CompanyName_lbl.AutoSize = true;
			this.CompanyName_lbl.Location = new System.Drawing.Point(80, 30);
			this.CompanyName_lbl.Name = "CompanyName_lbl";
			this.CompanyName_lbl.Size = new System.Drawing.Size(96, 12);
			this.CompanyName_lbl.TabIndex = 2;
			this.CompanyName_lbl.Text = "CompanyName_lbl";
			// 
			// lbl_Code
			// 
			this.lbl_Code.AutoSize = true;
			this.lbl_Code.Location = new System.Drawing.Point(343, 150);
			this.lbl_Code.Name = "lbl_Code";
			this.lbl_Code.Size = new System.Drawing.Size(53, 12);
			this.lbl_Code.TabIndex = 66;
			this.lbl_Code.Text = "郵遞區號";
			// 
			// URL_link
			// 
			this.URL_link.AutoSize = true;
			this.URL_link.Location = new System.Drawing.Point(410, 110);
			this.URL_link.Name = "URL_link";
			this.URL_link.Size = new System.Drawing.Size(52, 12);
			this.URL_link.TabIndex = 80;
			this.URL_link.TabStop = true;
			this.URL_link.Text = "URL_link";
			this.URL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.URL_link_LinkClicked);
			// 
			// lbl_CompanyName
			// 
			this.lbl_CompanyName.AutoSize = true;
			this.lbl_CompanyName.Location = new System.Drawing.Point(10, 30);
			this.lbl_CompanyName.Name = "lbl_CompanyName";
			this.lbl_CompanyName.Size = new System.Drawing.Size(53, 12);
			this.lbl_CompanyName.TabIndex = 62;
			this.lbl_CompanyName.Text = "公司名稱";
			// 
			// EMAIL_link
			// 
			this.EMAIL_link.AutoSize = true;
			this.EMAIL_link.Location = new System.Drawing.Point(80, 110);
			this.EMAIL_link.Name = "EMAIL_link";
			this.EMAIL_link.Size = new System.Drawing.Size(65, 12);
			this.EMAIL_link.TabIndex = 79;
			this.EMAIL_link.TabStop = true;
			this.EMAIL_link.Text = "EMAIL_link";
			this.EMAIL_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EMAIL_link_LinkClicked);
			// 
			// lbl_CompanyEnName
			// 
			this.lbl_CompanyEnName.AutoSize = true;
			this.lbl_CompanyEnName.Location = new System.Drawing.Point(10, 50);
			this.lbl_CompanyEnName.Name = "lbl_CompanyEnName";
			this.lbl_CompanyEnName.Size = new System.Drawing.Size(53, 12);
			this.lbl_CompanyEnName.TabIndex = 63;
			this.lbl_CompanyEnName.Text = "公司名稱";
			// 
			// UCode_lbl
			// 
			this.UCode_lbl.AutoSize = true;
			this.UCode_lbl.Location = new System.Drawing.Point(80, 130);
			this.UCode_lbl.Name = "UCode_lbl";
			this.UCode_lbl.Size = new System.Drawing.Size(56, 12);
			this.UCode_lbl.TabIndex = 78;
			this.UCode_lbl.Text = "UCode_lbl";
			// 
			// lbl_Executive
			// 
			this.lbl_Executive.AutoSize = true;
			this.lbl_Executive.Location = new System.Drawing.Point(10, 150);
			this.lbl_Executive.Name = "lbl_Executive";
			this.lbl_Executive.Size = new System.Drawing.Size(41, 12);
			this.lbl_Executive.TabIndex = 64;
			this.lbl_Executive.Text = "負責人";
			// 
			// FAX_lbl
			// 
			this.FAX_lbl.AutoSize = true;
			this.FAX_lbl.Location = new System.Drawing.Point(410, 90);
			this.FAX_lbl.Name = "FAX_lbl";
			this.FAX_lbl.Size = new System.Drawing.Size(45, 12);
			this.FAX_lbl.TabIndex = 73;
			this.FAX_lbl.Text = "FAX_lbl";
			// 
			// lbl_Address
			// 
			this.lbl_Address.AutoSize = true;
			this.lbl_Address.Location = new System.Drawing.Point(10, 70);
			this.lbl_Address.Name = "lbl_Address";
			this.lbl_Address.Size = new System.Drawing.Size(29, 12);
			this.lbl_Address.TabIndex = 77;
			this.lbl_Address.Text = "地址";
			// 
			// TEL_lbl
			// 
			this.TEL_lbl.AutoSize = true;
			this.TEL_lbl.Location = new System.Drawing.Point(80, 90);
			this.TEL_lbl.Name = "TEL_lbl";
			this.TEL_lbl.Size = new System.Drawing.Size(44, 12);
			this.TEL_lbl.TabIndex = 71;
			this.TEL_lbl.Text = "TEL_lbl";
			// 
			// lbl_PRODUCT
			// 
			this.lbl_PRODUCT.AutoSize = true;
			this.lbl_PRODUCT.Location = new System.Drawing.Point(10, 170);
			this.lbl_PRODUCT.Name = "lbl_PRODUCT";
			this.lbl_PRODUCT.Size = new System.Drawing.Size(53, 12);
			this.lbl_PRODUCT.TabIndex = 75;
			this.lbl_PRODUCT.Text = "進口產品";
			// 
			// Code_lbl
			// 
			this.Code_lbl.AutoSize = true;
			this.Code_lbl.Location = new System.Drawing.Point(410, 150);
			this.Code_lbl.Name = "Code_lbl";
			this.Code_lbl.Size = new System.Drawing.Size(48, 12);
			this.Code_lbl.TabIndex = 69;
			this.Code_lbl.Text = "Code_lbl";
			// 
			// lbl_TEL
			// 
			this.lbl_TEL.AutoSize = true;
			this.lbl_TEL.Location = new System.Drawing.Point(10, 90);
			this.lbl_TEL.Name = "lbl_TEL";
			this.lbl_TEL.Size = new System.Drawing.Size(29, 12);
			this.lbl_TEL.TabIndex = 68;
			this.lbl_TEL.Text = "電話";
			// 
			// Address_lbl
			// 
			this.Address_lbl.AutoSize = true;
			this.Address_lbl.Location = new System.Drawing.Point(80, 70);
			this.Address_lbl.Name = "Address_lbl";
			this.Address_lbl.Size = new System.Drawing.Size(60, 12);
			this.Address_lbl.TabIndex = 67;
			this.Address_lbl.Text = "Address_lbl";
			// 
			// lbl_FAX
			// 
			this.lbl_FAX.AutoSize = true;
			this.lbl_FAX.Location = new System.Drawing.Point(343, 90);
			this.lbl_FAX.Name = "lbl_FAX";
			this.lbl_FAX.Size = new System.Drawing.Size(29, 12);
			this.lbl_FAX.TabIndex = 70;
			this.lbl_FAX.Text = "傳真";
			// 
			// Executive_lbl
			// 
			this.Executive_lbl.AutoSize = true;
			this.Executive_lbl.Location = new System.Drawing.Point(80, 150);
			this.Executive_lbl.Name = "Executive_lbl";
			this.Executive_lbl.Size = new System.Drawing.Size(69, 12);
			this.Executive_lbl.TabIndex = 65;
			this.Executive_lbl.Text = "Executive_lbl";
			// 
			// lbl_UCode
			// 
			this.lbl_UCode.AutoSize = true;
			this.lbl_UCode.Location = new System.Drawing.Point(10, 130);
			this.lbl_UCode.Name = "lbl_UCode";
			this.lbl_UCode.Size = new System.Drawing.Size(53, 12);
			this.lbl_UCode.TabIndex = 76;
			this.lbl_UCode.Text = "統一編號";
			// 
			// lbl_EMAIL
			// 
			this.lbl_EMAIL.AutoSize = true;
			this.lbl_EMAIL.Location = new System.Drawing.Point(10, 110);
			this.lbl_EMAIL.Name = "lbl_EMAIL";
			this.lbl_EMAIL.Size = new System.Drawing.Size(53, 12);
			this.lbl_EMAIL.TabIndex = 72;
			this.lbl_EMAIL.Text = "電子郵件";
			// 
			// lbl_URL
			// 
			this.lbl_URL.AutoSize = true;
			this.lbl_URL.Location = new System.Drawing.Point(343, 110);
			this.lbl_URL.Name = "lbl_URL";
			this.lbl_URL.Size = new System.Drawing.Size(29, 12);
			this.lbl_URL.TabIndex = 74;
			this.lbl_URL.Text = "網址";
			// 
			// txt_FOCUS
			// 
			this.txt_FOCUS.Location = new System.Drawing.Point(382, 300);
			this.txt_FOCUS.Name = "txt_FOCUS";
			this.txt_FOCUS.Size = new System.Drawing.Size(0, 22);
			this.txt_FOCUS.TabIndex = 87;
			// 
			// btn_Print
			// 
			this.btn_Print.FlatAppearance.BorderSize = 0;
			this.btn_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Print.Image = global::TalraVik.Properties.Resources.ico_3;
			this.btn_Print.Location = new System.Drawing.Point(12, -3);
			this.btn_Print.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btn_Print.Name = "btn_Print";
			this.btn_Print.Size = new System.Drawing.Size(39, 32);
			this.btn_Print.TabIndex = 88;
			this.btn_Print.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btn_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_Print.UseVisualStyleBackColor = true;
			this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(53, -1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 30);
			this.pictureBox1.TabIndex = 89;
			this.pictureBox1.TabStop = false;
			// 
			// printForm1
			// 
			this.printForm1.Form = this;
			this.printForm1.PrintAction = System.Drawing.Printing.PrintAction.PrintToPreview;
			this.printForm1.PrinterSettings = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("printForm1.PrinterSettings")));
			this.printForm1.PrintFileName = null;
			// 
			// ProductForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(735, 746);
			this.Controls.Add(this.CompanyName_lbl);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btn_Print);
			this.Controls.Add(this.txt_FOCUS);
			this.Controls.Add(this.gv_product);
			this.Controls.Add(this.EYEAR_lbl);
			this.Controls.Add(this.lbl_EYEAR);
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.lbl_Code);
			this.Controls.Add(this.URL_link);
			this.Controls.Add(this.lbl_CompanyName);
			this.Controls.Add(this.EMAIL_link);
			this.Controls.Add(this.lbl_CompanyEnName);
			this.Controls.Add(this.UCode_lbl);
			this.Controls.Add(this.lbl_Executive);
			this.Controls.Add(this.FAX_lbl);
			this.Controls.Add(this.lbl_Address);
			this.Controls.Add(this.TEL_lbl);
			this.Controls.Add(this.lbl_PRODUCT);
			this.Controls.Add(this.Code_lbl);
			this.Controls.Add(this.lbl_TEL);
			this.Controls.Add(this.Address_lbl);
			this.Controls.Add(this.lbl_FAX);
			this.Controls.Add(this.Executive_lbl);
			this.Controls.Add(this.lbl_UCode);
			this.Controls.Add(this.lbl_EMAIL);
			this.Controls.Add(this.lbl_URL);
			this.Name = "ProductForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Loading.....";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ProductForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProductDataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_product)).EndInit();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ProductForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region variable

		System.ComponentModel.IContainer components = null;
		#endregion

		#region function

		/// <summary>
		/// Casting MdiParent to MainForm requires the form to be shown as a child of MainForm; any
		/// other parent makes the cast throw.
		/// </summary>
		private void ProductForm_Load(object sender, System.EventArgs e)
		{
			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Properties.Settings.Default.dbConnectionString);
			conn.Open();
			string Current_Culture = ((MainForm)MdiParent).CurrentCulture;

			CurrentObject_DataBind(conn);
			ChangeUI(Current_Culture);
			ChangeBindData(Current_Culture);
			Product_DataBind(conn);
			// The helpers reopen the connection if they find it closed, but all of them run before
			// this point on the same open connection.
			conn.Close();
			conn.Dispose();
			this.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Returns the ranking of the first RANKING row whose ban matches UCode_lbl, or "" when no
		/// row matches; OleDb binds ? parameters by position, so the parameter name is not used.
		/// </summary>
		private string RANKING_DataBind(System.Data.OleDb.OleDbConnection conn)
		{
			string ranking = "";
			if (conn.State == System.Data.ConnectionState.Closed)
			{
				conn.Open();
			}
			string StrSQL;
			StrSQL = "SELECT ranking  FROM RANKING WHERE ban = ? ";


			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(StrSQL, conn);
			cmd.Parameters.AddWithValue("@ban", UCode_lbl.Text.Trim());
			System.Data.OleDb.OleDbDataReader Reader = cmd.ExecuteReader();

			if (Reader.Read())
			{
				ranking = Reader["ranking"].ToString();
			}
			Reader.Close();
			return ranking;
		}

		/// <summary>
		/// Returns TOPNUM of the first TOP5000 row whose TOPCCC matches UCode_lbl, or "" when none
		/// matches.
		/// </summary>
		private string TOP5000_DataBind(System.Data.OleDb.OleDbConnection conn)
		{
			string TOP5000 = "";
			if (conn.State == System.Data.ConnectionState.Closed)
			{
				conn.Open();
			}
			string StrSQL;
			StrSQL = "SELECT TOPNUM  FROM TOP5000 WHERE TOPCCC = ? ";


			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(StrSQL, conn);
			cmd.Parameters.AddWithValue("@TOPCCC", UCode_lbl.Text.Trim());
			System.Data.OleDb.OleDbDataReader Reader = cmd.ExecuteReader();

			if (Reader.Read())
			{
				TOP5000 = Reader["TOPNUM"].ToString();
			}
			Reader.Close();
			return TOP5000;
		}

		/// <summary>
		/// Binds the product grid, then sets the star image from the ranking and the "(R…)" suffix
		/// from the TOP5000 number.
		/// </summary>
		private void Product_DataBind(System.Data.OleDb.OleDbConnection conn)
		{
			if (conn.State == System.Data.ConnectionState.Closed)
			{
				conn.Open();
			}
			string StrSQL = "";
			string CurrentObject = ((MainForm)this.MdiParent).CurrentObject;
			// Only the exact value "exporter" selects the EXPORT table; any other value, including
			// null, selects IMPORT, whose column aliases ChangeBindData matches in Column9.
			if (CurrentObject == "exporter")
			{
				StrSQL = "SELECT CDHSCODE.*, EXPORT.BAN AS BAN, EXPORT.CCC AS CCC, EXPORT.EXPVAL_CODE AS EXPVAL_CODE, EXPORT.EXPVAL AS EXPVAL, EXPORT.EXPVAL_1 AS EXPVAL_1  FROM CDHSCODE LEFT OUTER JOIN EXPORT ON CDHSCODE.HscodeID = EXPORT.CCC WHERE BAN = ? ";
			}
			else
			{
				StrSQL = "SELECT CDHSCODE.*, IMPORT.BAN AS BAN, IMPORT.CCC AS CCC, IMPORT.IMPVAL_CODE AS IMPVAL_CODE, IMPORT.IMPVAL AS IMPVAL, IMPORT.IMPVAL_1 AS IMPVAL_1  FROM CDHSCODE LEFT OUTER JOIN IMPORT ON CDHSCODE.HscodeID = IMPORT.CCC WHERE BAN = ? ";
			}

			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(StrSQL, conn);
			cmd.Parameters.AddWithValue("@BAN", UCode_lbl.Text.Trim());
			System.Data.OleDb.OleDbDataReader Reader = cmd.ExecuteReader();
			this.ProductDataSource.DataSource = Reader;

			int i = 1;
			while (Reader.Read())
			{
				i = i + 1;
			}
			Reader.Close();

			string ranking = RANKING_DataBind(conn);
			string TOP5000 = TOP5000_DataBind(conn);

			// Ranking bands: 1–10 gives star4, 11–100 star3, 101–500 star2 (100 is already taken
			// by the earlier branch), 501–2251 star1, and anything else, such as 0 or 3000, gives
			// empty; for example "57" gives star3. A non-numeric ranking makes int.Parse throw.
			if (ranking.Trim() != "")
			{
				int r = int.Parse(ranking.Trim());
				if (r >= 1 && r <= 10)
				{
					pictureBox1.Image = TalraVik.Properties.Resources.star4;
				}
				else if (r >= 11 && r <= 100)
				{
					pictureBox1.Image = TalraVik.Properties.Resources.star3;
				}
				else if (r >= 100 && r <= 500)
				{
					pictureBox1.Image = TalraVik.Properties.Resources.star2;
				}
				else if (r >= 500 && r <= 2251)
				{
					pictureBox1.Image = TalraVik.Properties.Resources.star1;
				}
				else
				{
					pictureBox1.Image = TalraVik.Properties.Resources.empty;
				}
			}
			else
			{
				pictureBox1.Image = TalraVik.Properties.Resources.empty;
			}

			// For a TOP5000 value of "123" both name labels get "(R123)"; with no value both are
			// cleared.
			if (TOP5000.Trim() != "")
			{
				lbl_R5000.Text = "(R" + TOP5000.Trim() + ")";
				lbl_R5000EN.Text = "(R" + TOP5000.Trim() + ")";
			}
			else
			{
				lbl_R5000.Text = "";
				lbl_R5000EN.Text = "";
			}
		}

		/// <summary>
		/// Fills bindingSource1 with the CDBASIC rows for MainForm.CurrentID; a null CurrentID is
		/// sent as "".
		/// </summary>
		private void CurrentObject_DataBind(System.Data.OleDb.OleDbConnection conn)
		{
			if (conn.State == System.Data.ConnectionState.Closed)
			{
				conn.Open();
			}
			string StrSQL = "";
			string CurrentObject = ((MainForm)this.MdiParent).CurrentObject;
			string CurrentID = ((MainForm)this.MdiParent).CurrentID;

			StrSQL = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE  BAN = ?";

			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(StrSQL, conn);
			adapter.SelectCommand.Parameters.AddWithValue("@BAN", CurrentID ?? "");
			System.Data.DataSet dataSet = new System.Data.DataSet();
			adapter.Fill(dataSet, "Exporter");
			bindingSource1.DataSource = dataSet.Tables["Exporter"];
			// bindingSource1 keeps its reference to the filled table after the DataSet is
			// disposed.
			dataSet.Dispose();
		}

		/// <summary>
		/// Sets captions from LocalString for "zh" or LocalString_en for "en"; any other culture
		/// leaves every caption unchanged.
		/// </summary>
		private void ChangeUI(string i_CurrentCulture)
		{
			if (i_CurrentCulture == "zh")
			{
				this.Text = LocalString.ExporterMenuItem + "-----" + LocalString.ExporterQSearchItem;
				lbl_CompanyName.Text = LocalString.CompanyName;
				lbl_CompanyEnName.Text = LocalString.CompanyName;
				lbl_Executive.Text = LocalString.Executive;
				lbl_Address.Text = LocalString.Address;
				lbl_Code.Text = LocalString.Code;
				lbl_TEL.Text = LocalString.TEL;
				lbl_FAX.Text = LocalString.FAX;
				lbl_EMAIL.Text = LocalString.EMAIL;
				lbl_URL.Text = LocalString.URL;
				lbl_UCode.Text = LocalString.UCode;
				lbl_EYEAR.Text = LocalString.EYEAR;
				lbl_PRODUCT.Text = LocalString.Product;
				Column10.HeaderText = LocalString.PHSCODE;
				Column9.HeaderText = LocalString.ExportVolume;
			}
			else if (i_CurrentCulture == "en")
			{
				this.Text = LocalString_en.ExporterMenuItem + "-----" + LocalString_en.ExporterQSearchItem;
				lbl_CompanyName.Text = LocalString_en.CompanyName;
				lbl_CompanyEnName.Text = LocalString_en.CompanyName;
				lbl_Executive.Text = LocalString_en.Executive;
				lbl_Address.Text = LocalString_en.Address;
				lbl_Code.Text = LocalString_en.Code;
				lbl_TEL.Text = LocalString_en.TEL;
				lbl_FAX.Text = LocalString_en.FAX;
				lbl_EMAIL.Text = LocalString_en.EMAIL;
				lbl_URL.Text = LocalString_en.URL;
				lbl_UCode.Text = LocalString_en.UCode;
				lbl_EYEAR.Text = LocalString_en.EYEAR;
				lbl_PRODUCT.Text = LocalString_en.Product;
				Column10.HeaderText = LocalString_en.PHSCODE;
				Column9.HeaderText = LocalString_en.ExportVolume;
			}
			else
			{
			}
		}

		/// <summary>
		/// Rebinds the company labels to bindingSource1 columns and picks the grid's description
		/// and value columns for the culture and object type.
		/// </summary>
		private void ChangeBindData(string i_CurrentCulture)
		{
			// Clearing first lets this method run again on ReLoadData, since adding a second
			// binding for the same Text property throws.
			CompanyName_lbl.DataBindings.Clear();
			CompanyEnName_lbl.DataBindings.Clear();
			Code_lbl.DataBindings.Clear();
			TEL_lbl.DataBindings.Clear();
			FAX_lbl.DataBindings.Clear();
			EMAIL_link.DataBindings.Clear();
			URL_link.DataBindings.Clear();
			UCode_lbl.DataBindings.Clear();
			EYEAR_lbl.DataBindings.Clear();

			CompanyName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHCOMPANY", true));
			CompanyEnName_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENCOMPANY", true));
			Code_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ZIPCODE", true));
			TEL_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TEL1", true));
			FAX_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "FAX1", true));
			EMAIL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EMAIL1", true));
			URL_link.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WEBSITE", true));
			UCode_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BAN", true));
			EYEAR_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EYEAR", true));
			// Executive and address are cleared only in the "zh" and "en" branches, so an unknown
			// culture keeps their previous bindings and Column8's previous field.
			if (i_CurrentCulture == "zh")
			{
				Executive_lbl.DataBindings.Clear();
				Address_lbl.DataBindings.Clear();

				Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHEXEC", true));
				Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "CHADD", true));

				Column8.DataPropertyName = "Desc_Chi";
			}
			else if (i_CurrentCulture == "en")
			{
				Executive_lbl.DataBindings.Clear();
				Address_lbl.DataBindings.Clear();

				Executive_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENEXEC", true));
				Address_lbl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ENADD", true));

				Column8.DataPropertyName = "Desc_Eng";
			}
			else
			{
			}
			// EXPVAL_1 and IMPVAL_1 are the aliases the two product queries return, so this choice
			// must match the query Product_DataBind ran for the same CurrentObject.
			string CurrentObject = ((MainForm)this.MdiParent).CurrentObject;
			if (CurrentObject == "exporter")
			{
				Column9.DataPropertyName = "EXPVAL_1";
			}
			else
			{
				Column9.DataPropertyName = "IMPVAL_1";
			}
		}

		/// <summary>
		/// Called from outside to switch language without querying the database again.
		/// </summary>
		public void ReLoadData(string i_CurrentCulture)
		{
			ChangeUI(i_CurrentCulture);
			ChangeBindData(i_CurrentCulture);
		}

		/// <summary>
		/// Starts the link's text through the shell, so the bound WEBSITE value is opened as given,
		/// with no scheme added.
		/// </summary>
		private void URL_link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
		}

		/// <summary>
		/// Prefixes the bound address with "mailto:" so the shell opens a mail client; an empty or
		/// blank address does nothing.
		/// </summary>
		private void EMAIL_link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string clink = ((LinkLabel)sender).Text.Trim();
			if (clink != "")
			{
				clink = "mailto:" + clink;
				System.Diagnostics.Process.Start(clink);
			}
		}

		private void tabPage1_Click(object sender, System.EventArgs e)
		{
			txt_FOCUS.Focus();
		}

		private void toolStrip1_DoubleClick(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Normal;
		}

		#endregion

		/// <summary>
		/// Prints only the client area through printForm1, which shows a preview first.
		/// </summary>
		private void btn_Print_Click(object sender, EventArgs e)
		{
			printForm1.Print(this, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.CompatibleModeClientAreaOnly);
		}

	}
}

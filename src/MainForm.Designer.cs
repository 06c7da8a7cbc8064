namespace TalraVik {
    using System;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        private System.ComponentModel.IContainer components = null;

        public string CurrentCulture = "en";
        //要用以判斷是否使用哪ㄧ種SHOW方式
        public string ShowMethod = "";
        //為了在MainForm有用的清單
        public System.Collections.ArrayList usefullist = new System.Collections.ArrayList();//貨品清單
        public System.Collections.ArrayList importercommonlist = new System.Collections.ArrayList();//相關進口商清單
        public System.Collections.ArrayList importerlist = new System.Collections.ArrayList();//目前進口商單個清單
        public System.Collections.ArrayList importerhistorylist = new System.Collections.ArrayList();//進口商瀏覽清單
        public System.Collections.ArrayList exportercommonlist = new System.Collections.ArrayList();//相關出口商清單
        public System.Collections.ArrayList exporterlist = new System.Collections.ArrayList();//目前出口商單個清單
        public System.Collections.ArrayList exporterhistorylist = new System.Collections.ArrayList();//出口商瀏覽清單
        //為了使用書籤功能
        public string CurrentObject = "exporter";//現在使用之是進口商或出口商功能
        public string CurrentID = "0";//現在單個的ID

        private MenuStrip menuStrip1;

        private ToolStripMenuItem ExporterMenuItem;
        private ToolStripMenuItem ExporterQSearchItem;

        private ToolStripMenuItem ImporterMenuItem;
        private ToolStripMenuItem ImporterQSearchItem;

        private ToolStripMenuItem LanguageMenuItem;
        private ToolStripMenuItem HelpMenuItem;
        private ToolStripMenuItem ChineseItem;
        private ToolStripMenuItem EnglishItem;
        private ToolStripMenuItem HelpItem;
        private ToolStripMenuItem AboutItem;
        private ToolStripMenuItem ExporterHSearchItem;
        private ToolStripMenuItem ExporterUSearchItem;
        private ToolStripMenuItem ExporterASearchItem;
        private ToolStripMenuItem ExporterShoppingcarItem;
        private ToolStripMenuItem ImporterHSearchItem;
        private ToolStripMenuItem ImporterUSearchItem;
        private ToolStripMenuItem ImporterASearchItem;
        private ToolStripMenuItem ImporterShoppingcarItem;
        private ToolStripMenuItem ExporterHistoryItem;
        private ToolStripMenuItem ImporterHistoryItem;
        private ToolStripMenuItem OrderItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ExporterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterQSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterHSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterUSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterASearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterShoppingcarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExporterHistoryItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterQSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterHSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterUSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterASearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterShoppingcarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImporterHistoryItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChineseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutItem = new System.Windows.Forms.ToolStripMenuItem();

            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ExporterMenuItem,
                this.ImporterMenuItem,
                this.LanguageMenuItem,
                this.HelpMenuItem
            });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(688, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";

            this.ExporterMenuItem.DoubleClickEnabled = true;
            this.ExporterMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ExporterQSearchItem,
                this.ExporterHSearchItem,
                this.ExporterUSearchItem,
                this.ExporterASearchItem,
                this.ExporterShoppingcarItem,
                this.ExporterHistoryItem
            });
            this.ExporterMenuItem.Name = "ExporterMenuItem";
            this.ExporterMenuItem.Size = new System.Drawing.Size(79, 20);
            this.ExporterMenuItem.Text = "出口商資料";
            this.ExporterMenuItem.Font = new System.Drawing.Font("Arial", 9);

            this.ExporterQSearchItem.Name = "ExporterQSearchItem";
            this.ExporterQSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterQSearchItem.Text = "快速搜尋";
            this.ExporterQSearchItem.Image = TalraVik.Properties.Resources.users;
            this.ExporterQSearchItem.Click += new System.EventHandler(this.ExporterQSearchItem_Click);

            this.ExporterHSearchItem.Name = "ExporterHSearchItem";
            this.ExporterHSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterHSearchItem.Text = "HSCODE搜尋";
            this.ExporterHSearchItem.Image = TalraVik.Properties.Resources.eip_notepad;
            this.ExporterHSearchItem.Click += new System.EventHandler(this.ExporterHSearchItem_Click);

            this.ExporterUSearchItem.Name = "ExporterUSearchItem";
            this.ExporterUSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterUSearchItem.Text = "有用戶名址查詢";
            this.ExporterUSearchItem.Image = TalraVik.Properties.Resources.eip_setting;
            this.ExporterUSearchItem.Click += new System.EventHandler(this.ExporterUSearchItem_Click);

            this.ExporterASearchItem.Name = "ExporterASearchItem";
            this.ExporterASearchItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterASearchItem.Text = "進階搜尋";
            this.ExporterASearchItem.Image = TalraVik.Properties.Resources.kcmsystem_1_;
            this.ExporterASearchItem.Click += new System.EventHandler(this.ExporterASearchItem_Click);

            this.ExporterShoppingcarItem.Name = "ExporterShoppingcarItem";
            this.ExporterShoppingcarItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterShoppingcarItem.Text = "書籤清單";
            this.ExporterShoppingcarItem.Image = TalraVik.Properties.Resources.sms;
            this.ExporterShoppingcarItem.Click += new System.EventHandler(this.ExporterShoppingcarItem_Click);

            this.ExporterHistoryItem.Name = "ExporterHistoryItem";
            this.ExporterHistoryItem.Size = new System.Drawing.Size(158, 22);
            this.ExporterHistoryItem.Text = "歷史紀錄";
            this.ExporterHistoryItem.Image = TalraVik.Properties.Resources.weblinkclass;
            this.ExporterHistoryItem.Click += new System.EventHandler(this.ExporterHistoryItem_Click);

            this.ImporterMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ImporterQSearchItem,
                this.ImporterHSearchItem,
                this.ImporterUSearchItem,
                this.ImporterASearchItem,
                this.ImporterShoppingcarItem,
                this.ImporterHistoryItem
            });
            this.ImporterMenuItem.Name = "ImporterMenuItem";
            this.ImporterMenuItem.Size = new System.Drawing.Size(79, 20);
            this.ImporterMenuItem.Text = "進口商資料";
            this.ImporterMenuItem.Font = new System.Drawing.Font("Arial", 9);

            this.ImporterQSearchItem.Name = "ImporterQSearchItem";
            this.ImporterQSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterQSearchItem.Text = "快速搜尋";
            this.ImporterQSearchItem.Image = TalraVik.Properties.Resources.employee_1;
            this.ImporterQSearchItem.Click += new System.EventHandler(this.ImporterQSearchItem_Click);

            this.ImporterHSearchItem.Name = "ImporterHSearchItem";
            this.ImporterHSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterHSearchItem.Text = "HSCODE搜尋";
            this.ImporterHSearchItem.Image = TalraVik.Properties.Resources.ordr;
            this.ImporterHSearchItem.Click += new System.EventHandler(this.ImporterHSearchItem_Click);

            this.ImporterUSearchItem.Name = "ImporterUSearchItem";
            this.ImporterUSearchItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterUSearchItem.Text = "有用戶名址查詢";
            this.ImporterUSearchItem.Image = TalraVik.Properties.Resources.license;
            this.ImporterUSearchItem.Click += new System.EventHandler(this.ImporterUSearchItem_Click);

            this.ImporterASearchItem.Name = "ImporterASearchItem";
            this.ImporterASearchItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterASearchItem.Text = "進階搜尋";
            this.ImporterASearchItem.Image = TalraVik.Properties.Resources.order_fine;
            this.ImporterASearchItem.Click += new System.EventHandler(this.ImporterASearchItem_Click);

            this.ImporterShoppingcarItem.Name = "ImporterShoppingcarItem";
            this.ImporterShoppingcarItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterShoppingcarItem.Text = "書籤清單";
            this.ImporterShoppingcarItem.Image = TalraVik.Properties.Resources.ksysguard;
            this.ImporterShoppingcarItem.Click += new System.EventHandler(this.ImporterShoppingcarItem_Click);

            this.ImporterHistoryItem.Name = "ImporterHistoryItem";
            this.ImporterHistoryItem.Size = new System.Drawing.Size(158, 22);
            this.ImporterHistoryItem.Text = "歷史紀錄";
            this.ImporterHistoryItem.Image = TalraVik.Properties.Resources.tooltip;
            this.ImporterHistoryItem.Click += new System.EventHandler(this.ImporterHistoryItem_Click);

            this.LanguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ChineseItem,
                this.EnglishItem
            });
            this.LanguageMenuItem.Name = "LanguageMenuItem";
            this.LanguageMenuItem.Size = new System.Drawing.Size(122, 20);
            this.LanguageMenuItem.Text = "Language Change";
            this.LanguageMenuItem.Font = new System.Drawing.Font("Arial", 9);

            this.ChineseItem.Checked = true;
            this.ChineseItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChineseItem.Name = "ChineseItem";
            this.ChineseItem.Size = new System.Drawing.Size(116, 22);
            this.ChineseItem.Text = "中文";
            this.ChineseItem.Click += new System.EventHandler(this.ChineseItem_Click);

            this.EnglishItem.Name = "EnglishItem";
            this.EnglishItem.Size = new System.Drawing.Size(116, 22);
            this.EnglishItem.Text = "English";
            this.EnglishItem.Click += new System.EventHandler(this.EnglishItem_Click);

            this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.HelpItem,
                this.OrderItem,
                this.AboutItem
            });
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.Size = new System.Drawing.Size(43, 20);
            this.HelpMenuItem.Font = new System.Drawing.Font("Arial", 9);
            this.HelpMenuItem.Text = "說明";

            this.HelpItem.Name = "HelpItem";
            this.HelpItem.Size = new System.Drawing.Size(152, 22);
            this.HelpItem.Text = "使用說明";
            this.HelpItem.Image = TalraVik.Properties.Resources.tooltip;
            this.HelpItem.Click += new System.EventHandler(this.HelpItem_Click);

            this.OrderItem.Name = "OrderItem";
            this.OrderItem.Size = new System.Drawing.Size(152, 22);
            this.OrderItem.Text = "訂購單";
            this.OrderItem.Image = TalraVik.Properties.Resources.guestbook;
            this.OrderItem.Click += new System.EventHandler(this.OrderItem_Click);

            this.AboutItem.Name = "AboutItem";
            this.AboutItem.Size = new System.Drawing.Size(152, 22);
            this.AboutItem.Text = "關於本光碟";
            this.AboutItem.Image = TalraVik.Properties.Resources.weblinkclass;
            this.AboutItem.Click += new System.EventHandler(this.AboutItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.BackgroundImage = TalraVik.Properties.Resources.main_bg2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(688, 443);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "外貿協會多媒體光碟";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);

            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

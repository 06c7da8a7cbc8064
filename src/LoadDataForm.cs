/*
 * Shows a small always-on-top wait window that displays only its caption as a loading message, and
 * on Load replaces that caption with the localized text for the culture of its MainForm parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalraVik
{
    public class LoadDataForm : Form
    {
        private IContainer components = null;

        // Methods
        public LoadDataForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any culture other than "zh" or "en" keeps the caption set in InitializeComponent.
        /// </summary>
        private void ChangeUI(string i_CurrentCulture)
        {
            if (i_CurrentCulture == "zh")
            {
                this.Text = LocalString.LoadData;
            }
            else if (i_CurrentCulture == "en")
            {
                this.Text = LocalString_en.LoadData;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The client area is 437 pixels wide and zero high, so only the title bar shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(0x1b5, 0);
            this.Cursor = Cursors.WaitCursor;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "LoadDataForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Data Loading , Please wait....";
            this.TopMost = true;
            base.Load += new EventHandler(this.LoadDataForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Expects the form to be an MDI child of a MainForm, because the parent is cast to read
        /// its culture.
        /// </summary>
        private void LoadDataForm_Load(object sender, EventArgs e)
        {
            this.ChangeUI(((MainForm)base.MdiParent).CurrentCulture);
        }
    }
}

/*
 * Shows a fixed-size window with one centred title label. On load, it fills both the window
 * caption and the label from one of two string tables, chosen by the MDI parent's culture.
 */
using System;
using System.Windows.Forms;

namespace TalraVik
{
    /// <summary>
    /// The About window: an MDI child of MainForm showing the program's title.
    /// </summary>
    public class Aboutus : Form
    {
        private Label lbl_Title;

        public Aboutus()
        {
            this.lbl_Title = new Label();
            this.SuspendLayout();
            this.lbl_Title.Dock = DockStyle.Fill;
            this.lbl_Title.Font = new System.Drawing.Font(this.Font.FontFamily, 14F);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.lbl_Title);
            this.MaximizeBox = false;
            this.Name = "Aboutus";
            this.Load += new EventHandler(this.Aboutus_Load);
            this.ResumeLayout(false);
        }

        private void Aboutus_Load(object sender, EventArgs e)
        {
            // The form must be shown with a MainForm as its MdiParent; if no parent is set,
            // reading CurrentCulture throws.
            ReLoadData(((MainForm)this.MdiParent).CurrentCulture);
        }

        public void ReLoadData(string culture)
        {
            // Only "zh" and "en" are matched. Any other value, including null, leaves the caption
            // and label as they were.
            if (culture == "zh")
            {
                this.Text = LocalString.AboutItem;
                this.lbl_Title.Text = LocalString.MainFormText;
            }
            else if (culture == "en")
            {
                this.Text = LocalString_en.AboutItem;
                this.lbl_Title.Text = LocalString_en.MainFormText;
            }
        }
    }
}

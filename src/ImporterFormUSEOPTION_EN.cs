namespace TalraVik
{
    using System.Windows.Forms;

    /// <summary>
    /// English twin of ImporterFormUSEOPTION: the same print-format dialog with the same
    /// ShowMethod values, BASIC or LABEL.
    /// </summary>
    public class ImporterFormUSEOPTION_EN : ImporterFormUSEOPTION
    {
        public ImporterFormUSEOPTION_EN()
        {
            this.Controls.Find("groupBox1", true)[0].Text = "Print format";
            this.Controls.Find("rd_BASIC", true)[0].Text = "Basic data";
            this.Controls.Find("rd_LABEL", true)[0].Text = "Address labels";
            this.Controls.Find("btn_OK", true)[0].Text = "OK";
            this.Text = "Print";
        }
    }
}

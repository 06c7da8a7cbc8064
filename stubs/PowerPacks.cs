// Stand-in for Microsoft.VisualBasic.PowerPacks.Printing.PrintForm (the VB PowerPacks are not on
// this platform), with the members ProductForm uses: it copies the form from the screen and shows
// that bitmap in a preview window, or prints it through a PrintDocument to a file or the printer.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public enum PrintOption
        {
            FullWindow,
            ClientAreaOnly,
            CompatibleModeClientAreaOnly,
            CompatibleModeFullWindow,
            Scrollable
        }

        public PrintForm(IContainer container)
        {
            container.Add(this);
        }

        public Form Form { get; set; }
        public PrintAction PrintAction { get; set; }
        public PrinterSettings PrinterSettings { get; set; }
        public string PrintFileName { get; set; }

        public void Print(Form printForm, PrintOption printFormOption)
        {
            // The form as it stands on the screen (Mono's DrawToBitmap leaves the controls out).
            Rectangle area = printForm.Parent == null ? printForm.Bounds : printForm.Parent.RectangleToScreen(printForm.Bounds);
            if (printFormOption == PrintOption.ClientAreaOnly || printFormOption == PrintOption.CompatibleModeClientAreaOnly)
            {
                area = printForm.RectangleToScreen(printForm.ClientRectangle);
            }
            printForm.Refresh();
            Bitmap image = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }

            if (this.PrintAction == PrintAction.PrintToPreview)
            {
                // Mono's PrintPreviewDialog needs an installed printer, so the preview is a window
                // of its own showing the page image.
                Form preview = new Form();
                preview.Name = "PrintPreview";
                preview.Text = "Print preview";
                preview.AutoScroll = true;
                preview.ClientSize = image.Size;
                PictureBox page = new PictureBox();
                page.Name = "page";
                page.SizeMode = PictureBoxSizeMode.AutoSize;
                page.Image = image;
                preview.Controls.Add(page);
                preview.ShowDialog();
                preview.Dispose();
            }
            else
            {
                PrintDocument document = new PrintDocument();
                if (this.PrinterSettings != null)
                {
                    document.PrinterSettings = this.PrinterSettings;
                }
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    e.Graphics.DrawImage(image, e.MarginBounds.Location);
                };
                if (this.PrintAction == PrintAction.PrintToFile)
                {
                    document.PrinterSettings.PrintToFile = true;
                    document.PrinterSettings.PrintFileName = this.PrintFileName;
                }
                document.Print();
            }
            image.Dispose();
        }
    }
}

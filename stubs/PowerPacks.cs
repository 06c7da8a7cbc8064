// Stand-in for Microsoft.VisualBasic.PowerPacks.Printing.PrintForm (the VB PowerPacks are not on
// this platform), with the members ProductForm uses: it draws the form into a bitmap and prints
// that bitmap through a PrintDocument, to a preview, a file or the printer.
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
            Bitmap image = new Bitmap(printForm.Width, printForm.Height);
            printForm.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
            if (printFormOption == PrintOption.ClientAreaOnly || printFormOption == PrintOption.CompatibleModeClientAreaOnly)
            {
                Point origin = printForm.PointToScreen(Point.Empty);
                Rectangle client = new Rectangle(origin.X - printForm.Left, origin.Y - printForm.Top,
                    printForm.ClientSize.Width, printForm.ClientSize.Height);
                client.Intersect(new Rectangle(Point.Empty, image.Size));
                Bitmap clientImage = image.Clone(client, image.PixelFormat);
                image.Dispose();
                image = clientImage;
            }

            PrintDocument document = new PrintDocument();
            if (this.PrinterSettings != null)
            {
                document.PrinterSettings = this.PrinterSettings;
            }
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                e.Graphics.DrawImage(image, e.MarginBounds.Location);
            };
            if (this.PrintAction == PrintAction.PrintToPreview)
            {
                PrintPreviewDialog preview = new PrintPreviewDialog();
                preview.Document = document;
                preview.ShowDialog();
                preview.Dispose();
            }
            else
            {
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

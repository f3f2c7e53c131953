// Stand-in for Spire.PdfViewer.Forms (a commercial PDF viewer, not served by any registry; a PDF
// renderer cannot be had here): a plain control with the members ViewerForm calls. It counts the
// pages of the PDF file and shows the file name, the page and the zoom as plain text.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Spire.PdfViewer.Forms
{
    public enum ZoomMode
    {
        Default,
        FitPage,
        FitWidth
    }

    public class PdfDocumentViewer : Control
    {
        /// <summary>
        /// A page object of the file: "/Type /Page", not "/Type /Pages".
        /// </summary>
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![A-Za-z])");

        private string fileName;
        private int zoom = 100;
        private ZoomMode zoomMode = ZoomMode.Default;

        public PdfDocumentViewer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Number of pages of the loaded document; 0 with none.</summary>
        public int PageCount { get; private set; }

        public int MultiPagesThreshold { get; set; }

        public int Threshold { get; set; }

        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set { zoomMode = value; Invalidate(); }
        }

        /// <summary>
        /// Loads the document: counts its page objects. A file that is not a PDF throws.
        /// </summary>
        public void LoadFromFile(string filePath)
        {
            byte[] bytes = File.ReadAllBytes(filePath);
            // Latin-1 keeps one character per byte, so the markers are found in binary files.
            string text = Encoding.GetEncoding(28591).GetString(bytes);
            if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
            {
                throw new InvalidDataException("Not a PDF file: " + filePath);
            }
            fileName = filePath;
            PageCount = PageObject.Matches(text).Count;
            Invalidate();
        }

        public void ZoomTo(ZoomMode mode)
        {
            ZoomMode = mode;
        }

        /// <summary>
        /// Zooms to a percentage of the actual size.
        /// </summary>
        public void ZoomTo(int percent)
        {
            zoom = percent;
            zoomMode = ZoomMode.Default;
            Invalidate();
        }

        /// <summary>
        /// Prints one sheet per page, each with the file name and page number, on the default
        /// printer; with no printer installed there is nothing to print on.
        /// </summary>
        public void PrintDoc()
        {
            if (fileName == null || PageCount == 0 || PrinterSettings.InstalledPrinters.Count == 0)
            {
                return;
            }
            int page = 0;
            using (var document = new PrintDocument { DocumentName = Path.GetFileName(fileName) })
            {
                document.PrintPage += (sender, e) =>
                {
                    page++;
                    e.Graphics.DrawString(PageText(page), Font, Brushes.Black, e.MarginBounds);
                    e.HasMorePages = page < PageCount;
                };
                document.Print();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (fileName != null)
            {
                string zoomText = zoomMode == ZoomMode.FitPage ? "fit page" : zoomMode == ZoomMode.FitWidth ? "fit width" : zoom + "%";
                TextRenderer.DrawText(e.Graphics, PageText(1) + Environment.NewLine + "Zoom: " + zoomText, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        private string PageText(int page)
        {
            return Path.GetFileName(fileName) + Environment.NewLine + "Page " + page + " of " + PageCount;
        }
    }
}

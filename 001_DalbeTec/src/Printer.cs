/*
 * Prints a snapshot of a WinForms control with optional caption texts. The public Print stores the
 * texts and calls the private Print. The private Print captures the control to a bitmap, shows a
 * print dialog, pushes the page settings to the chosen printer through winspool, and starts
 * printing. The PrintPage handler reads the bitmap and texts from fields set earlier in the same
 * call and scales the image to fit the page. IsCenter controls both the orientation and the
 * vertical placement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DalbeTec
{
  public  class Printer
    {

        /// <summary>
        /// Holds the capture between Print and the PrintPage handler. It is replaced on every
        /// print.
        /// </summary>
        private Bitmap Images2Print;

        /// <summary>
        /// Win32 spooler functions, used to push the chosen page settings to the printer before
        /// printing.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "SetPrinter")]
        public static extern bool SetPrinter(IntPtr hPrinter, int level, IntPtr lpBytes, int command);

        [DllImport("winspool.drv", EntryPoint = "OpenPrinter")]
        public static extern bool OpenPrinter(string lpszPrinterName, ref IntPtr hPrinter, int pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter")]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        private void Print( Control control)
        {
            if (control == null) return;
            Images2Print = GetScreenShot(control);
            if (Images2Print == null) return;
            PrintDocument printDocument1 = new PrintDocument();
            try
            {
                printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
                // IsCenter also chooses orientation: true prints in landscape, and false prints in
                // portrait with the image at the top.
                printDocument1.DefaultPageSettings.Landscape = _IsCenter;
                System.Windows.Forms.PrintDialog printDialog1 = new PrintDialog();
                // The user may pick a page range, but the handler never sets HasMorePages, so one
                // page is printed.
                printDialog1.AllowSomePages = true;
                printDialog1.Document = printDocument1;
              
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    IntPtr hPrinter = System.IntPtr.Zero;
                    // If the printer cannot be opened, nothing is printed and no error is shown.
                    if (OpenPrinter(printDialog1.PrinterSettings.PrinterName, ref hPrinter, 0) == false)
                        return;
                    IntPtr hDevMode = IntPtr.Zero;
                    try
                    {
                        // GetHdevmode gives a handle to a DEVMODE built from the document's page
                        // settings, so the orientation chosen above reaches the driver.
                        hDevMode = printDocument1.PrinterSettings.GetHdevmode(printDocument1.DefaultPageSettings);
                    }
                    catch (NotImplementedException)
                    {
                        // Mono has no DEVMODE: its CUPS printing takes the page settings from the
                        // document itself.
                    }
                    // Level 9 sets the per-user default DEVMODE for that printer. Printing only
                    // starts when this call succeeds.
                    bool bSuccess = SetPrinter(hPrinter, 9, hDevMode, 0);
                    ClosePrinter(hPrinter);
                    if (bSuccess) 
                        printDocument1.Print();
                } 
            }
            catch (Exception)
            {
                // Any failure while setting up or printing ends up here. The code tries to end the
                // print job, swallows any further error, and the caller is told nothing.
                try
                {
                    if (printDocument1 != null)
                    {
                        printDocument1.PrintController.OnEndPrint(printDocument1, new PrintEventArgs());
                    }
                }
                catch { }
            }
        }

        public void Print(Control control, List<string> texts)
        {
            // Cleared first so captions from an earlier print do not carry over. A null or empty
            // list prints the image alone.
            PrintTexts.Clear();
            if (texts != null && texts.Count > 0)
            {
                PrintTexts.AddRange(texts.ToArray());
            }
            Print(control);
        }

        private Bitmap GetScreenShot(Control control)
        {
            if (control == null) return null;
            // The bitmap has the control's current size in pixels.
            Bitmap mBitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(mBitmap, new Rectangle(0, 0, mBitmap.Width, mBitmap.Height));
            // Mono's DrawToBitmap draws the control alone, so its children are drawn over it here.
            if (Type.GetType("Mono.Runtime") != null)
                DrawChildren(control, mBitmap, Point.Empty);
            return mBitmap;
        }

        private void DrawChildren(Control control, Bitmap bitmap, Point origin)
        {
            // The last child is the bottom one, so drawing from the end keeps the z-order.
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (!child.Visible) continue;
                // Each child's bounds are shifted by its parent's accumulated origin, so nested
                // controls land in the right place.
                Rectangle bounds = new Rectangle(origin.X + child.Left, origin.Y + child.Top, child.Width, child.Height);
                child.DrawToBitmap(bitmap, bounds);
                DrawChildren(child, bitmap, bounds.Location);
            }
        }

        private Font PrinttextFont = new Font("Times New Roman, 12pt", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        List<string> PrintTexts = new List<string>() ;

        /// <summary>
        /// Defaults to true, meaning landscape and vertically centered.
        /// </summary>
        private bool _IsCenter = true;
        public bool IsCenter
        {
            get
            {
                return _IsCenter;
            }
            set
            {
                _IsCenter = value;
            }
        }


        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // On Windows this is the printable area in the Graphics' page units.
            RectangleF rect = e.Graphics.VisibleClipBounds;
            // Mono's printer Graphics has no clip bounds and its text ignores the page unit: there
            // the whole paper is the page, drawn in points scaled to hundredths of an inch.
            if (rect.IsEmpty)
            {
                PaperSize paper = e.PageSettings.PaperSize;
                rect = e.PageSettings.Landscape ? new RectangleF(0, 0, paper.Height, paper.Width) : new RectangleF(0, 0, paper.Width, paper.Height);
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // Paper sizes are in hundredths of an inch. One hundredth equals 0.72 point, so
                // scaling by 0.72 under a point unit maps the paper onto the page.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            // Fits the image while keeping its shape. For a page of 1100×850 and an image of
            // 800×400, 1.29 < 2, so width = 1080 and height = 540, which places the image at x =
            // 10 and y = 155.
            float whScale = rect.Width / rect.Height;
            float imgWhSacle = Images2Print.Width * 1.0f / Images2Print.Height;
            // Subtracting 20 units keeps a 10-unit margin on each side after centering.
            float width = rect.Width-20;
            float height = rect.Height;
            if (whScale < imgWhSacle)
            {
                height = width / imgWhSacle;
            }
            else
            {
                width = height * imgWhSacle;
            }
            float x = rect.Width / 2 - width / 2;
           float y = rect.Height / 2 - height / 2;
           // When not centered, the image is pinned 20 units below the top edge.
           if (!_IsCenter)
           {
               y = 20;
           }
            e.Graphics.DrawImage(Images2Print, x, y, width, height);
           // With four or more texts, the first four go to the top-left, top-right, bottom-right
           // and bottom-left corners, and a border is drawn. With two or three texts, the first
           // two share one bottom line. With fewer than two, no text is drawn.
           if (PrintTexts.Count > 3)
           {
               int space = 20;
               e.Graphics.DrawString(PrintTexts[0], PrinttextFont, Brushes.Black, space, space);

               string textRT = PrintTexts[1];
               SizeF sizeRT = e.Graphics.MeasureString(textRT, PrinttextFont);
               e.Graphics.DrawString(textRT, PrinttextFont, Brushes.Black, rect.Width - sizeRT.Width - space, space);

               string textRB = PrintTexts[2];
               SizeF sizeRB = e.Graphics.MeasureString(textRB, PrinttextFont);
               e.Graphics.DrawString(textRB, PrinttextFont, Brushes.Black, rect.Width - sizeRB.Width - space, rect.Height - sizeRB.Height - space);

               string textLB = PrintTexts[3];
               SizeF sizeLB = e.Graphics.MeasureString(textLB, PrinttextFont);
               e.Graphics.DrawString(textLB, PrinttextFont, Brushes.Black, space, rect.Height - sizeLB.Height - space);
              
               // The border is drawn one unit inside the right and bottom edges, so it stays on
               // the page.
               e.Graphics.DrawRectangle(Pens.Black, 0, 0, rect.Width - 1, rect.Height - 1);
           }
           else if (PrintTexts.Count > 1)
           {
               int space = 30;
               SizeF withSize = e.Graphics.MeasureString(PrintTexts[0], PrinttextFont);
               e.Graphics.DrawString(PrintTexts[0], PrinttextFont, Brushes.Black, 80, rect.Height - withSize.Height - space);
               string textProject = PrintTexts[1];
               // The second text starts at the page's horizontal middle. Both texts use the first
               // text's height for their baseline.
               e.Graphics.DrawString(textProject, PrinttextFont, Brushes.Black, rect.Width / 2, rect.Height - withSize.Height - space);
           }
        }

       
    }
}

/*
 * Borderless window that paints its own frame, title bar and close image, and can be dragged by
 * its title bar. OnPaint records the title and close-button rectangles, and the mouse handlers
 * test against them, so dragging and closing work only after the first paint. panel1 holds the
 * content and is resized on every size change so it sits inside the padding below the title.
 * Clicking the close image hides the form instead of closing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace DalbeTec.UI
{
    public class CustomForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        public Panel panel1;

        Bitmap CloseBtnImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DalbeTec.Images.CloseBtn.png"));

        Font _TitleFont = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);
        string _Title = "customForm";
        int TitleHeight = 25;
        int Paddings = 3;

        Rectangle CloseBtnRect = Rectangle.Empty;
        Rectangle TitleRect = Rectangle.Empty;

        Point PtDowm = Point.Empty;
        bool IsOndragging;

        bool IsCanPan = true;

        /// <summary>
        /// Title String
        /// </summary>
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                Invalidate();
            }
        }

        public CustomForm()
        {
            InitializeComponent();
            // Double buffering and painting everything in WM_PAINT reduce flicker, and
            // ResizeRedraw repaints on resize so the close image follows the right edge.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            //draw back  
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            //draw Title  
            SizeF TitleSize = e.Graphics.MeasureString(_Title, _TitleFont);
            e.Graphics.DrawString(_Title, _TitleFont, Brushes.Black, 5, TitleHeight / 2 - TitleSize.Height / 2);
            TitleRect = new Rectangle(0, 0, Width - 1, TitleHeight);
            e.Graphics.DrawRectangle(Pens.Gray, TitleRect);
            //draw closeBtn  
            Point loca = new Point(this.Width - 13, 13);
            // The close image is a 19 by 19 box near the top-right corner: for a width of 400 it
            // spans x 378 to 396 and y 3 to 21.
            CloseBtnRect = new Rectangle(loca.X - 9, loca.Y - 10, 19, 19);
            e.Graphics.DrawImage(CloseBtnImage, CloseBtnRect);

        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // panel1 fills the form inside a 3-pixel margin below the 25-pixel title: a 400 by 300
            // form gives a 395 by 269 panel at (3,28).
            panel1.Width = Width - Paddings * 2 + 1;
            panel1.Height = Height - Paddings * 2 - TitleHeight;
            panel1.Left = Paddings;
            panel1.Top = Paddings + TitleHeight;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Dragging starts only on the title bar outside the close image, and the grab point is
            // kept in client coordinates.
            if (TitleRect.Contains(e.Location) && !CloseBtnRect.Contains(e.Location))
            {
                PtDowm = e.Location;
                IsOndragging = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsCanPan && IsOndragging)
            {
                // The form moves by the pointer's offset from the grab point; since client
                // coordinates move with the form, the grab point stays under the cursor.
                this.Left += (e.X - PtDowm.X);
                this.Top += (e.Y - PtDowm.Y);
            }
            if (CloseBtnRect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            PtDowm = Point.Empty;
            IsOndragging = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CloseBtnRect.Contains(e.Location))
            {
                // Hide keeps the form and its controls alive so the form can be shown again.
                Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is created first because setting ClientSize later can raise OnSizeChanged, which
        /// resizes panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new Point(36, 68);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(261, 307);
            this.panel1.TabIndex = 0;
            // 
            // CustomForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(397, 418);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CustomForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CustomForm";
            this.ResumeLayout(false);
        }
    }
}

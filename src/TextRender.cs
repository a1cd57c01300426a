/*
 * Draws the TextEx string as a glowing outline on a Windows Forms control. OnPaint turns the text
 * into a GraphicsPath, strokes it with widening translucent pens in GlowColor, then fills it with
 * ForeColor. Each public property setter stores its value and calls Refresh, so any change
 * repaints at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core.Control
{
    public class TextRender : System.Windows.Forms.UserControl
    {
        private System.Drawing.Color _glowColor = System.Drawing.Color.White;

        private TextRender.TextAlign _textAlignEx = TextRender.TextAlign.Center;

        private string _textEx;

        public TextRender()
        {
            this.InitializeComponent();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
            e.Graphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.SizeF textSize = e.Graphics.MeasureString(this.TextEx, this.Font);
            float x = 0f;
            if (this._textAlignEx == TextRender.TextAlign.Center)
            {
                // With Width 200, a measured text width of 90 and a font size of 10, this gives x
                // = 100 - 30 - 20 = 50. Width / 2 is integer division, so an odd width drops the
                // half pixel.
                x = (float)(this.Width / 2) - textSize.Width / 3f - this.Font.Size * 2f;
            }
            // Both alignments use this vertical position, built from the same integer half of
            // Height and one third of the measured height.
            float y = (float)(this.Height / 2) - textSize.Height / 3f;
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            // The null guard keeps AddString from getting null, and the font style enum is passed
            // as its int value.
            graphicsPath.AddString(this.TextEx ?? string.Empty, this.Font.FontFamily, (int)this.Font.Style, this.Font.Size, new System.Drawing.PointF(x, y), stringFormat);
            int penWidth = 1;
            // Seven passes use widths 1 to 7, each at alpha 32. Near the outline the strokes
            // overlap and their alpha adds up, so the glow is strongest at the letters and fades
            // outward.
            do
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(32, this.GlowColor), penWidth);
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                e.Graphics.DrawPath(pen, graphicsPath);
                pen.Dispose();
                penWidth++;
            }
            while (penWidth < 8);
            // Filling after the glow covers the inner half of each stroke, so the glow shows only
            // outside the letters.
            System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(this.ForeColor);
            e.Graphics.FillPath(textBrush, graphicsPath);
            backgroundBrush.Dispose();
            graphicsPath.Dispose();
            textBrush.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// Left adds no offset. x stays at 0, and only Center computes one.
        /// </summary>
        public enum TextAlign
        {
            Left,
            Center
        }

        public TextRender.TextAlign TextAlignEx
        {
            get
            {
                return this._textAlignEx;
            }
            set
            {
                this._textAlignEx = value;
                this.Refresh();
            }
        }

        public string TextEx
        {
            get
            {
                return this._textEx;
            }
            set
            {
                this._textEx = value;
                this.Refresh();
            }
        }

        public System.Drawing.Color GlowColor
        {
            get
            {
                return this._glowColor;
            }
            set
            {
                this._glowColor = value;
                this.Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.Name = "TextRender";
            this.ResumeLayout(false);
        }
    }
}

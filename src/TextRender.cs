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
            System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
            e.Graphics.FillRectangle(solidBrush, 0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.SizeF sizeF = e.Graphics.MeasureString(this.TextEx, this.Font);
            float n = 0f;
            if (this._textAlignEx == TextRender.TextAlign.Center)
            {
                n = (float)(this.Width / 2) - sizeF.Width / 3f - this.Font.Size * 2f;
            }
            float n2 = (float)(this.Height / 2) - sizeF.Height / 3f;
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            graphicsPath.AddString(this.TextEx ?? string.Empty, this.Font.FontFamily, (int)this.Font.Style, this.Font.Size, new System.Drawing.PointF(n, n2), stringFormat);
            int num = 1;
            do
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(32, this.GlowColor), num);
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                e.Graphics.DrawPath(pen, graphicsPath);
                pen.Dispose();
                num++;
            }
            while (num < 8);
            System.Drawing.SolidBrush solidBrush2 = new System.Drawing.SolidBrush(this.ForeColor);
            e.Graphics.FillPath(solidBrush2, graphicsPath);
            solidBrush.Dispose();
            graphicsPath.Dispose();
            solidBrush2.Dispose();
            stringFormat.Dispose();
        }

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

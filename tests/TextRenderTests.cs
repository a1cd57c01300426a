/*
 * Uses xUnit to check TextRender by drawing it into a 300 by 80 bitmap and scanning the pixels.
 * FirstColumn is the shared probe, and it returns the leftmost column that matches a colour test.
 * Separately, one test counts Paint events on a shown form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Control;
using Xunit;

public class TextRenderTests
{
    // Draws the control, hosted on a form, on black and returns the first column holding a pixel that matches.
    private static int FirstColumn(TextRender textRender, Func<Color, bool> match)
    {
        using (Form form = new Form())
        using (Bitmap bitmap = new Bitmap(300, 80))
        {
            // The bounds and black background are set before drawing, so every test scans the same
            // 300 by 80 black area.
            textRender.SetBounds(0, 0, 300, 80);
            textRender.BackColor = Color.Black;
            form.Controls.Add(textRender);
            textRender.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 80));
            for (int x = 0; x < 300; x++)
            {
                // The scan goes column by column, so the first hit is the leftmost x.
                for (int y = 0; y < 80; y++)
                {
                    if (match(bitmap.GetPixel(x, y)))
                    {
                        return x;
                    }
                }
            }
            // A result of -1 means no pixel matched, which TextNeverSetDrawsNothing relies on.
            return -1;
        }
    }

    private static bool Lit(Color c)
    {
        // Any pixel that is not exactly opaque black counts as drawn.
        return c.ToArgb() != Color.Black.ToArgb();
    }

    // A control derived from TextRender that draws on the same Graphics after the base paint.
    private class Marked : TextRender
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.Blue, 0, 0, 2, 2);
        }
    }

    [Fact]
    public void DrawsTextFilledWithForeColorInsideGlow()
    {
        Func<TextRender> glowText = () => new TextRender { TextEx = "Glow", ForeColor = Color.Lime, GlowColor = Color.Red };
        Assert.True(FirstColumn(glowText(), c => c.ToArgb() == Color.Lime.ToArgb()) >= 0, "no pixel of the fill colour");
        // The glow is matched by a red-only channel, which keeps it apart from the lime fill.
        Assert.True(FirstColumn(glowText(), c => c.R > 0 && c.G == 0 && c.B == 0) >= 0, "no pixel of the glow colour");
        // Marked's blue square at (0,0) must still show, so the base paint must not stop a
        // subclass from drawing afterwards.
        Assert.Equal(0, FirstColumn(new Marked { TextEx = "Glow" }, c => c.ToArgb() == Color.Blue.ToArgb()));
    }

    [Fact]
    public void LeftStartsAtTheEdgeAndCenterFurtherIn()
    {
        int left = FirstColumn(new TextRender { TextEx = "Hi", TextAlignEx = TextRender.TextAlign.Left }, Lit);
        // No alignment is set here, and the test treats this default as centred.
        int center = FirstColumn(new TextRender { TextEx = "Hi" }, Lit);
        Assert.InRange(left, 0, 3);
        // For a 300-pixel width, centred "Hi" must begin more than 50 columns after left-aligned
        // text.
        Assert.True(center > left + 50, "centred text starts at " + center);
    }

    [Fact]
    public void SettingAPropertyRepaintsAtOnce()
    {
        using (Form form = new Form())
        {
            TextRender textRender = new TextRender();
            form.Controls.Add(textRender);
            form.Show();
            // The initial paint is pumped here, before the handler is attached, so the count only
            // covers property changes.
            Application.DoEvents();
            int paints = 0;
            textRender.Paint += (sender, e) => paints++;
            textRender.TextEx = "Now";
            // No messages are pumped, so each setter must repaint synchronously for the count to
            // reach 1 right away.
            Assert.Equal(1, paints);
            textRender.GlowColor = Color.Yellow;
            Assert.Equal(2, paints);
            textRender.TextAlignEx = TextRender.TextAlign.Left;
            Assert.Equal(3, paints);
        }
    }

    [Fact]
    public void TextNeverSetDrawsNothing()
    {
        Assert.Equal(-1, FirstColumn(new TextRender(), Lit));
    }
}

/*
 * Builds a TextRender that fills a form, gives it a dark background, white text, a deep-sky-blue
 * glow and a bold 28-point font, and takes its text and optional alignment from the command line
 * before running the form's message loop.
 */
using System;
using System.Windows.Forms;
using Core.Control;

// Hosts one TextRender on a form: Example.exe "text" [Left|Center]
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        TextRender textRender = new TextRender();
        textRender.Dock = System.Windows.Forms.DockStyle.Fill;
        textRender.BackColor = System.Drawing.Color.FromArgb(20, 24, 40);
        textRender.ForeColor = System.Drawing.Color.White;
        textRender.GlowColor = System.Drawing.Color.DeepSkyBlue;
        textRender.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 28f, System.Drawing.FontStyle.Bold);
        // With no arguments the text falls back to "TextRender".
        textRender.TextEx = args.Length > 0 ? args[0] : "TextRender";
        if (args.Length > 1)
        {
            // Enum.Parse with ignoreCase true accepts "center" as well as "Center", and an unknown
            // name throws before the form appears.
            textRender.TextAlignEx = (TextRender.TextAlign)Enum.Parse(typeof(TextRender.TextAlign), args[1], true);
        }
        Form form = new Form();
        form.Text = "TextRender example";
        form.ClientSize = new System.Drawing.Size(520, 160);
        form.Controls.Add(textRender);
        Application.Run(form);
    }
}

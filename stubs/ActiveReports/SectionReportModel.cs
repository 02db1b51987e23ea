// Stand-in for GrapeCity ActiveReports (no registry here serves it): report sections and the
// controls they hold, each of which draws itself. QR codes come from the QRCoder package.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public class SectionCollection : List<Section>
    {
        public Section this[string name] => Find(s => s.Name == name);
    }

    public class ControlCollection : List<ARControl>
    {
        public ARControl this[string name] => Find(c => c.Name == name);
    }

    public class Section
    {
        public string Name { get; set; }
        /// <summary>Height in inches.</summary>
        public float Height { get; set; }
        public ControlCollection Controls { get; } = new ControlCollection();
    }

    /// <summary>The section that is printed once for each record.</summary>
    public class Detail : Section
    {
    }

    public abstract class ARControl
    {
        public string Name { get; set; }
        /// <summary>Place and size in inches, within the section (on a page, within the paper).</summary>
        public float Top { get; set; }
        public float Left { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;

        internal ARControl CopyAt(float left, float top)
        {
            var copy = (ARControl)MemberwiseClone();
            copy.Left = left;
            copy.Top = top;
            return copy;
        }

        /// <summary>Draws the control into box, given in pixels; scale is pixels per inch.</summary>
        public abstract void Draw(Graphics g, RectangleF box, float scale);
    }

    public class TextBox : ARControl
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }

        public override void Draw(Graphics g, RectangleF box, float scale)
        {
            Font font = Font ?? Control.DefaultFont;
            using (var scaled = new Font(font.FontFamily, font.SizeInPoints * scale / 72F, font.Style, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
            {
                g.DrawString(Text, scaled, brush, box);
            }
        }
    }

    public class Picture : ARControl
    {
        public Image Image { get; set; }

        /// <summary>Scales the image to fit the box, keeping its proportions, at the top left.</summary>
        public override void Draw(Graphics g, RectangleF box, float scale)
        {
            if (Image != null)
            {
                float fit = System.Math.Min(box.Width / Image.Width, box.Height / Image.Height);
                g.DrawImage(Image, box.X, box.Y, Image.Width * fit, Image.Height * fit);
            }
        }
    }

    /// <summary>A QR code of Text, filling its box, quiet zone included.</summary>
    public class Barcode : ARControl
    {
        public string Text { get; set; }

        public override void Draw(Graphics g, RectangleF box, float scale)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData code = generator.CreateQrCode(Text, QRCodeGenerator.ECCLevel.M))
            {
                List<BitArray> rows = code.ModuleMatrix;
                float module = System.Math.Min(box.Width, box.Height) / rows.Count;
                for (int y = 0; y < rows.Count; y++)
                {
                    for (int x = 0; x < rows[y].Count; x++)
                    {
                        if (rows[y][x])
                        {
                            g.FillRectangle(Brushes.Black, box.X + x * module, box.Y + y * module, module, module);
                        }
                    }
                }
            }
        }
    }
}

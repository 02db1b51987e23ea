/*
 * Tests the preview form through the report and viewer classes. Preview fills a form with a fixed
 * catalogue number, caption, font and colour, lets each test change more fields, shows the form
 * and returns the viewer's laid-out document. SinglePage, Named, AssertGrid and AssertCaptions
 * then inspect that document. Expected places are written in centimetres and divided by 2.54 to
 * compare with the controls' inches. One test runs the program's entry point with name=value
 * arguments instead, and catches the form from an Application.Idle handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Viewer.Win;
using Xunit;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;

namespace QRPrint.Tests
{
    public class PreviewTests
    {
        /// <summary>
        /// One Font object shared by the tests, so AssertCaptions can use Assert.Same to check that
        /// the captions get this very instance.
        /// </summary>
        private static readonly Font CaptionFont = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);

        [Fact]
        public void StartSetsFieldsFromArgumentsAndShowsThePreview()
        {
            frmPreview shown = null;
            List<Control> controls = null;
            EventHandler idle = null;
            // Application.Run in Main blocks until the form closes, so the checks are gathered
            // here once the message loop first goes idle. The handler removes itself first because
            // Idle keeps firing.
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                shown = (frmPreview)Application.OpenForms[0];
                // The controls are copied to a list before Close, since closing a form run by
                // Application.Run also disposes it.
                controls = shown.Controls.Cast<Control>().ToList();
                shown.Close();
            };
            Application.Idle += idle;
            // strCatalogNo=A=7 checks that Main splits only at the first '=', giving the value
            // A=7. The number, font and colour strings go through invariant-culture converters, so
            // txtFont becomes a 14 pt font and txtColor becomes Color.Red.
            typeof(frmPreview).Assembly.EntryPoint.Invoke(null, new object[] { new[] {
                "strPrintForm=A4-12", "strCatalogNo=A=7", "CatPrint1=true", "flo12Left=-0.5", "txtFont=DejaVu Sans, 14pt", "txtColor=Red" } });

            Assert.Equal("印刷プレビュー", shown.Text);
            Assert.Equal("A=7", shown.strCatalogNo);
            Assert.True(shown.CatPrint1);
            Assert.Equal(-0.5F, shown.flo12Left);
            Assert.Equal(14F, shown.txtFont.SizeInPoints);
            Assert.Equal(Color.Red, shown.txtColor);
            Viewer viewer = (Viewer)Assert.Single(controls);
            Assert.Equal(DockStyle.Fill, viewer.Dock);
            Assert.Single(viewer.Document.Pages);
        }

        [Fact]
        public void TwelveUpSheetDrawsTwelveLabels()
        {
            List<ARControl> page = SinglePage(Preview("A4-12", form =>
            {
                form.CatPrint1 = true;
                form.UrlPrint1 = true;
                form.flo12Top = 0.5F;
                form.flo12Left = -0.5F;
                form.flo12QRTop = 0.4F;
                form.flo12QRLeft = 0.2F;
                form.flo12CatTop = 3.6F;
                form.flo12CatLeft = 0.3F;
                form.flo12TxtTop = 0.3F;
                form.flo12TxtLeft = 3.5F;
                form.flo12TxtWidth = 4.8F;
                form.flo12TxtHeight = 1.2F;
                form.flo12PicTop = 1.8F;
                form.flo12PicLeft = 6.1F;
                form.PictureName1 = NewPicture();
                form.PicturePerson1 = NewPicture();
            }));

            // With flo12Left -0.5 and flo12Top 0.5 the first label is expected at 1.36, 2.62 cm,
            // and each QR code 0.2 cm across and 0.4 cm down inside it. For example, row 2, column
            // 2 is at (1.56 + 8.64) / 2.54 = 4.0157 in across and (3.02 + 4.23) / 2.54 = 2.8543 in
            // down.
            AssertGrid(Named<Barcode>(page, "Barcode"), 1.36F + 0.2F, 2.62F + 0.4F, 8.64F, 4.23F, 2, 6);
            Assert.All(Named<Barcode>(page, "Barcode"), code => Assert.Equal(frmPreview.conURL + "A-7", code.Text));
            List<TextBox> numbers = Named<TextBox>(page, "TextBox1", "TextBox2");
            AssertGrid(numbers, 1.36F + 0.3F, 2.62F + 3.6F, 8.64F, 4.23F, 2, 6);
            // With UrlPrint1 the number carries a prefix and keeps its designed 2.125 in width;
            // the bare case below expects 0.7 in.
            Assert.All(numbers, number => Assert.Equal("http://seica.info No.A-7", number.Text));
            Assert.All(numbers, number => Assert.Equal(2.125F, number.Width));
            List<TextBox> captions = Named<TextBox>(page, "TextBox3", "TextBox4");
            AssertGrid(captions, 1.36F + 3.5F, 2.62F + 0.3F, 8.64F, 4.23F, 2, 6);
            AssertCaptions(captions, 4.8F, 1.2F);
            // Two pictures per label, two labels per row, six rows: 2 × 2 × 6 = 24, all loaded.
            Assert.Equal(24, Named<Picture>(page, "Picture").Count(picture => picture.Image != null));
            // GDI+ throws ArgumentException when a disposed Image's size is read. This therefore
            // expects every loaded picture to be disposed once Preview's using block disposes the
            // form, because the page copies share the same Image objects.
            Assert.All(Named<Picture>(page, "Picture"), picture => Assert.Throws<ArgumentException>(() => picture.Image.Width));
            // Only the second picture's place is checked; it is expected at flo12PicLeft 6.1 cm
            // and flo12PicTop 1.8 cm from the label's corner.
            AssertGrid(Named<Picture>(page, "Picture3", "Picture4"), 1.36F + 6.1F, 2.62F + 1.8F, 8.64F, 4.23F, 2, 6);
        }

        [Fact]
        public void FortyFourUpSheetDrawsFortyFourLabels()
        {
            List<ARControl> page = SinglePage(Preview("A4-44", form =>
            {
                form.CatPrint2 = true;
                form.flo44Top = 0.2F;
                form.flo44Left = 0.1F;
                form.flo44QRTop = 0.1F;
                form.flo44QRLeft = 0.15F;
                form.flo44CatTop = 0.2F;
                form.flo44CatLeft = 2.4F;
                form.flo44TxtTop = 0.6F;
                form.flo44TxtLeft = 2.4F;
                form.flo44TxtWidth = 2.3F;
                form.flo44TxtHeight = 0.6F;
                form.flo44PicTop = 1.2F;
                form.flo44PicLeft = 3.5F;
                form.PictureName2 = NewPicture();
                form.PicturePerson2 = NewPicture();
            }));

            // Here the sheet offsets of 0.1 cm across and 0.2 cm down give a first label at 0.94,
            // 1.08 cm. Columns are 4.83 cm apart and rows 2.54 cm, exactly 1 in.
            AssertGrid(Named<Barcode>(page, "Barcode"), 0.94F + 0.15F, 1.08F + 0.1F, 4.83F, 2.54F, 4, 11);
            Assert.All(Named<Barcode>(page, "Barcode"), code => Assert.Equal(frmPreview.conURL + "A-7", code.Text));
            List<TextBox> numbers = Named<TextBox>(page, "TextBox1", "TextBox2", "TextBox3", "TextBox4");
            AssertGrid(numbers, 0.94F + 2.4F, 1.08F + 0.2F, 4.83F, 2.54F, 4, 11);
            Assert.All(numbers, number => Assert.Equal("A-7", number.Text));
            List<TextBox> captions = Named<TextBox>(page, "TextBox5", "TextBox6", "TextBox7", "TextBox8");
            AssertGrid(captions, 0.94F + 2.4F, 1.08F + 0.6F, 4.83F, 2.54F, 4, 11);
            AssertCaptions(captions, 2.3F, 0.6F);
            // Two pictures per label, four labels, eleven rows: 2 × 4 × 11 = 88.
            Assert.Equal(88, Named<Picture>(page, "Picture").Count(picture => picture.Image != null));
            Assert.All(Named<Picture>(page, "Picture"), picture => Assert.Throws<ArgumentException>(() => picture.Image.Width));
            AssertGrid(Named<Picture>(page, "Picture5", "Picture6", "Picture7", "Picture8"), 0.94F + 3.5F, 1.08F + 1.2F, 4.83F, 2.54F, 4, 11);
        }

        [Fact]
        public void CatalogueNumberIsHiddenWhenNotPrintedAndBareWithoutUrl()
        {
            // With the number hidden, only captions are drawn, because Run skips controls whose
            // Visible is false: 2 × 6 = 12 and 4 × 11 = 44 text boxes.
            Assert.Equal(12, SinglePage(Preview("A4-12", form => form.CatPrint1 = false)).OfType<TextBox>().Count());
            Assert.Equal(44, SinglePage(Preview("A4-44", form => form.CatPrint2 = false)).OfType<TextBox>().Count());

            List<ARControl> page = SinglePage(Preview("A4-12", form => form.CatPrint1 = true));
            List<TextBox> numbers = Named<TextBox>(page, "TextBox1", "TextBox2");
            Assert.Equal(12, numbers.Count);
            Assert.All(numbers, number => Assert.Equal("A-7", number.Text));
            Assert.All(numbers, number => Assert.Equal(0.7F, number.Width));
        }

        [Fact]
        public void OffsetBelowTheBaseMarginGivesZeroMargin()
        {
            // With the base corner at 1.86, 2.12 cm (see the missing-picture test), offsets of -2
            // and -3 would fall below zero. The margin is expected to be zero instead, leaving the
            // QR codes at their own 0.2, 0.4 cm offsets from the paper's corner.
            List<ARControl> twelve = SinglePage(Preview("A4-12", form =>
            {
                form.flo12Top = -3F;
                form.flo12Left = -2F;
                form.flo12QRTop = 0.4F;
                form.flo12QRLeft = 0.2F;
            }));
            AssertGrid(Named<Barcode>(twelve, "Barcode"), 0.2F, 0.4F, 8.64F, 4.23F, 2, 6);

            List<ARControl> fortyFour = SinglePage(Preview("A4-44", form =>
            {
                form.flo44Top = -1F;
                form.flo44Left = -1F;
                form.flo44QRTop = 0.1F;
                form.flo44QRLeft = 0.15F;
            }));
            AssertGrid(Named<Barcode>(fortyFour, "Barcode"), 0.15F, 0.1F, 4.83F, 2.54F, 4, 11);
        }

        [Fact]
        public void MissingPictureFilesLoadNothingAndMoveNothing()
        {
            // A Guid-named temp path that no file has.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            List<ARControl> page = SinglePage(Preview("A4-12", form =>
            {
                form.PictureName1 = missing;
                form.PicturePerson1 = missing;
                form.flo12PicTop = 0.2F;
                form.flo12PicLeft = 0.2F;
            }));

            Assert.All(Named<Picture>(page, "Picture"), picture => Assert.Null(picture.Image));
            // A fresh A4_12 supplies the designed Picture3 place in inches. For example, 2.3622 ×
            // 2.54 = 6.0 cm gives 1.86 + 6.0 = 7.86 cm across, so the 0.2 cm picture offsets are
            // expected to be ignored when nothing loads.
            ARControl designed = new A4_12().Sections["Detail"].Controls["Picture3"];
            AssertGrid(Named<Picture>(page, "Picture3", "Picture4"), 1.86F + designed.Left * 2.54F, 2.12F + designed.Top * 2.54F, 8.64F, 4.23F, 2, 6);
        }

        [Fact]
        public void OtherPrintFormLeavesTheViewerEmpty()
        {
            // A lowercase form name is expected to match no sheet, so no report is laid out and
            // Document stays null.
            Assert.Null(Preview("a4-12", form => { }));
        }

        private static SectionDocument Preview(string printForm, Action<frmPreview> set)
        {
            using (var form = new frmPreview())
            {
                form.strPrintForm = printForm;
                form.strCatalogNo = "A-7";
                form.strCaption = "Caption";
                form.txtFont = CaptionFont;
                form.txtColor = Color.Red;
                set(form);
                form.Show();
                // The viewer is expected to be the form's only control, with its document ready
                // once Show returns.
                return ((Viewer)form.Controls[0]).Document;
            }
        }

        /// <summary>
        /// Assert.Single fails unless the document has exactly one page.
        /// </summary>
        private static List<ARControl> SinglePage(SectionDocument document)
        {
            return Assert.Single(document.Pages).Controls;
        }

        private static List<T> Named<T>(List<ARControl> page, params string[] names) where T : ARControl
        {
            // Matches by name prefix, so "Picture" takes every picture and "Barcode" every QR
            // code; the page copies keep their designed names.
            return page.OfType<T>().Where(control => names.Any(name => control.Name.StartsWith(name))).ToList();
        }

        private static void AssertCaptions(List<TextBox> captions, float widthCm, float heightCm)
        {
            Assert.All(captions, caption =>
            {
                Assert.Equal("Caption", caption.Text);
                Assert.Same(CaptionFont, caption.Font);
                Assert.Equal(Color.Red, caption.ForeColor);
                // The sizes are set in centimetres and compared in inches to within 1e-4.
                Assert.Equal(widthCm / 2.54F, caption.Width, 1e-4);
                Assert.Equal(heightCm / 2.54F, caption.Height, 1e-4);
            });
        }

        /// <summary>The controls stand in a grid whose first cell is at left, top on the paper;
        /// all in centimetres.</summary>
        private static void AssertGrid<T>(List<T> controls, float leftCm, float topCm, float columnCm, float rowCm, int across, int down) where T : ARControl
        {
            // Expected corners run row by row, left to right. For example, leftCm 1.56 and
            // columnCm 8.64 put column 1 at 10.2 / 2.54 = 4.0157 in.
            var expected = (from row in Enumerable.Range(0, down)
                            from column in Enumerable.Range(0, across)
                            select new PointF((leftCm + column * columnCm) / 2.54F, (topCm + row * rowCm) / 2.54F)).ToList();
            // Rounding Y to two places keeps float noise from splitting a row, since rows are at
            // least 1 in apart; the sorted order then matches the expected row-major list.
            var actual = controls.Select(control => new PointF(control.Left, control.Top)).OrderBy(p => Math.Round(p.Y, 2)).ThenBy(p => p.X).ToList();
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].X, actual[i].X, 1e-4);
                Assert.Equal(expected[i].Y, actual[i].Y, 1e-4);
            }
        }

        private static string NewPicture()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            // A 4 × 3 PNG under a fresh Guid name gives each call a real, distinct file for the
            // form to load.
            using (var bitmap = new Bitmap(4, 3))
            {
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }
    }
}

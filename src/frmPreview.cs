/*
 * Shows a print preview of a label sheet whose copies carry a QR code for a fixed address prefix
 * followed by a catalogue number, plus an optional caption, pictures and catalogue text. The
 * caller sets the public fields (layout name, catalogue number, caption style, image paths and
 * centimetre offsets) before the form loads, because only the Load handler reads them. Load picks
 * the A4_12 design with two side-by-side copies or the A4_44 design with four, and fills each copy
 * in the Detail section. It then converts every position to inches, sets page margins, runs the
 * report and gives its document to the viewer. The report and the images loaded into it stay alive
 * until Dispose releases them.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GrapeCity.ActiveReports.SectionReportModel;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;

namespace QRPrint
{
    /// <summary>
    /// frmPreview の概要の説明です。
    /// </summary>
    public class frmPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each barcode's text is this prefix with strCatalogNo appended directly, with no
        /// separator or encoding added.
        /// </summary>
        public const string conURL = "http://seica.info/mobile/result.aspx?no=";
        /// <summary>
        /// Chooses the layout in Load: only the exact strings "A4-12" and "A4-44" produce a report.
        /// Any other value, including null, leaves the viewer empty.
        /// </summary>
        public string strPrintForm;

        /// <summary>
        /// Used unchanged in every barcode and, when enabled, in the catalogue text boxes of either
        /// layout.
        /// </summary>
        public string strCatalogNo;

        /// <summary>
        /// For the A4-12 layout, true shows the catalogue text boxes and false hides them. The
        /// barcodes are filled either way.
        /// </summary>
        public bool CatPrint1;
        /// <summary>
        /// Read only when CatPrint1 is true. It adds the text prefix and widens the box.
        /// </summary>
        public bool UrlPrint1;
        /// <summary>
        /// The flo12 positions are centimetre offsets inside the left copy. Load divides each by
        /// 2.54, and the right copy adds 8.64 before dividing.
        /// </summary>
        public float flo12CatTop;
        public float flo12CatLeft;
        public float flo12QRTop;
        public float flo12QRLeft;
        /// <summary>
        /// flo12Top and flo12Left are added to the base page margins 2.12 and 1.86, not used as
        /// positions.
        /// </summary>
        public float flo12Top;
        public float flo12Left;

        /// <summary>
        /// A4-44 counterpart of CatPrint1. That layout has no URL-text variant.
        /// </summary>
        public bool CatPrint2;
        /// <summary>
        /// flo44 positions are centimetre offsets inside the first of four copies. The other copies
        /// add 4.83, 9.66 or 14.49 before dividing by 2.54.
        /// </summary>
        public float flo44CatTop;
        public float flo44CatLeft;
        public float flo44QRTop;
        public float flo44QRLeft;
        /// <summary>
        /// Added to the A4-44 base margins 0.88 (top) and 0.84 (left).
        /// </summary>
        public float flo44Top;
        public float flo44Left;

        /// <summary>
        /// PictureName1 is used only by A4-12 and PictureName2 only by A4-44. The empty default
        /// fails File.Exists, so no image is loaded.
        /// </summary>
        public string PictureName1 = "";
        public string PictureName2 = "";
        /// <summary>
        /// The same caption, font and colour go into every caption box of whichever layout is
        /// chosen.
        /// </summary>
        public string strCaption = "";
        public Font txtFont;
        public Color txtColor;
        /// <summary>
        /// Caption box geometry in centimetres for each layout. The width and height are converted
        /// as well as the position.
        /// </summary>
        public float flo12TxtTop;
        public float flo12TxtLeft;
        public float flo12TxtWidth;
        public float flo12TxtHeight;
        public float flo44TxtTop;
        public float flo44TxtLeft;
        public float flo44TxtWidth;
        public float flo44TxtHeight;
        /// <summary>
        /// Positions for the PicturePerson images. They are applied only when that image file
        /// exists, otherwise the designer positions remain.
        /// </summary>
        public float flo12PicTop;
        public float flo12PicLeft;
        public float flo44PicTop;
        public float flo44PicLeft;
        /// <summary>
        /// PicturePerson1 feeds A4-12 and PicturePerson2 feeds A4-44. Empty defaults skip loading.
        /// </summary>
        public string PicturePerson1 = "";
        public string PicturePerson2 = "";

        private GrapeCity.ActiveReports.Viewer.Win.Viewer viewer1;
        /// <summary>
        /// The report shown, with the images loaded into it; both are released with the form.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReport PrintReport;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds only the viewer. No report exists until the Load event fires.
        /// </summary>
        public frmPreview()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // PrintReport stays null when strPrintForm matched neither layout, so there is
                // then nothing of the report to release.
                if (PrintReport != null)
                {
                    // Each Picture got its own Image from a separate Image.FromFile call in Load.
                    // Each one is disposed here, which also releases the file it was read from.
                    foreach (ARControl control in PrintReport.Sections["Detail"].Controls)
                    {
                        if (control is Picture picture && picture.Image != null)
                        {
                            picture.Image.Dispose();
                        }
                    }
                    // The report goes after its images, since the loop above still walks its
                    // Detail controls.
                    PrintReport.Dispose();
                }
            }
            // Lets the base Form dispose its child controls, including viewer1.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.viewer1 = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer1.Location = new System.Drawing.Point(0, 0);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 3;
            this.viewer1.ReportViewer.MultiplePageRows = 2;
            this.viewer1.Size = new System.Drawing.Size(608, 350);
            this.viewer1.TabIndex = 0;
            this.viewer1.TableOfContents.Text = "Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.Toolbar.ToolStrip.Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // frmPreview
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(608, 350);
            this.Controls.Add(this.viewer1);
            this.Name = "frmPreview";
            this.Text = "印刷プレビュー";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPreview_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Fills the chosen report from the public fields and shows it. Every centimetre value is
        /// divided by 2.54 to get the report's inch units. For example, flo12TxtLeft = 1.27 puts
        /// TextBox3 at 0.5 inch and TextBox4 at (8.64 + 1.27) / 2.54 ≈ 3.90 inch. Control names
        /// used below must match those in each design's Detail section.
        /// </summary>
        private void frmPreview_Load(object sender, System.EventArgs e)
        {
            // The two ifs are independent, but a string can equal at most one of the names, so at
            // most one report is built.
            if (strPrintForm == "A4-12")
            {
                A4_12 PrintReport_12 = new A4_12();
                // Kept in the field so Dispose can release the report and its images later.
                PrintReport = PrintReport_12;

                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Text = strCaption;
                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Text = strCaption;

                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Font = txtFont;
                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Font = txtFont;
                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).ForeColor = txtColor;
                ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).ForeColor = txtColor;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Top = flo12TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Left = flo12TxtLeft / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Width = flo12TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox3"]).Height = flo12TxtHeight / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Top = flo12TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Left = (8.64F + flo12TxtLeft) / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Width = flo12TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox4"]).Height = flo12TxtHeight / (float)2.54;

                // Both copies get separate Image instances loaded from the same file. A missing
                // file simply leaves the designer's picture.
                if (File.Exists(PictureName1))
                {
                    ((Picture)PrintReport_12.Sections["Detail"].Controls["Picture1"]).Image = Image.FromFile(PictureName1);
                    ((Picture)PrintReport_12.Sections["Detail"].Controls["Picture2"]).Image = Image.FromFile(PictureName1);
                }

                // The person image is positioned only inside this check. The right copy's picture
                // is shifted by the same 8.64 as the other right-copy controls.
                if (File.Exists(PicturePerson1))
                {
                    ((Picture)PrintReport_12.Sections["Detail"].Controls["Picture3"]).Image = Image.FromFile(PicturePerson1);
                    ((Picture)PrintReport_12.Sections["Detail"].Controls["Picture4"]).Image = Image.FromFile(PicturePerson1);
                    ((ARControl)(Picture)PrintReport_12.Sections["Detail"].Controls["Picture3"]).Top = flo12PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_12.Sections["Detail"].Controls["Picture3"]).Left = flo12PicLeft / (float)2.54;
                    ((ARControl)(Picture)PrintReport_12.Sections["Detail"].Controls["Picture4"]).Top = flo12PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_12.Sections["Detail"].Controls["Picture4"]).Left = (8.64F + flo12PicLeft) / (float)2.54;
                }

                // Left copy's catalogue text. When CatPrint1 is false it is hidden, but Barcode1
                // below is still filled and positioned.
                if (CatPrint1)
                {
                    // Widths 2.125 and 0.7 are set directly in inches, not divided by 2.54. The
                    // longer URL-prefixed text gets the wider box.
                    if (UrlPrint1)
                    {
                        ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Text = "http://seica.info No." + strCatalogNo;
                        ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Width = 2.125F;
                    }
                    else
                    {
                        ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Text = strCatalogNo;
                        ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Width = 0.7F;
                    }
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Top = flo12CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Left = flo12CatLeft / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox1"]).Visible = false;
                }
                ((Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode1"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode1"]).Top = flo12QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode1"]).Left = flo12QRLeft / (float)2.54;

                // Right copy, same rules as the left one, with the left position offset by 8.64
                // before conversion.
                if (CatPrint1)
                {
                    if (UrlPrint1)
                    {
                        ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Text = "http://seica.info No." + strCatalogNo;
                        ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Width = 2.125F;
                    }
                    else
                    {
                        ((TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Text = strCatalogNo;
                        ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Width = 0.7F;
                    }
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Top = flo12CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Left = (8.64F + flo12CatLeft) / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_12.Sections["Detail"].Controls["TextBox2"]).Visible = false;
                }
                ((Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode2"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode2"]).Top = flo12QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_12.Sections["Detail"].Controls["Barcode2"]).Left = (8.64F + flo12QRLeft) / (float)2.54;
                // The top margin is base 2.12 plus the user offset, clamped at zero. flo12Top =
                // 0.42 gives 2.54 / 2.54 = 1 inch, and flo12Top = -3 gives -0.88, so the margin is
                // 0.
                if (2.12F + flo12Top > 0)
                {
                    PrintReport_12.PageSettings.Margins.Top = (2.12F + flo12Top) / (float)2.54;
                }
                else
                {
                    PrintReport_12.PageSettings.Margins.Top = 0;
                }
                // Bottom and right margins are zero, so only the top and left values move the
                // printed grid.
                PrintReport_12.PageSettings.Margins.Bottom = 0;
                // Same clamp for the left margin. flo12Left = 0 gives 1.86 / 2.54 ≈ 0.732 inch.
                if (1.86F + flo12Left > 0)
                {
                    PrintReport_12.PageSettings.Margins.Left = (1.86F + flo12Left) / (float)2.54;
                }
                else
                {
                    PrintReport_12.PageSettings.Margins.Left = 0;
                }
                PrintReport_12.PageSettings.Margins.Right = 0;
                // Run renders pages from the settings made above, so every control and margin
                // change must come before it.
                PrintReport_12.Run();
                // The viewer shows the document rendered by Run, not the report object itself.
                viewer1.Document = PrintReport_12.Document;
                this.viewer1.ReportViewer.Zoom = -2;
            }
            // Four copies side by side. Copy n (0 to 3) adds n × 4.83 centimetres to each left
            // offset: 0, 4.83, 9.66, 14.49.
            if (strPrintForm == "A4-44")
            {
                A4_44 PrintReport_44 = new A4_44();
                // Stored for Dispose, as in the A4-12 branch.
                PrintReport = PrintReport_44;

                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Text = strCaption;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Text = strCaption;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Text = strCaption;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Text = strCaption;

                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Font = txtFont;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Font = txtFont;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Font = txtFont;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Font = txtFont;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).ForeColor = txtColor;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).ForeColor = txtColor;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).ForeColor = txtColor;
                ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).ForeColor = txtColor;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Top = flo44TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Left = flo44TxtLeft / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Width = flo44TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox5"]).Height = flo44TxtHeight / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Top = flo44TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Left = (4.83F + flo44TxtLeft) / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Width = flo44TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox6"]).Height = flo44TxtHeight / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Top = flo44TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Left = (9.66F + flo44TxtLeft) / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Width = flo44TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox7"]).Height = flo44TxtHeight / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Top = flo44TxtTop / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Left = (14.49F + flo44TxtLeft) / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Width = flo44TxtWidth / (float)2.54;
                ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox8"]).Height = flo44TxtHeight / (float)2.54;

                // Four separate Image instances from the same file, one per copy. Each is released
                // in Dispose.
                if (File.Exists(PictureName2))
                {
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture1"]).Image = Image.FromFile(PictureName2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture2"]).Image = Image.FromFile(PictureName2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture3"]).Image = Image.FromFile(PictureName2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture4"]).Image = Image.FromFile(PictureName2);
                }

                // Person pictures are loaded and moved only when the file exists. Picture5 to
                // Picture8 take the four column offsets in order.
                if (File.Exists(PicturePerson2))
                {
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture5"]).Image = Image.FromFile(PicturePerson2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture6"]).Image = Image.FromFile(PicturePerson2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture7"]).Image = Image.FromFile(PicturePerson2);
                    ((Picture)PrintReport_44.Sections["Detail"].Controls["Picture8"]).Image = Image.FromFile(PicturePerson2);
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture5"]).Top = flo44PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture5"]).Left = flo44PicLeft / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture6"]).Top = flo44PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture6"]).Left = (4.83F + flo44PicLeft) / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture7"]).Top = flo44PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture7"]).Left = (9.66F + flo44PicLeft) / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture8"]).Top = flo44PicTop / (float)2.54;
                    ((ARControl)(Picture)PrintReport_44.Sections["Detail"].Controls["Picture8"]).Left = (14.49F + flo44PicLeft) / (float)2.54;
                }

                // Unlike A4-12 there is no URL variant and the width is left as designed. Only
                // text and position change, and Barcode1 is filled regardless.
                if (CatPrint2)
                {
                    ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox1"]).Text = strCatalogNo;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox1"]).Top = flo44CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox1"]).Left = flo44CatLeft / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox1"]).Visible = false;
                }
                ((Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode1"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode1"]).Top = flo44QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode1"]).Left = flo44QRLeft / (float)2.54;

                // Second copy: catalogue text and Barcode2 shifted by 4.83 before conversion.
                if (CatPrint2)
                {
                    ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox2"]).Text = strCatalogNo;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox2"]).Top = flo44CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox2"]).Left = (4.83F + flo44CatLeft) / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox2"]).Visible = false;
                }
                ((Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode2"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode2"]).Top = flo44QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode2"]).Left = (4.83F + flo44QRLeft) / (float)2.54;

                // Third copy, shifted by 9.66.
                if (CatPrint2)
                {
                    ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox3"]).Text = strCatalogNo;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox3"]).Top = flo44CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox3"]).Left = (9.66F + flo44CatLeft) / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox3"]).Visible = false;
                }
                ((Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode3"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode3"]).Top = flo44QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode3"]).Left = (9.66F + flo44QRLeft) / (float)2.54;

                // Fourth copy, shifted by 14.49.
                if (CatPrint2)
                {
                    ((TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox4"]).Text = strCatalogNo;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox4"]).Top = flo44CatTop / (float)2.54;
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox4"]).Left = (14.49F + flo44CatLeft) / (float)2.54;
                }
                else
                {
                    ((ARControl)(TextBox)PrintReport_44.Sections["Detail"].Controls["TextBox4"]).Visible = false;
                }
                ((Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode4"]).Text = conURL + strCatalogNo;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode4"]).Top = flo44QRTop / (float)2.54;
                ((ARControl)(Barcode)PrintReport_44.Sections["Detail"].Controls["Barcode4"]).Left = (14.49F + flo44QRLeft) / (float)2.54;
                // flo44Top = 0 gives 0.88 / 2.54 ≈ 0.346 inch. flo44Top = -1 gives -0.12, so the
                // margin is clamped to 0.
                if (0.88F + flo44Top > 0)
                {
                    PrintReport_44.PageSettings.Margins.Top = (0.88F + flo44Top) / (float)2.54;
                }
                else
                {
                    PrintReport_44.PageSettings.Margins.Top = 0;
                }
                PrintReport_44.PageSettings.Margins.Bottom = 0;
                // Same clamp on the left, from base 0.84. flo44Left = -0.84 or less yields 0.
                if (0.84F + flo44Left > 0)
                {
                    PrintReport_44.PageSettings.Margins.Left = (0.84F + flo44Left) / (float)2.54;
                }
                else
                {
                    PrintReport_44.PageSettings.Margins.Left = 0;
                }
                PrintReport_44.PageSettings.Margins.Right = 0;
                // Rendering comes after all controls and margins are set, then the document goes
                // to the viewer as in the A4-12 branch.
                PrintReport_44.Run();
                viewer1.Document = PrintReport_44.Document;
                this.viewer1.ReportViewer.Zoom = -2;
            }
        }
    }
}

/*
 * Describes a 44-label A4 sheet as a section report: InitializeComponent builds the four-label
 * Detail row and hooks FetchData, which stops the record loop after eleven rows.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace QRPrint
{
    /// <summary>
    /// A4 sheet of 44 labels, 4.83 x 2.54 cm, 4 across and 11 down. The Detail section is one
    /// row of four labels: TextBox1-4 catalogue number, TextBox5-8 caption, Picture1-4 and
    /// Picture5-8 the two pictures, Barcode1-4 the QR code. Sizes and places are in inches.
    /// </summary>
    public class A4_44 : SectionReport
    {
        private Detail detail;
        private TextBox TextBox1;
        private TextBox TextBox2;
        private TextBox TextBox3;
        private TextBox TextBox4;
        private TextBox TextBox5;
        private TextBox TextBox6;
        private TextBox TextBox7;
        private TextBox TextBox8;
        private Picture Picture1;
        private Picture Picture2;
        private Picture Picture3;
        private Picture Picture4;
        private Picture Picture5;
        private Picture Picture6;
        private Picture Picture7;
        private Picture Picture8;
        private Barcode Barcode1;
        private Barcode Barcode2;
        private Barcode Barcode3;
        private Barcode Barcode4;
        /// <summary>
        /// Counts FetchData calls; call 12 is the first for which 12 &gt; 11, and it ends the loop.
        /// </summary>
        private int fetched;

        public A4_44()
        {
            InitializeComponent();
        }

        #region Designer generated code
        /// <summary>
        /// Columns repeat every 1.90157 in (4.83 cm), e.g. TextBox2 at 2.84646 against TextBox1 at
        /// 0.944882. Each label's second picture sits 0.47244 in (1.2 cm) right of its first, and
        /// the 1 in section is 2.54 cm high.
        /// </summary>
        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.TextBox1 = new TextBox();
            this.TextBox2 = new TextBox();
            this.TextBox3 = new TextBox();
            this.TextBox4 = new TextBox();
            this.TextBox5 = new TextBox();
            this.TextBox6 = new TextBox();
            this.TextBox7 = new TextBox();
            this.TextBox8 = new TextBox();
            this.Picture1 = new Picture();
            this.Picture2 = new Picture();
            this.Picture3 = new Picture();
            this.Picture4 = new Picture();
            this.Picture5 = new Picture();
            this.Picture6 = new Picture();
            this.Picture7 = new Picture();
            this.Picture8 = new Picture();
            this.Barcode1 = new Barcode();
            this.Barcode2 = new Barcode();
            this.Barcode3 = new Barcode();
            this.Barcode4 = new Barcode();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new ARControl[] {
            this.TextBox1,
            this.TextBox2,
            this.TextBox3,
            this.TextBox4,
            this.TextBox5,
            this.TextBox6,
            this.TextBox7,
            this.TextBox8,
            this.Picture1,
            this.Picture2,
            this.Picture3,
            this.Picture4,
            this.Picture5,
            this.Picture6,
            this.Picture7,
            this.Picture8,
            this.Barcode1,
            this.Barcode2,
            this.Barcode3,
            this.Barcode4});
            this.detail.Height = 1F;
            this.detail.Name = "Detail";
            // 
            // TextBox1
            // 
            this.TextBox1.Height = 0.15748F;
            this.TextBox1.Left = 0.944882F;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Top = 0.059055F;
            this.TextBox1.Width = 0.905512F;
            // 
            // TextBox2
            // 
            this.TextBox2.Height = 0.15748F;
            this.TextBox2.Left = 2.84646F;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Top = 0.059055F;
            this.TextBox2.Width = 0.905512F;
            // 
            // TextBox3
            // 
            this.TextBox3.Height = 0.15748F;
            this.TextBox3.Left = 4.74803F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Top = 0.059055F;
            this.TextBox3.Width = 0.905512F;
            // 
            // TextBox4
            // 
            this.TextBox4.Height = 0.15748F;
            this.TextBox4.Left = 6.64961F;
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Top = 0.059055F;
            this.TextBox4.Width = 0.905512F;
            // 
            // TextBox5
            // 
            this.TextBox5.Height = 0.23622F;
            this.TextBox5.Left = 0.944882F;
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Top = 0.23622F;
            this.TextBox5.Width = 0.905512F;
            // 
            // TextBox6
            // 
            this.TextBox6.Height = 0.23622F;
            this.TextBox6.Left = 2.84646F;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Top = 0.23622F;
            this.TextBox6.Width = 0.905512F;
            // 
            // TextBox7
            // 
            this.TextBox7.Height = 0.23622F;
            this.TextBox7.Left = 4.74803F;
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Top = 0.23622F;
            this.TextBox7.Width = 0.905512F;
            // 
            // TextBox8
            // 
            this.TextBox8.Height = 0.23622F;
            this.TextBox8.Left = 6.64961F;
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Top = 0.23622F;
            this.TextBox8.Width = 0.905512F;
            // 
            // Picture1
            // 
            this.Picture1.Height = 0.433071F;
            this.Picture1.Left = 0.944882F;
            this.Picture1.Name = "Picture1";
            this.Picture1.Top = 0.511811F;
            this.Picture1.Width = 0.433071F;
            // 
            // Picture2
            // 
            this.Picture2.Height = 0.433071F;
            this.Picture2.Left = 2.84646F;
            this.Picture2.Name = "Picture2";
            this.Picture2.Top = 0.511811F;
            this.Picture2.Width = 0.433071F;
            // 
            // Picture3
            // 
            this.Picture3.Height = 0.433071F;
            this.Picture3.Left = 4.74803F;
            this.Picture3.Name = "Picture3";
            this.Picture3.Top = 0.511811F;
            this.Picture3.Width = 0.433071F;
            // 
            // Picture4
            // 
            this.Picture4.Height = 0.433071F;
            this.Picture4.Left = 6.64961F;
            this.Picture4.Name = "Picture4";
            this.Picture4.Top = 0.511811F;
            this.Picture4.Width = 0.433071F;
            // 
            // Picture5
            // 
            this.Picture5.Height = 0.433071F;
            this.Picture5.Left = 1.41732F;
            this.Picture5.Name = "Picture5";
            this.Picture5.Top = 0.511811F;
            this.Picture5.Width = 0.433071F;
            // 
            // Picture6
            // 
            this.Picture6.Height = 0.433071F;
            this.Picture6.Left = 3.3189F;
            this.Picture6.Name = "Picture6";
            this.Picture6.Top = 0.511811F;
            this.Picture6.Width = 0.433071F;
            // 
            // Picture7
            // 
            this.Picture7.Height = 0.433071F;
            this.Picture7.Left = 5.22047F;
            this.Picture7.Name = "Picture7";
            this.Picture7.Top = 0.511811F;
            this.Picture7.Width = 0.433071F;
            // 
            // Picture8
            // 
            this.Picture8.Height = 0.433071F;
            this.Picture8.Left = 7.12205F;
            this.Picture8.Name = "Picture8";
            this.Picture8.Top = 0.511811F;
            this.Picture8.Width = 0.433071F;
            // 
            // Barcode1
            // 
            this.Barcode1.Height = 0.866142F;
            this.Barcode1.Left = 0.03937F;
            this.Barcode1.Name = "Barcode1";
            this.Barcode1.Top = 0.066929F;
            this.Barcode1.Width = 0.866142F;
            // 
            // Barcode2
            // 
            this.Barcode2.Height = 0.866142F;
            this.Barcode2.Left = 1.94094F;
            this.Barcode2.Name = "Barcode2";
            this.Barcode2.Top = 0.066929F;
            this.Barcode2.Width = 0.866142F;
            // 
            // Barcode3
            // 
            this.Barcode3.Height = 0.866142F;
            this.Barcode3.Left = 3.84252F;
            this.Barcode3.Name = "Barcode3";
            this.Barcode3.Top = 0.066929F;
            this.Barcode3.Width = 0.866142F;
            // 
            // Barcode4
            // 
            this.Barcode4.Height = 0.866142F;
            this.Barcode4.Left = 5.74409F;
            this.Barcode4.Name = "Barcode4";
            this.Barcode4.Top = 0.066929F;
            this.Barcode4.Width = 0.866142F;
            // 
            // A4_44
            // 
            this.PageSettings.PaperHeight = 11.6929F;
            this.PageSettings.PaperWidth = 8.26772F;
            this.Sections.Add(this.detail);
            this.FetchData += new EventHandler<FetchEventArgs>(this.A4_44_FetchData);
        }
        #endregion

        private void A4_44_FetchData(object sender, FetchEventArgs eArgs)
        {
            // One record is one row of labels; the sheet has 11 rows.
            eArgs.EOF = ++fetched > 11;
        }
    }
}

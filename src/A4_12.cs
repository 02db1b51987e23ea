/*
 * Describes a twelve-label A4 sheet as a section report: InitializeComponent builds the two-label
 * Detail row and hooks FetchData, which stops the record loop after six rows.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace QRPrint
{
    /// <summary>
    /// A4 sheet of 12 labels, 8.64 x 4.23 cm, 2 across and 6 down. The Detail section is one
    /// row of two labels: TextBox1-2 catalogue number, TextBox3-4 caption, Picture1-2 and
    /// Picture3-4 the two pictures, Barcode1-2 the QR code. Sizes and places are in inches.
    /// </summary>
    public class A4_12 : SectionReport
    {
        private Detail detail;
        private TextBox TextBox1;
        private TextBox TextBox2;
        private TextBox TextBox3;
        private TextBox TextBox4;
        private Picture Picture1;
        private Picture Picture2;
        private Picture Picture3;
        private Picture Picture4;
        private Barcode Barcode1;
        private Barcode Barcode2;
        /// <summary>
        /// Counts FetchData calls; calls 1 to 6 leave EOF false, and call 7 sets it.
        /// </summary>
        private int fetched;

        public A4_12()
        {
            InitializeComponent();
        }

        #region Designer generated code
        /// <summary>
        /// Right-hand controls sit 3.40157 in (8.64 cm) right of their twins, and the 1.66535 in
        /// section height is 4.23 cm, one label pitch.
        /// </summary>
        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.TextBox1 = new TextBox();
            this.TextBox2 = new TextBox();
            this.TextBox3 = new TextBox();
            this.TextBox4 = new TextBox();
            this.Picture1 = new Picture();
            this.Picture2 = new Picture();
            this.Picture3 = new Picture();
            this.Picture4 = new Picture();
            this.Barcode1 = new Barcode();
            this.Barcode2 = new Barcode();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new ARControl[] {
            this.TextBox1,
            this.TextBox2,
            this.TextBox3,
            this.TextBox4,
            this.Picture1,
            this.Picture2,
            this.Picture3,
            this.Picture4,
            this.Barcode1,
            this.Barcode2});
            this.detail.Height = 1.66535F;
            this.detail.Name = "Detail";
            // 
            // TextBox1
            // 
            this.TextBox1.Height = 0.19685F;
            this.TextBox1.Left = 0.11811F;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Top = 1.37795F;
            this.TextBox1.Width = 2.125F;
            // 
            // TextBox2
            // 
            this.TextBox2.Height = 0.19685F;
            this.TextBox2.Left = 3.51968F;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Top = 1.37795F;
            this.TextBox2.Width = 2.125F;
            // 
            // TextBox3
            // 
            this.TextBox3.Height = 0.472441F;
            this.TextBox3.Left = 1.37795F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Top = 0.11811F;
            this.TextBox3.Width = 1.88976F;
            // 
            // TextBox4
            // 
            this.TextBox4.Height = 0.472441F;
            this.TextBox4.Left = 4.77953F;
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Top = 0.11811F;
            this.TextBox4.Width = 1.88976F;
            // 
            // Picture1
            // 
            this.Picture1.Height = 0.629921F;
            this.Picture1.Left = 1.37795F;
            this.Picture1.Name = "Picture1";
            this.Picture1.Top = 0.669291F;
            this.Picture1.Width = 0.866142F;
            // 
            // Picture2
            // 
            this.Picture2.Height = 0.629921F;
            this.Picture2.Left = 4.77953F;
            this.Picture2.Name = "Picture2";
            this.Picture2.Top = 0.669291F;
            this.Picture2.Width = 0.866142F;
            // 
            // Picture3
            // 
            this.Picture3.Height = 0.905512F;
            this.Picture3.Left = 2.3622F;
            this.Picture3.Name = "Picture3";
            this.Picture3.Top = 0.669291F;
            this.Picture3.Width = 0.905512F;
            // 
            // Picture4
            // 
            this.Picture4.Height = 0.905512F;
            this.Picture4.Left = 5.76378F;
            this.Picture4.Name = "Picture4";
            this.Picture4.Top = 0.669291F;
            this.Picture4.Width = 0.905512F;
            // 
            // Barcode1
            // 
            this.Barcode1.Height = 1.1811F;
            this.Barcode1.Left = 0.11811F;
            this.Barcode1.Name = "Barcode1";
            this.Barcode1.Top = 0.11811F;
            this.Barcode1.Width = 1.1811F;
            // 
            // Barcode2
            // 
            this.Barcode2.Height = 1.1811F;
            this.Barcode2.Left = 3.51968F;
            this.Barcode2.Name = "Barcode2";
            this.Barcode2.Top = 0.11811F;
            this.Barcode2.Width = 1.1811F;
            // 
            // A4_12
            // 
            this.PageSettings.PaperHeight = 11.6929F;
            this.PageSettings.PaperWidth = 8.26772F;
            this.Sections.Add(this.detail);
            this.FetchData += new EventHandler<FetchEventArgs>(this.A4_12_FetchData);
        }
        #endregion

        private void A4_12_FetchData(object sender, FetchEventArgs eArgs)
        {
            // One record is one row of labels; the sheet has 6 rows.
            eArgs.EOF = ++fetched > 6;
        }
    }
}

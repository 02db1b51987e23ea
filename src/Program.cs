using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace QRPrint
{
    static class Program
    {
        /// <summary>
        /// Opens the print preview. Each argument is written name=value, where name is one of
        /// frmPreview's public fields and value is read by the field type's converter in the
        /// invariant culture, e.g. strPrintForm=A4-12 CatPrint1=true "txtFont=DejaVu Sans, 14pt".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            frmPreview preview = new frmPreview();
            foreach (string arg in args)
            {
                string[] pair = arg.Split(new[] { '=' }, 2);
                FieldInfo field = typeof(frmPreview).GetField(pair[0]);
                field.SetValue(preview, TypeDescriptor.GetConverter(field.FieldType).ConvertFromInvariantString(pair[1]));
            }
            Application.Run(preview);
        }
    }
}

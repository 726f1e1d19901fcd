// Stand-in for ZXing.Net.Mobile.Forms, which is not served: an Image that encodes BarcodeValue with
// ZXing.Net in BarcodeFormat and BarcodeOptions, and shows the encoded pixels as a bitmap.
using System.IO;
using Xamarin.Forms;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>
    /// Any change to the value, format or options re-encodes the whole image here in shared code,
    /// while the library itself leaves encoding to its platform renderers; an empty value just
    /// clears Source.
    /// </summary>
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue),
            typeof(string), typeof(ZXingBarcodeImageView), propertyChanged: Regenerar);

        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat),
            typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Regenerar);

        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions),
            typeof(EncodingOptions), typeof(ZXingBarcodeImageView), propertyChanged: Regenerar);

        public string BarcodeValue
        {
            get { return (string)GetValue(BarcodeValueProperty); }
            set { SetValue(BarcodeValueProperty, value); }
        }

        public BarcodeFormat BarcodeFormat
        {
            get { return (BarcodeFormat)GetValue(BarcodeFormatProperty); }
            set { SetValue(BarcodeFormatProperty, value); }
        }

        public EncodingOptions BarcodeOptions
        {
            get { return (EncodingOptions)GetValue(BarcodeOptionsProperty); }
            set { SetValue(BarcodeOptionsProperty, value); }
        }

        static void Regenerar(BindableObject vista, object anterior, object nuevo)
        {
            var codigo = (ZXingBarcodeImageView)vista;
            if (string.IsNullOrEmpty(codigo.BarcodeValue))
            {
                codigo.Source = null;
                return;
            }
            var escritor = new BarcodeWriterPixelData
            {
                Format = codigo.BarcodeFormat,
                Options = codigo.BarcodeOptions ?? new EncodingOptions()
            };
            var bitmap = Bitmap(escritor.Write(codigo.BarcodeValue));
            codigo.Source = ImageSource.FromStream(() => new MemoryStream(bitmap));
        }

        // A 32-bit BMP of the BGRA pixels, rows top-down (negative height).
        static byte[] Bitmap(PixelData pixeles)
        {
            var bmp = new MemoryStream();
            var w = new BinaryWriter(bmp);
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(54 + pixeles.Pixels.Length); w.Write(0); w.Write(54);
            w.Write(40); w.Write(pixeles.Width); w.Write(-pixeles.Height); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(pixeles.Pixels.Length); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(pixeles.Pixels);
            return bmp.ToArray();
        }
    }
}

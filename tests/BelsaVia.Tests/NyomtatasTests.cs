using System.Drawing;
using Xunit;
using ZXing;

namespace BelsaVia.Tests
{
    public class NyomtatasTests
    {
        /// <summary>
        /// The Code 128 barcode that labels and documents print (GenCode128) reads back as its text.
        /// </summary>
        [Theory]
        [InlineData("CSZ00128")]
        [InlineData("abcDEF-12")]
        public void ACode128VonalkodVisszaolvashato(string szoveg)
        {
            using (Bitmap kep = new Bitmap(GenCode128.Code128Rendering.MakeBarcodeImage(szoveg, 2, true, 0, 0)))
            {
                BarcodeReader olvaso = new BarcodeReader();
                olvaso.Options.PossibleFormats = new[] { BarcodeFormat.CODE_128 };
                Result eredmeny = olvaso.Decode(kep);
                Assert.NotNull(eredmeny);
                Assert.Equal(szoveg, eredmeny.Text);
            }
        }
    }
}

/*
 * Paints CustomControlTbRainbow boxes into bitmaps and checks them pixel by pixel. Painted calls
 * the protected OnPaintBackground and OnPaint on a Graphics over a bitmap the size of the client
 * area. Paint sets up a 200-pixel-wide box for each case. Bands reads the colour bands as indexes
 * into digitcolors.digcol, and HasText looks for any dark pixel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalroDor.Tests {
    /// <summary>
    /// Compiled into the tests of 003 and of 002, each against its own CustomControlTbRainbow.
    /// Mono's TextBox never calls OnPaintBackground or OnPaint on screen, so they paint a bitmap.
    /// </summary>
    public class RainbowTests {
        class Painted : CustomControlTbRainbow {
            public Bitmap PaintBitmap() {
                Bitmap bitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap)) {
                    PaintEventArgs e = new PaintEventArgs(graphics, ClientRectangle);
                    OnPaintBackground(e);
                    OnPaint(e);
                }
                return bitmap;
            }
        }

        static Bitmap Paint(string text, bool rtoL, HorizontalAlignment align = HorizontalAlignment.Center, bool digitColor = true) {
            // The box is disposed after painting, while the bitmap it returned stays usable.
            using (Painted box = new Painted { Width = 200, Text = text, RtoL = rtoL, TextAlign = align, DigitColor = digitColor }) {
                return box.PaintBitmap();
            }
        }

        /// <summary>The band colours along the bottom row, where no digit reaches, left to right.</summary>
        static List<int> Bands(Bitmap bitmap) {
            List<int> bands = new List<int>();
            for (int x = 0; x < bitmap.Width; x++) {
                // ToArgb compares colour values alone, since Color equality also weighs whether a
                // colour is named.
                int band = digitcolors.digcol.ToList().FindIndex(c => c.ToArgb() == bitmap.GetPixel(x, bitmap.Height - 1).ToArgb());
                // Pixels of no band colour are skipped, and a run of one band, however wide, is
                // kept once.
                if (band >= 0 && (bands.Count == 0 || bands.Last() != band)) bands.Add(band);
            }
            return bands;
        }

        static bool HasText(Bitmap bitmap) {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f) return true;
            return false;
        }

        [Fact]
        public void BandsBehindEachDigitWithTheTextOnTop() {
            Bitmap rightToLeft = Paint("123456789", true);
            // RtoL reverses the order of the bands between the two end bands.
            Assert.Equal(new[] { 0, 7, 6, 5, 4, 3, 2, 1, 0 }, Bands(rightToLeft));
            Assert.True(HasText(rightToLeft));
            Bitmap leftToRight = Paint("123456789", false);
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 0 }, Bands(leftToRight));
            Assert.True(HasText(leftToRight));
        }

        [Fact]
        public void NoBandsUnlessCentredWithDigitColorOn() {
            Assert.Empty(Bands(Paint("123", true, HorizontalAlignment.Left)));
            Assert.Empty(Bands(Paint("123", true, HorizontalAlignment.Right)));
            Assert.Empty(Bands(Paint("123", true, HorizontalAlignment.Center, false)));
        }

        [Fact]
        public void TextIsDrawnReversedWhenRtoLIsOff() {
            // With DigitColor off only the text is drawn. "1270" with RtoL off must match "0721"
            // with RtoL on pixel for pixel, and must differ from "1270" with RtoL on.
            Bitmap reversed = Paint("1270", false, HorizontalAlignment.Center, false);
            Bitmap asTyped = Paint("0721", true, HorizontalAlignment.Center, false);
            Bitmap other = Paint("1270", true, HorizontalAlignment.Center, false);
            bool same = true, differs = false;
            for (int x = 0; x < reversed.Width; x++)
                for (int y = 0; y < reversed.Height; y++) {
                    same &= reversed.GetPixel(x, y) == asTyped.GetPixel(x, y);
                    differs |= reversed.GetPixel(x, y) != other.GetPixel(x, y);
                }
            Assert.True(same);
            Assert.True(differs);
        }
    }
}

/*
 * Drives Slajdy directly, painting into an off-screen 1280x1024 bitmap whose paint area is the
 * client rectangle of a same-sized borderless form that is never shown. The tests check that every
 * effect finishes, that the brightening effect ends at the picture's own colour, and that larger
 * pictures are scaled to fit and centred.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CorporateScreenSaver.SlideShow;
using Xunit;

namespace CorporateScreenSaver.Tests
{
    public class SlajdyTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        private readonly Form form = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(1280, 1024) };
        private readonly Bitmap screen = new Bitmap(1280, 1024);
        private readonly Graphics graphics;

        public SlajdyTests()
        {
            ScreenSaverFormTests.SavePicture(path, Color.Silver, 1920, 1080);
            graphics = Graphics.FromImage(screen);
            graphics.Clear(Color.Black);
        }

        public void Dispose()
        {
            graphics.Dispose();
            screen.Dispose();
            form.Dispose();
            File.Delete(path);
        }

        private bool Paint(Slajdy slide)
        {
            // Returns the slide's own result, true once the slide is finished.
            return slide.DrawImageZwykly(new PaintEventArgs(graphics, form.ClientRectangle));
        }

        [Fact]
        public void EachEffectEnds()
        {
            foreach (Slajdy.Efekt efekt in Enum.GetValues(typeof(Slajdy.Efekt)))
            {
                Slajdy slide = new Slajdy(efekt, form, path, 5);
                int paints = 1;
                // Reaching 2000 paints counts as an effect that never ends.
                while (!Paint(slide) && paints < 2000) { paints++; }
                Assert.True(paints < 2000, efekt + " did not end");
                slide.Dispose();
            }
        }

        [Fact]
        public void BrighteningEndsAtThePicturesOwnColours()
        {
            Slajdy slide = new Slajdy(Slajdy.Efekt.Rozjasnienie, form, path, 5);
            Color shown = Color.Empty;
            // Paint runs in the loop condition, so shown holds the centre pixel after the last
            // paint that did not end the slide.
            for (int paints = 0; paints < 2000 && !Paint(slide); paints++) { shown = screen.GetPixel(640, 512); }
            slide.Dispose();
            Assert.Equal(Color.Silver.ToArgb(), shown.ToArgb());
        }

        /// <summary>
        /// Fitting uses the smaller ratio: 1920x1080 gives 2/3, so 1280x720 with 152 rows above;
        /// 2000x1700 gives 1024/1700, so about 1205x1024 with 37 columns on the left.
        /// </summary>
        [Theory]
        [InlineData(1920, 1080, 0, 152, 1280, 720)]
        [InlineData(2000, 1700, 37, 0, 1205, 1024)]
        public void APictureLargerThanTheFormIsFittedAndCentred(int width, int height, int x, int y, int fittedWidth, int fittedHeight)
        {
            ScreenSaverFormTests.SavePicture(path, Color.Silver, width, height);
            Slajdy slide = new Slajdy(Slajdy.Efekt.BrakEfektow, form, path, 5);
            Paint(slide);
            slide.Dispose();

            int top = 0, bottom = 1023, left = 0, right = 1279;
            // Scans inward along the centre row and column until the red channel reaches 128,
            // which black never does and silver does; right + 1 and bottom + 1 make the edges
            // exclusive for FromLTRB.
            while (screen.GetPixel(640, top).R < 128) { top++; }
            while (screen.GetPixel(640, bottom).R < 128) { bottom--; }
            while (screen.GetPixel(left, 512).R < 128) { left++; }
            while (screen.GetPixel(right, 512).R < 128) { right--; }
            Assert.Equal(new Rectangle(x, y, fittedWidth, fittedHeight), Rectangle.FromLTRB(left, top, right + 1, bottom + 1));
        }
    }
}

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
            ScreenSaverFormTests.SavePicture(path, Color.White, 1920, 1080);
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
            return slide.DrawImageZwykly(new PaintEventArgs(graphics, form.ClientRectangle));
        }

        [Fact]
        public void EachEffectEnds()
        {
            foreach (Slajdy.Efekt efekt in Enum.GetValues(typeof(Slajdy.Efekt)))
            {
                Slajdy slide = new Slajdy(efekt, form, path, 5);
                int paints = 1;
                while (!Paint(slide) && paints < 2000) { paints++; }
                Assert.True(paints < 2000, efekt + " did not end");
                slide.Dispose();
            }
        }

        [Fact]
        public void APictureLargerThanTheFormIsFittedAndCentred()
        {
            Slajdy slide = new Slajdy(Slajdy.Efekt.BrakEfektow, form, path, 5);
            Paint(slide);
            slide.Dispose();

            int top = 0, bottom = 1023, left = 0, right = 1279;
            while (screen.GetPixel(640, top).R < 128) { top++; }
            while (screen.GetPixel(640, bottom).R < 128) { bottom--; }
            while (screen.GetPixel(left, 512).R < 128) { left++; }
            while (screen.GetPixel(right, 512).R < 128) { right--; }
            Assert.Equal(new Rectangle(0, 152, 1280, 720), Rectangle.FromLTRB(left, top, right + 1, bottom + 1));
        }
    }
}

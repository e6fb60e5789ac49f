/*
 * Runs the real screen saver form on the display and checks it by reading pixels back from the
 * screen, pumping the message loop on the test thread so its timers and paints run. Each test gets
 * a fresh empty folder and settings with no feed, a one-second display time and the BrakEfektow
 * effect. Exceptions raised in the form's event handlers are captured through
 * Application.ThreadException and must be absent at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CorporateScreenSaver.Properties;
using CorporateScreenSaver.SlideShow;
using Xunit;

// The forms share one display and Settings.Default.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CorporateScreenSaver.Tests
{
    public class ScreenSaverFormTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private Exception paintError;

        public ScreenSaverFormTests()
        {
            Directory.CreateDirectory(folder);
            Application.ThreadException += RecordError;
            Settings.Default.PicturesFolder = folder;
            // An empty address makes the form's feed read fail, so no headlines are drawn unless a
            // test sets a feed.
            Settings.Default.RssFeedUrl = "";
            Settings.Default.DisplayTime = 1;
            Settings.Default.Effect = Slajdy.Efekt.BrakEfektow;
        }

        public void Dispose()
        {
            // Unhooking stops later tests' errors from being recorded in this finished instance.
            Application.ThreadException -= RecordError;
        }

        private void RecordError(object sender, ThreadExceptionEventArgs e)
        {
            paintError = e.Exception;
        }

        internal static void SavePicture(string path, Color color, int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap)) { graphics.Clear(color); }
                bitmap.Save(path, ImageFormat.Png);
            }
        }

        private static Bitmap Screenshot(Rectangle area)
        {
            Bitmap bitmap = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap)) { graphics.CopyFromScreen(area.Location, Point.Empty, area.Size); }
            return bitmap;
        }

        /// <summary>
        /// Returns true as soon as the condition holds, checking about every 50 ms, and false once
        /// the time is up.
        /// </summary>
        private static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition()) { return true; }
                Thread.Sleep(50);
            }
            return false;
        }

        private static Color CentreColour(Form form)
        {
            // The form covers the primary screen from its origin, so half its size is the screen
            // point at its centre.
            using (Bitmap bitmap = Screenshot(new Rectangle(form.Width / 2, form.Height / 2, 1, 1)))
            {
                return bitmap.GetPixel(0, 0);
            }
        }

        [Fact]
        public void ShowsThePicturesInTurnUnderTheHeadlines()
        {
            SavePicture(Path.Combine(folder, "1.png"), Color.Red, 64, 64);
            SavePicture(Path.Combine(folder, "2.png"), Color.Blue, 64, 64);
            // The text file must be skipped by the extension filter; by name it would sort before
            // the pictures.
            File.WriteAllText(Path.Combine(folder, "0.txt"), "nie obraz");
            string feed = Path.Combine(folder, "kanal.xml");
            File.WriteAllText(feed, RssFeedTests.Feed);
            Settings.Default.RssFeedUrl = new Uri(feed).AbsoluteUri;

            ScreenSaverForm form = new ScreenSaverForm();
            form.Show();

            // Name order shows red 1.png first, then blue 2.png.
            Assert.True(PumpUntil(() => CentreColour(form).ToArgb() == Color.Red.ToArgb(), 5000));
            Assert.True(PumpUntil(() => CentreColour(form).ToArgb() == Color.Blue.ToArgb(), 5000));
            // The channel title and two items fill three of the bottom five font lines, with one
            // blank line below; more than 50 near-white pixels show text was drawn.
            using (Bitmap news = Screenshot(new Rectangle(0, form.Height - 5 * form.Font.Height, 300, 5 * form.Font.Height)))
            {
                int white = 0;
                for (int x = 0; x < news.Width; x++)
                    for (int y = 0; y < news.Height; y++)
                        if (news.GetPixel(x, y).GetBrightness() > 0.9f) { white++; }
                Assert.True(white > 50);
            }
            form.Close();
            Assert.Null(paintError);
        }

        [Fact]
        public void AnEmptyFolderAndNoFeedLeaveABlackScreen()
        {
            ScreenSaverForm form = new ScreenSaverForm();
            form.Show();

            // The condition never holds, so this only pumps messages for 1.5 seconds.
            PumpUntil(() => false, 1500);

            Assert.Equal(Color.Black.ToArgb(), CentreColour(form).ToArgb());
            form.Close();
            Assert.Null(paintError);
        }
    }
}

/*
 * Fills the primary screen with a slide show of the pictures in the configured folder, with RSS
 * headlines at the bottom, and closes on any key, click or real mouse movement. When first shown
 * it collects the picture paths and reads the feed, then starts the first Slajdy slide. Each paint
 * lets the current slide draw and, once it reports it is finished, disposes it and starts the
 * next, cycling through the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CorporateScreenSaver.Properties;
using CorporateScreenSaver.Rss;
using CorporateScreenSaver.SlideShow;

namespace CorporateScreenSaver
{
    /// <summary>
    /// Okno wygaszacza ekranu: pokaz slajdów z folderu z ustawień i nagłówki kanału RSS na nich.
    /// Czas pokazu wyznaczają timery klasy Slajdy, które odświeżają to okno.
    /// </summary>
    public partial class ScreenSaverForm : Form
    {
        private static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        private string[] pictures = new string[0];
        private int nextPicture;
        private Slajdy slide;
        private readonly List<string> headlines = new List<string>();
        private Point? firstMouseLocation;

        public ScreenSaverForm()
        {
            InitializeComponent();
            Bounds = Screen.PrimaryScreen.Bounds;
        }

        private void ScreenSaverForm_Shown(object sender, EventArgs e)
        {
            Cursor.Hide();
            string folder = Settings.Default.PicturesFolder;
            if (Directory.Exists(folder))
            {
                pictures = Array.FindAll(Directory.GetFiles(folder), path => Array.IndexOf(PictureExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0);
                // Sorting by name, ignoring case, fixes the show order, for example 1.png before
                // 2.png.
                Array.Sort(pictures, StringComparer.OrdinalIgnoreCase);
            }
            try
            {
                // Any failure here, including an empty address, is caught below, and headlines
                // added before it stay.
                RssChannel channel = RssFeed.FromUri(Settings.Default.RssFeedUrl).MainChannel;
                headlines.Add(channel.Title);
                foreach (RssItem item in channel.Items)
                {
                    headlines.Add(item.Title);
                }
            }
            catch (Exception)
            {
                // An empty, unreachable or non-RSS address leaves the pictures without news.
            }
            ShowNextSlide();
        }

        private void ShowNextSlide()
        {
            // With no pictures no slide exists, so paints only draw headlines over the black
            // background.
            if (pictures.Length == 0) { return; }
            slide = new Slajdy(Settings.Default.Effect, this, pictures[nextPicture], Settings.Default.DisplayTime);
            // With two pictures nextPicture runs 0, 1, 0, 1, so the list repeats without end.
            nextPicture = (nextPicture + 1) % pictures.Length;
        }

        private void ScreenSaverForm_Paint(object sender, PaintEventArgs e)
        {
            if (slide != null && slide.DrawImageZwykly(e))
            {
                slide.Dispose();
                // Slajdy may show a message box, whose paints must not reach the disposed slide.
                slide = null;
                ShowNextSlide();
            }
            // Leaves one empty line at the bottom: with a 600-pixel client area, a font height of
            // 20 and three headlines, the lines start at 520, 540 and 560.
            float y = ClientSize.Height - (headlines.Count + 1) * Font.Height;
            foreach (string headline in headlines)
            {
                e.Graphics.DrawString(headline, Font, Brushes.White, Font.Height, y);
                y += Font.Height;
            }
        }

        private void ScreenSaverForm_KeyDown(object sender, KeyEventArgs e)
        {
            Close();
        }

        private void ScreenSaverForm_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void ScreenSaverForm_MouseMove(object sender, MouseEventArgs e)
        {
            // The first move only records a reference point; the form closes once the pointer is
            // more than 5 pixels from it on either axis.
            if (firstMouseLocation == null)
            {
                firstMouseLocation = e.Location;
            }
            else if (Math.Abs(e.X - firstMouseLocation.Value.X) > 5 || Math.Abs(e.Y - firstMouseLocation.Value.Y) > 5)
            {
                Close();
            }
        }
    }
}

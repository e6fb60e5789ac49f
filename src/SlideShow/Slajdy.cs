/*
 * Shows one picture on a form with an entry effect, then holds it for a set time. The constructor
 * loads the file, fits the picture to the form while keeping its aspect ratio, centres it, picks a
 * random direction for the chosen effect and starts a Windows Forms timer at 45 ms. Each tick
 * refreshes the form. Each call to DrawImageZwykly with the paint arguments draws the current
 * frame and moves the effect one step on. When a step function reports the end,
 * PauzujNaZakonczenie swaps in a timer set to the display time, and DrawImageZwykly reads that
 * interval as the sign that the slide is done.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CorporateScreenSaver.SlideShow
{
    /// <summary>
    /// Holds the picture, its ImageAttributes and the timer, which Dispose and Destructor free.
    /// </summary>
    class Slajdy
    {

        #region Zmienne
        //Właściwości do przesuwania i efektu przesuwania
        private float x, y, width, height;
        /// <summary>
        /// Size of the picture after it is fitted to the form, recorded before an effect moves or
        /// collapses destRect1; Rozciagniecie grows the picture back to this size.
        /// </summary>
        private int widthOrig, heightOrig;
        /// <summary>
        /// destRect1 is where the picture is drawn on the form; CzarnyProstokat is the black cover
        /// that Odslona paints over the picture and then shrinks or slides away.
        /// </summary>
        private Rectangle destRect1, CzarnyProstokat;
        //Właściowości dodatkowe
        private ImageAttributes ImgAtrybuty;
        /// <summary>
        /// Current gamma for Rozjasnienie; the picture is not drawn while this is above 8.
        /// </summary>
        private float Gamma;
        /// <summary>
        /// Directions are drawn at random once, in the constructor, and stay fixed for the whole
        /// effect.
        /// </summary>
        private Kierunki EfektPrzesuw, EfektOdslona, EfektRozciagniecie;
        /// <summary>
        /// Ticks every 45 ms while the effect runs and every CzasWyswietlaniaObrazu afterwards; its
        /// Interval also marks which of these two phases the slide is in.
        /// </summary>
        private Timer tmInvalidator;
        private Form ParentForm;
        private Image newImage;        
        public Efekt currEfekt;
        /// <summary>
        /// Display time in milliseconds.
        /// </summary>
        private int CzasWyswietlaniaObrazu;

        #endregion

        #region Destruktor
        /// <summary>
        /// Frees the same three objects as Dispose.
        /// </summary>
        public void Destructor()
        {
            if (newImage == null) { return; }
            newImage.Dispose();
            tmInvalidator.Dispose();
            ImgAtrybuty.Dispose();
        }
        #endregion
        #region Konstruktor z parametrami
        public Slajdy(Efekt efekt, Form form, string ImagePath, int CzasWyswietlania)
        {
            // The caller passes seconds and the timer needs milliseconds, so 5 becomes 5000.
            CzasWyswietlaniaObrazu = CzasWyswietlania * 1000;
            ParentForm = form;
            try
            {
                newImage = Image.FromFile(ImagePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd otwarcia pliku.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After this return the image, the attributes and the timer are all still null, so
                // DrawImageZwykly counts the slide as finished and Dispose has nothing to free.
                return;
            }
            //ustalenie współrzędnych bitmapy
            x = 0;
            y = 0;
            double wh = Convert.ToDouble(newImage.Width) / Convert.ToDouble(newImage.Height) ;
            
            //ustalenie współrzędnych prostokątów
            destRect1.X = (form.Width - newImage.Width) / 2;
            destRect1.Y = (form.Height - newImage.Height) / 2;
            destRect1.Width = newImage.Width;
            destRect1.Height = newImage.Height;
            // Together with x and y these form the source rectangle, which is always the whole
            // picture, so DrawImage scales it to whatever size destRect1 has.
            width = newImage.Width;
            height = newImage.Height;

            //tworzenie atrybutów obrazu
            ImgAtrybuty = new ImageAttributes();

            //przypisanie efektu do wyświetleniaa
            currEfekt = efekt;

            //kiedy obraz jest wiekszy niż wymiary okna to trzeba go zmniejszyc odpowiednio do wymiaru.
            bool zmniejszono = false;
            // Both sides overflow, and a picture wider in aspect than the form is fitted to its
            // width, any other to its height. On 1280x1024 with 1920x1080, width becomes 1280,
            // height 1280/1.778 = 720 and Y = (1024-720)/2 = 152.
            if (destRect1.X < 0 && destRect1.Y < 0)
            {
                if (wh > Convert.ToDouble(ParentForm.Width) / Convert.ToDouble(ParentForm.Height))
                {
                    destRect1.X = 0;
                    destRect1.Width = ParentForm.Width;
                    destRect1.Height = Convert.ToInt32(destRect1.Width / wh);                    
                    destRect1.Y = (ParentForm.Height - destRect1.Height) / 2;
                    zmniejszono = true;
                }
                else
                {
                    destRect1.Y = 0;
                    destRect1.Height = ParentForm.Height;                    
                    destRect1.Width = Convert.ToInt32(wh * destRect1.Height);                   
                    destRect1.X = (ParentForm.Width - destRect1.Width) / 2;
                    zmniejszono = true;
                }
            }

            // Only the width overflows, so the picture is fitted to the form width and centred
            // vertically: 1200x600 on a 1024x768 form first gets X -88, then width 1024, height
            // 512 and Y 128.
            if (destRect1.X < 0 && destRect1.Y >= 0)
            {
                // zmniejszono stops a picture that was already fitted above from being fitted a
                // second time.
                if (!zmniejszono)
                {
                    destRect1.X = 0;
                    destRect1.Width = ParentForm.Width;
                    destRect1.Height = Convert.ToInt32(destRect1.Width / wh);
                    destRect1.Y = (ParentForm.Height - destRect1.Height) / 2;
                    zmniejszono = true;
                }
                
            }

            // Only the height overflows, so the picture is fitted to the form height and centred
            // horizontally: 800x1200 on 1024x768 gets height 768, width 512 and X 256.
            if (destRect1.Y < 0 && destRect1.X >= 0)
            {
                if (!zmniejszono)
                {
                    destRect1.Y = 0;
                    destRect1.Height = ParentForm.Height;
                    destRect1.Width = Convert.ToInt32(wh * destRect1.Height);
                    destRect1.X = (ParentForm.Width - destRect1.Width) / 2;                    
                    zmniejszono = true;
                }
            }
            
            // Recorded after fitting and before the effect setup below changes destRect1.
            widthOrig = destRect1.Width;
            heightOrig = destRect1.Height;

            //inicjalizacja atrybutow okreslonego efektu
            Random random;
            // BrakEfektow has no case here, so its picture stays centred and unchanged.
            switch (currEfekt)
            {
                case Efekt.Przesuw:
                    random = new Random();
                    // Next(1, 9) yields 1 to 8, any of the eight Kierunki; the effects below use
                    // Next(1, 5), which yields only Lewo, Prawo, Gora or Dol.
                    EfektPrzesuw = (Kierunki)random.Next(1, 9);
                    if (EfektPrzesuw == 0) { EfektPrzesuw = Kierunki.Prawo; }
                    InitVarPrzesuw(EfektPrzesuw);
                    break;
                case Efekt.Rozjasnienie:
                    // In GDI+ a gamma above 1 darkens the picture. Rozjasnij lowers it to 1 by 1
                    // per tick down to 4, then by 0.5, and ends on the tick after gamma 1 is set,
                    // which takes 23 ticks, about one second at 45 ms.
                    Gamma = 20;
                    ImgAtrybuty.SetGamma(Gamma);                    
                    break;
                case Efekt.Rozciagniecie:
                    random = new Random();
                    EfektRozciagniecie = (Kierunki)random.Next(1, 5);
                    if (EfektRozciagniecie == 0) { EfektRozciagniecie = Kierunki.Dol; }
                    InitVarRozciagniecie(EfektRozciagniecie);
                    break;                    
                case Efekt.Odslona:
                    random = new Random();
                    EfektOdslona = (Kierunki)random.Next(1, 5);
                    if (EfektOdslona == 0) { EfektOdslona = Kierunki.Dol; }
                    InitVarOdslona(EfektOdslona);                    
                    break;
            }
            
            //stworzenie timera
            tmInvalidator = new Timer();
            tmInvalidator.Enabled = true;
            tmInvalidator.Interval = 45;
            // With no effect there is nothing to animate, so the first tick comes only after the
            // display time.
            if (currEfekt == Efekt.BrakEfektow){ tmInvalidator.Interval = CzasWyswietlaniaObrazu; }
            tmInvalidator.Tick += new EventHandler(tmTick);
            tmInvalidator.Start();
        }
        #endregion

        #region Inicjaliacja Zmiennych Na Efekty

        /// <summary>
        /// Places the picture just off the form on the side opposite its direction of travel; a
        /// coordinate the direction does not name keeps its centred value. Prawo starts at minus
        /// the file's own width, not the fitted width.
        /// </summary>
        private void InitVarPrzesuw(Kierunki kierunek)
        {
            switch (kierunek)
            {
                case Kierunki.Lewo:
                    destRect1.X = ParentForm.Width;
                    break;
                case Kierunki.Prawo:
                    destRect1.X = -newImage.Width;
                    break;
                case Kierunki.Gora:
                    destRect1.Y = ParentForm.Height;
                    break;
                case Kierunki.Dol:
                    destRect1.Y = -ParentForm.Height;
                    break;
                case Kierunki.LewoGora:
                    destRect1.X = ParentForm.Width;
                    destRect1.Y = ParentForm.Height;
                    break;
                case Kierunki.LewoDol:
                    destRect1.X = ParentForm.Width;
                    destRect1.Y = -ParentForm.Height;
                    break;
                case Kierunki.PrawoGora:
                    destRect1.X = -ParentForm.Width;
                    destRect1.Y = ParentForm.Height;
                    break;
                case Kierunki.PrawoDol:
                    destRect1.X = -ParentForm.Width;
                    destRect1.Y = -ParentForm.Height;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Collapses the fitted rectangle to zero width or height. Lewo and Gora first move the
        /// start edge to the far side, so the growth runs back toward the original position.
        /// </summary>
        private void InitVarRozciagniecie(Kierunki kierunek)
        {
            switch (kierunek)
            {
                case Kierunki.Lewo:
                    destRect1.X = destRect1.X + widthOrig;
                    destRect1.Width = 0;
                    break;
                case Kierunki.Prawo:
                    destRect1.Width = 0;
                    break;
                case Kierunki.Gora:
                    destRect1.Y = destRect1.Y + heightOrig;
                    destRect1.Height = 0;
                    break;
                case Kierunki.Dol:
                    destRect1.Height = 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every straight direction starts from the same black cover over the whole form, reaching
        /// one pixel past its top and left edges; the direction matters only in Odslon.
        /// </summary>
        private void InitVarOdslona(Kierunki kierunek)
        {
            switch (kierunek)
            {
                case Kierunki.Lewo:
                case Kierunki.Prawo:
                case Kierunki.Gora:
                case Kierunki.Dol:
                    CzarnyProstokat.X = -1;
                    CzarnyProstokat.Y = -1;
                    CzarnyProstokat.Width = ParentForm.Width + 1;
                    CzarnyProstokat.Height = ParentForm.Height + 1;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Funkcje Wykonywujace Element
        /// <summary>
        /// Moves the picture 4 px horizontally and 3 px vertically per tick toward X or Y of 0, not
        /// toward its centred position. The test runs before the move: on a form 1280 wide, Lewo
        /// starts at X 1280 and reaches 0 after 320 ticks; the 321st tick reports the end and
        /// leaves X at -4. A diagonal stops as soon as either axis arrives.
        /// </summary>
        private bool Przesun(Kierunki kierunek)
        {
            bool koniec = false;
            switch (kierunek)
            {
                case Kierunki.Lewo:
                    if (destRect1.X <= 0 ) { koniec = true; }
                    destRect1.X = destRect1.X - 4;
                    break;
                case Kierunki.Prawo:
                    if (destRect1.X >= 0) { koniec = true; }
                    destRect1.X = destRect1.X + 4;
                    break;
                case Kierunki.Gora:
                    if (destRect1.Y <= 0) { koniec = true; }
                    destRect1.Y = destRect1.Y - 3;
                    break;
                case Kierunki.Dol:
                    if (destRect1.Y >= 0) { koniec = true; }
                    destRect1.Y = destRect1.Y + 3;
                    break;
                case Kierunki.LewoGora:
                    if ((destRect1.X <= 0) || (destRect1.Y <= 0)) { koniec = true; }
                    destRect1.X = destRect1.X - 4;
                    destRect1.Y = destRect1.Y - 3;
                    break;
                case Kierunki.LewoDol:
                    if ((destRect1.X <= 0) || (destRect1.Y >=0)) { koniec = true; }
                    destRect1.X = destRect1.X - 4;
                    destRect1.Y = destRect1.Y + 3;
                    break;
                case Kierunki.PrawoGora:
                    if ((destRect1.X >= 0) || (destRect1.Y <= 0)) { koniec = true; }
                    destRect1.X = destRect1.X + 4;
                    destRect1.Y = destRect1.Y - 3;
                    break;
                case Kierunki.PrawoDol:
                    if ((destRect1.X >= 0) || (destRect1.Y >= 0)) { koniec = true; }
                    destRect1.X = destRect1.X + 4;
                    destRect1.Y = destRect1.Y + 3;
                    break;
            }
            return koniec;
        }

        /// <summary>
        /// Grows the collapsed rectangle by 15 px in width or 10 px in height per tick; because the
        /// source is the whole picture, the picture is squeezed rather than cropped while it grows.
        /// The test runs before the growth: with widthOrig 1000 the width goes from 990 to 1005,
        /// and the next tick reports the end and leaves the width at 1020.
        /// </summary>
        private bool Rozciagnij(Kierunki kierunek)
        {
            bool koniec = false;
            switch (kierunek)
            {
                case Kierunki.Lewo:
                    if ((destRect1.Width >= newImage.Width) || (destRect1.Width >= widthOrig)) { koniec = true; }
                    destRect1.X = destRect1.X -15;
                    destRect1.Width = destRect1.Width + 15;
                    break;
                case Kierunki.Prawo:
                    if ( (destRect1.Width >= newImage.Width) ||(destRect1.Width >= widthOrig) ) { koniec = true; }
                    destRect1.Width = destRect1.Width + 15;
                    break;
                case Kierunki.Gora:
                    if ( (destRect1.Height >= newImage.Height) || (destRect1.Height >= heightOrig) ) { koniec = true; }
                    destRect1.Y= destRect1.Y -10;
                    destRect1.Height= destRect1.Height +10;
                    break;
                case Kierunki.Dol:
                    if ((destRect1.Height >= newImage.Height) || (destRect1.Height >= heightOrig)) { koniec = true; }
                    destRect1.Height = destRect1.Height + 10;
                    break;
            }
            return koniec;
        }

        /// <summary>
        /// Uncovers the picture by moving the black cover. Lewo shrinks its width by 7 and reveals
        /// from the right; Prawo slides it right by 7 and reveals from the left; Gora shrinks its
        /// height by 4 and reveals from the bottom; Dol slides it down by 4 and reveals from the
        /// top.
        /// </summary>
        private bool Odslon(Kierunki kierunek)
        {
            bool koniec = false;
            switch (kierunek)
            {
                case Kierunki.Lewo:
                    if(CzarnyProstokat.Width<=0) { koniec = true;}
                    CzarnyProstokat.Width = CzarnyProstokat.Width -7;
                    break;
                case Kierunki.Prawo:
                    if (CzarnyProstokat.X >= ParentForm.Width) { koniec = true; }
                    CzarnyProstokat.X = CzarnyProstokat.X + 7;
                    break;
                case Kierunki.Gora:
                    if (CzarnyProstokat.Height <= 0) { koniec = true; }
                    CzarnyProstokat.Height = CzarnyProstokat.Height - 4;
                    break;
                case Kierunki.Dol:
                    if (CzarnyProstokat.Y >= ParentForm.Height) { koniec = true; }
                    CzarnyProstokat.Y = CzarnyProstokat.Y + 4;
                    break;
                default:
                    break;
            }
            return koniec;
        }

        /// <summary>
        /// Returns true instead of setting a gamma below 1, so the last gamma applied is 1, the
        /// picture's own brightness.
        /// </summary>
        private bool Rozjasnij()
        {           
            if (Gamma > 4) { Gamma = Gamma - 1; }
            else { Gamma = Gamma - 0.5f; }
            if (Gamma < 1) { return true; }
            ImgAtrybuty.SetGamma(Gamma);
            return false;
        }
        #endregion

        #region Funkcje miscelaneous
        /// <summary>
        /// Replaces the 45 ms timer with one set to the display time. DrawImageZwykly reads the
        /// changed Interval as the end of the effect, and the new timer keeps refreshing the form
        /// once per display period.
        /// </summary>
        private void PauzujNaZakonczenie()
        {
            tmInvalidator.Stop();
            tmInvalidator.Dispose();
            tmInvalidator = new Timer();
            tmInvalidator.Tick += new EventHandler(tmTick);
            tmInvalidator.Interval = CzasWyswietlaniaObrazu;
            tmInvalidator.Enabled = true;
            tmInvalidator.Start();
        }
        #endregion

        #region DrawImageZwykly

       /// <summary>
       /// Draws the current frame and moves the effect one step on; returns true once no effect is
       /// left to run, or when no picture was loaded.
       /// </summary>
       public bool DrawImageZwykly(PaintEventArgs e)

        {
            if (newImage == null) { return true; }
            // While Rozjasnienie still has gamma above 8, nothing is drawn; starting from 20 this
            // skips the first 12 paints, about half a second at 45 ms.
            if ((currEfekt != Efekt.Rozjasnienie)|| (Gamma <= 8))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.DrawImage(newImage, destRect1, x, y, width, height, GraphicsUnit.Pixel, ImgAtrybuty);
                if (currEfekt == Efekt.Odslona)
                {
                    // The cover is drawn after the picture so that it hides the part not yet
                    // revealed.
                    e.Graphics.FillRectangle(Brushes.Black, CzarnyProstokat);
                }
            }
            //gdy efekt jest zakonczony, obraz jest juz tylko wyswietlany
            if (tmInvalidator.Interval == CzasWyswietlaniaObrazu)
            {
                // This test comes after the drawing, so the finished picture is still painted on
                // every display tick. With BrakEfektow the constructor already set this interval,
                // so that slide returns true from its first paint.
                return true;
            }            
            //zakanczanie efektu
            switch(currEfekt)
            {
                case Efekt.Przesuw:
                    if(Przesun(EfektPrzesuw)) { PauzujNaZakonczenie(); }
                    break;
                case Efekt.Rozjasnienie:
                    if (Rozjasnij()) { PauzujNaZakonczenie(); }
                    break;
                case Efekt.Rozciagniecie:
                    if (Rozciagnij(EfektRozciagniecie)){ PauzujNaZakonczenie(); }
                    break;
                case Efekt.Odslona:
                    if (Odslon(EfektOdslona)){ PauzujNaZakonczenie(); }                    
                    break;
                case Efekt.BrakEfektow:
                    PauzujNaZakonczenie();
                    break;
            }
            return false;
        }
        #endregion

        #region Funkcje Timera
        /// <summary>
        /// Refresh repaints the form at once, and that paint runs the next step in DrawImageZwykly;
        /// the Windows Forms timer raises Tick on the UI thread.
        /// </summary>
        private void tmTick(object sender, EventArgs e)
        {
            ParentForm.Refresh();
        }

        #endregion

        /// <summary>
        /// Frees the timer currently in use, which after PauzujNaZakonczenie is the display timer,
        /// together with the picture and its attributes.
        /// </summary>
        public void Dispose()
        {
            if (newImage == null) { return; }
            tmInvalidator.Dispose();
            newImage.Dispose();
            ImgAtrybuty.Dispose();
           
        }

        /// <summary>
        /// Values start at 1; BrakEfektow shows the picture with no animation.
        /// </summary>
        public enum Efekt
        {
            Przesuw = 1,
            Rozjasnienie = 2,
            Odslona = 3,
            Rozciagniecie = 4,
            BrakEfektow = 5
        }

        /// <summary>
        /// The first four are straight directions; the last four combine a horizontal and a
        /// vertical direction and are used only by Przesuw.
        /// </summary>
        public enum Kierunki
        {
            Lewo = 1,
            Prawo = 2,
            Gora = 3,
            Dol = 4,
            LewoGora = 5,
            LewoDol = 6,
            PrawoGora = 7,
            PrawoDol = 8
        }
    }
}

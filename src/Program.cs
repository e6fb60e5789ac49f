using System;
using System.Windows.Forms;

namespace CorporateScreenSaver
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji obsługującej wygaszacz ekranu.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Windows starts a screen saver with /p (preview), /c (settings) or /s (full screen);
            // with no argument the saver runs full screen.
            if (args.Length > 0)
            {
                // Only the first two characters count, so a form like "/c:1234" still matches
                // "/c". An argument shorter than two characters throws here.
                string firstArgument = args[0].ToLower(System.Globalization.CultureInfo.InvariantCulture).Trim().Substring(0, 2);
                switch (firstArgument)
                {
                    // The preview inside the settings dialog is not drawn; the process just exits.
                    case "/p":
                        return;
                    case "/c":
                        ShowOptions();
                        break;
                    case "/s":
                        ShowScreenSaver();
                        break;
                    default:
                        MessageBox.Show("Invalid command line argument :" + firstArgument, "Invalid Command Line Argument", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else
            {
                ShowScreenSaver();
            }
        }

        /// <summary>
        /// W tej metodzie wyświetlane jest okno opcji wygaszacza ekranu.
        /// </summary>
        static void ShowOptions()
        {
            Application.Run(new OptionsForm());
        }

        /// <summary>
        /// W tej metodzie następuje przygotowanie okna wygaszacza ekranu.
        /// </summary>
        static void ShowScreenSaver()
        {
            Application.Run(new ScreenSaverForm());
        }
    }
}

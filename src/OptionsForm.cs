/*
 * Loads the stored screen saver settings into the dialog's controls when it is built, and writes
 * them back and saves them only when OK is clicked; Cancel leaves Settings.Default untouched.
 */
using System;
using System.Windows.Forms;
using CorporateScreenSaver.Properties;
using CorporateScreenSaver.SlideShow;

namespace CorporateScreenSaver
{
    /// <summary>
    /// Okno opcji wygaszacza ekranu, które otwiera argument /c.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
            // The effect list must be bound before SelectedItem is set below, or the stored effect
            // has no item to match.
            comboBoxEffect.DataSource = Enum.GetValues(typeof(Slajdy.Efekt));
            textBoxFolder.Text = Settings.Default.PicturesFolder;
            textBoxRss.Text = Settings.Default.RssFeedUrl;
            numericUpDownTime.Value = Settings.Default.DisplayTime;
            comboBoxEffect.SelectedItem = Settings.Default.Effect;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.PicturesFolder = textBoxFolder.Text;
            Settings.Default.RssFeedUrl = textBoxRss.Text;
            Settings.Default.DisplayTime = (int)numericUpDownTime.Value;
            Settings.Default.Effect = (Slajdy.Efekt)comboBoxEffect.SelectedItem;
            // Save persists the values beyond this process, which is what a later Reload or a new
            // run reads back.
            Settings.Default.Save();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

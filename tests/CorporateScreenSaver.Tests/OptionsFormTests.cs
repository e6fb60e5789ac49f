/*
 * Checks that OK saves every edited field and that a reopened dialog shows them, then that Cancel
 * discards new edits.
 */
using System.Windows.Forms;
using CorporateScreenSaver.Properties;
using CorporateScreenSaver.SlideShow;
using Xunit;

namespace CorporateScreenSaver.Tests
{
    public class OptionsFormTests
    {
        [Fact]
        public void OkSavesWhatWasEnteredAndCancelSavesNothing()
        {
            OptionsForm form = new OptionsForm();
            form.Show();
            // Controls are found by the Name the designer gave them.
            form.Controls["textBoxFolder"].Text = "/tmp/obrazy";
            form.Controls["textBoxRss"].Text = "file:///tmp/kanal.xml";
            ((NumericUpDown)form.Controls["numericUpDownTime"]).Value = 7;
            ((ComboBox)form.Controls["comboBoxEffect"]).SelectedItem = Slajdy.Efekt.Rozciagniecie;
            ((Button)form.AcceptButton).PerformClick();
            // Closing a shown, non-modal form disposes it, so IsDisposed shows the button closed
            // the dialog.
            Assert.True(form.IsDisposed);

            // Reload rereads the stored values, so the asserts see what Save wrote rather than
            // what is still held in memory.
            Settings.Default.Reload();
            Assert.Equal("/tmp/obrazy", Settings.Default.PicturesFolder);
            Assert.Equal("file:///tmp/kanal.xml", Settings.Default.RssFeedUrl);
            Assert.Equal(7, Settings.Default.DisplayTime);
            Assert.Equal(Slajdy.Efekt.Rozciagniecie, Settings.Default.Effect);

            form = new OptionsForm();
            form.Show();
            Assert.Equal("/tmp/obrazy", form.Controls["textBoxFolder"].Text);
            Assert.Equal(Slajdy.Efekt.Rozciagniecie, ((ComboBox)form.Controls["comboBoxEffect"]).SelectedItem);
            form.Controls["textBoxFolder"].Text = "/tmp/inne";
            ((NumericUpDown)form.Controls["numericUpDownTime"]).Value = 3;
            ((Button)form.CancelButton).PerformClick();
            Assert.True(form.IsDisposed);

            // The new folder and time were never saved, so the values from the first part remain.
            Settings.Default.Reload();
            Assert.Equal("/tmp/obrazy", Settings.Default.PicturesFolder);
            Assert.Equal(7, Settings.Default.DisplayTime);
        }
    }
}

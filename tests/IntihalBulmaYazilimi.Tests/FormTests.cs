/*
 * Drives the three dialogs directly. The tests look up their controls by name with StandIn.Find,
 * set values and check what is displayed or saved to Settings.Default. The settings are shared
 * process-wide, so the values a test writes remain for the tests and code that run after it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IntihalBulmaYazilimi.Properties;
using Xunit;

namespace IntihalBulmaYazilimi.Tests
{
    public class FormTests
    {
        [Fact]
        public void AyarlarFormClampsAccuracyEnablesItForGelismisAndSaves()
        {
            // The stored 30 is above what the form allows, and the assertion below expects it
            // shown as 25.
            Settings.Default.accuracy = 30;
            Settings.Default.checkIntensity = 0;
            using (AyarlarForm form = new AyarlarForm())
            {
                NumericUpDown dogruluk = StandIn.Find<NumericUpDown>(form, "numDogruluk");
                ComboBox mod = StandIn.Find<ComboBox>(form, "cbBenzerlikTarama");
                Assert.Equal(25, dogruluk.Value);

                // The form is shown and messages are pumped before Enabled is read.
                form.Show();
                Application.DoEvents();
                Assert.False(dogruluk.Enabled);
                // Index 1 is the Gelişmiş mode, the one in which Parcala uses accuracy.
                mod.SelectedIndex = 1;
                Assert.True(dogruluk.Enabled);

                dogruluk.Value = 7;
                StandIn.Find<Button>(form, "btnKaydet").PerformClick();
            }
            // Checked after the form is disposed, so the values must have reached Settings.Default
            // when Kaydet was clicked.
            Assert.Equal(1, Settings.Default.checkIntensity);
            Assert.Equal(7, Settings.Default.accuracy);
        }

        [Fact]
        public void SonuclarFormShowsPercentageAndEachLink()
        {
            List<ResultData> sonuclar = new List<ResultData>
            {
                new ResultData { Url = "http://a.example/1", Contents = new List<string> { "Birinci cümle." }, Count = 1, Percentage = 50 },
                new ResultData { Url = "http://b.example/2", Contents = new List<string> { "İkinci cümle." }, Count = 1, Percentage = 25 }
            };
            using (SonuclarForm form = new SonuclarForm(sonuclar, 75))
            {
                Assert.Equal("75", StandIn.Find<Label>(form, "yuzdeOranLbl").Text);
                string linkler = StandIn.Find<RichTextBox>(form, "linklerTxt").Text;
                // SonuclarForm writes each link as the URL, two spaces, then "%" and the
                // percentage.
                Assert.Contains("http://a.example/1  %50", linkler);
                Assert.Contains("Birinci cümle.", linkler);
                Assert.Contains("http://b.example/2  %25", linkler);
            }
        }

        [Fact]
        public void YardimFormShowsHelpText()
        {
            using (YardimForm form = new YardimForm())
            {
                string text = StandIn.Find<RichTextBox>(form, "yardimText").Text;
                Assert.Contains("Tara", text);
                // RichTextBox holds line breaks as "\n" alone, so carriage returns are stripped
                // from both sides before comparing.
                Assert.Equal(Resources.HelpText.Replace("\r", ""), text.Replace("\r", ""));
            }
        }
    }
}

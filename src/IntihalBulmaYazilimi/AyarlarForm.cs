/*
 * Loads the stored accuracy and check intensity into the controls, and writes them back to user
 * settings when Kaydet is clicked. Setting the intensity in Shown fires the selection handler,
 * which enables the accuracy input only for the second option.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IntihalBulmaYazilimi
{
    public partial class AyarlarForm : Form
    {
        public AyarlarForm()
        {
            InitializeComponent();

            // Clamps the value because NumericUpDown.Value throws when set outside its range; a
            // stored 30 becomes 25 and a stored 0 becomes 2.
            numDogruluk.Value = Math.Max(numDogruluk.Minimum, Math.Min(numDogruluk.Maximum, Properties.Settings.Default.accuracy));
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.checkIntensity = cbBenzerlikTarama.SelectedIndex;
            Properties.Settings.Default.accuracy = Convert.ToInt32(numDogruluk.Value);
            Properties.Settings.Default.Save();
            this.Close();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbBenzerlikTarama_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 ("Gelişmiş") enables accuracy; index 0 or no selection (-1) disables
            // it.
            numDogruluk.Enabled = lblDogruluk.Enabled = ((ComboBox)sender).SelectedIndex == 1;
        }

        private void AyarlarForm_Shown(object sender, EventArgs e)
        {
            cbBenzerlikTarama.SelectedIndex = Properties.Settings.Default.checkIntensity;
        }
    }
}

/*
 * Help dialog whose text box is filled from the help text resource after designer setup.
 */
using System.Windows.Forms;

namespace IntihalBulmaYazilimi
{
    public partial class YardimForm : Form
    {
        public YardimForm()
        {
            InitializeComponent();
            yardimText.Text = IntihalBulmaYazilimi.Properties.Resources.HelpText;
        }
    }
}

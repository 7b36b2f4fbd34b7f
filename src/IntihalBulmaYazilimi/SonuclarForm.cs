/*
 * Fills the results dialog with the overall percentage, then with each link, its percentage and
 * the matched texts indented beneath it, in list order.
 */
using System.Collections.Generic;

namespace IntihalBulmaYazilimi
{
    public partial class SonuclarForm
    {
        public SonuclarForm(List<ResultData> sonuclar, decimal yuzdeOran)
        {
            InitializeComponent();
            // "0.##" drops trailing zeros: 75 shows as "75", 33.333 as "33.33".
            yuzdeOranLbl.Text = yuzdeOran.ToString("0.##");
            foreach (ResultData sonuc in sonuclar)
            {
                linklerTxt.AppendText(sonuc.Url + "  %" + sonuc.Percentage.ToString("0.##") + "\n");
                foreach (string icerik in sonuc.Contents)
                {
                    linklerTxt.AppendText("    " + icerik + "\n");
                }
            }
        }
    }
}

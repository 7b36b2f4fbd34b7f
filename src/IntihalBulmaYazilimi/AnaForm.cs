/*
 * Runs the main window of the plagiarism checker. The constructor shows whether the program is
 * activated, judged from the key saved in the settings. Tara first cuts the text into pieces with
 * Parcala, then looks each piece up on the search engines with Tara, then shows the links and
 * percentages in SonuclarForm. Parcala reads checkIntensity and accuracy from Properties.Settings
 * at every call, so changes saved in AyarlarForm apply to the next scan. Etkinleştir saves the key
 * only after KeyActivator accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Activation;
using SourceSearch;

namespace IntihalBulmaYazilimi
{
    public partial class AnaForm : Form
    {
        public AnaForm()
        {
            InitializeComponent();

            // An empty or missing key counts as not activated, and the && stops
            // KeyActivator.Validate from being called for it.
            string key = Properties.Settings.Default.key;
            EtkinGoster(!string.IsNullOrEmpty(key) && KeyActivator.Validate(key));
        }

        /// <summary>
        /// Splits the text into sentences. In "Gelişmiş" (checkIntensity 1) each sentence is cut
        /// into consecutive pieces of accuracy words; in "Normal" each sentence is one piece.
        /// </summary>
        internal static List<string> Parcala(string metin)
        {
            List<string> parcalar = new List<string>();
            // The lookbehind splits at the whitespace after '.', '!' or '?' and keeps the mark
            // with its sentence: "Bir. İki!" gives "Bir." and "İki!".
            foreach (string cumle in Regex.Split(metin, @"(?<=[.!?])\s+"))
            {
                // A null separator splits on any whitespace, and RemoveEmptyEntries drops empty
                // entries, so a sentence made only of blanks gives zero words and adds no piece;
                // empty text gives an empty list.
                string[] kelimeler = cumle.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // In Normal mode a piece is the whole sentence, and for a sentence of zero words
                // the loop below does not run.
                int boy = Properties.Settings.Default.checkIntensity == 1 ? Properties.Settings.Default.accuracy : kelimeler.Length;
                // Example: 7 words with accuracy 3 give pieces of 3, 3 and 1 words.
                for (int i = 0; i < kelimeler.Length; i += boy)
                {
                    // Words are joined again with one space each, so line breaks and runs of
                    // spaces inside a sentence are lost.
                    parcalar.Add(string.Join(" ", kelimeler.Skip(i).Take(boy)));
                }
            }
            return parcalar;
        }

        /// <summary>
        /// Searches each piece on the engines in turn until one finds it; one ResultData per link.
        /// An engine that cannot be reached is passed over; a WebException when none can be.
        /// </summary>
        internal static List<ResultData> Tara(List<string> parcalar, out decimal yuzdeOran)
        {
            // Engines are tried in this order, and the first one that finds a piece is the only
            // one counted for it.
            Func<string, KeyValuePair<string, string>>[] motorlar =
            {
                SourceSearcher.SearchGoogle, SourceSearcher.SearchBing, SourceSearcher.SearchAsk, SourceSearcher.SearchCanada
            };
            List<ResultData> sonuclar = new List<ResultData>();
            int bulunan = 0;
            foreach (string parca in parcalar)
            {
                // A default pair has a null Key, which stands for "not found".
                KeyValuePair<string, string> kaynak = new KeyValuePair<string, string>();
                // Counts the engines that threw for this piece only and is reset for each piece.
                int ulasilamayan = 0;
                foreach (Func<string, KeyValuePair<string, string>> motor in motorlar)
                {
                    try
                    {
                        kaynak = motor(parca);
                    }
                    catch (WebException)
                    {
                        // Rethrows only when all four engines threw for the same piece. That
                        // aborts the whole scan and drops the results gathered so far. Some
                        // failures mixed with "not found" answers just leave the piece unfound.
                        if (++ulasilamayan == motorlar.Length)
                            throw;
                    }
                    if (kaynak.Key != null)
                        break;
                }
                // An unfound piece adds no link but still counts in the denominators below.
                if (kaynak.Key == null)
                    continue;

                bulunan++;
                // Links are grouped by exact Url string, so each URL appears once with all the
                // pieces it matched.
                ResultData sonuc = sonuclar.FirstOrDefault(s => s.Url == kaynak.Key);
                if (sonuc == null)
                {
                    sonuc = new ResultData { Url = kaynak.Key, Contents = new List<string>() };
                    sonuclar.Add(sonuc);
                }
                sonuc.Contents.Add(kaynak.Value);
                sonuc.Count++;
            }
            foreach (ResultData sonuc in sonuclar)
            {
                // Share of all pieces matched by this link: 1 of 4 pieces gives 25.
                sonuc.Percentage = sonuc.Count * 100m / parcalar.Count;
            }
            // Each found piece goes to exactly one link, so this equals the sum of the link
            // percentages. Example: 3 of 4 pieces found gives 75.
            yuzdeOran = parcalar.Count == 0 ? 0 : bulunan * 100m / parcalar.Count;
            return sonuclar;
        }

        private void btnTara_Click(object sender, EventArgs e)
        {
            List<string> parcalar = Parcala(txtMetin.Text);
            // Empty when the text holds no words at all.
            if (parcalar.Count == 0)
            {
                MessageBox.Show("Taranacak metin yok.", "Tara");
                return;
            }
            // The search runs on the UI thread, so the window does not respond until it ends; the
            // finally block restores the cursor on every exit, including the catch's return.
            Cursor = Cursors.WaitCursor;
            decimal yuzdeOran;
            List<ResultData> sonuclar;
            try
            {
                // Only WebException is caught here; any other exception leaves the handler.
                sonuclar = Tara(parcalar, out yuzdeOran);
            }
            catch (WebException ex)
            {
                MessageBox.Show("Arama motorlarına ulaşılamadı: " + ex.Message, "Tara");
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Shown modally and only after a scan that completed.
            new SonuclarForm(sonuclar, yuzdeOran).ShowDialog(this);
        }

        private void btnAyarlar_Click(object sender, EventArgs e)
        {
            new AyarlarForm().ShowDialog(this);
        }

        private void btnYardim_Click(object sender, EventArgs e)
        {
            new YardimForm().ShowDialog(this);
        }

        private void btnEtkinlestir_Click(object sender, EventArgs e)
        {
            try
            {
                // Activate can throw WebException. The key is saved, and Save persists it for the
                // constructor's next check, only when Activate returns true.
                if (KeyActivator.Activate(txtAnahtar.Text))
                {
                    Properties.Settings.Default.key = txtAnahtar.Text;
                    Properties.Settings.Default.Save();
                    EtkinGoster(true);
                }
                else
                {
                    MessageBox.Show("Anahtar etkinleştirilemedi.", "Etkinleştir");
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show("Etkinleştirme sunucusuna ulaşılamadı: " + ex.Message, "Etkinleştir");
            }
        }

        private void EtkinGoster(bool etkin)
        {
            // lblEtkin sits at the same spot as lblAnahtar, so activating swaps the key-entry row
            // for the "activated" label.
            lblAnahtar.Visible = txtAnahtar.Visible = btnEtkinlestir.Visible = !etkin;
            lblEtkin.Visible = etkin;
        }
    }
}

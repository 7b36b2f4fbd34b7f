/*
 * Runs AnaForm.Parcala and AnaForm.Tara end to end against the local page server started by
 * StandIn, setting Settings.Default values before each scan. Parcala cuts text into pieces. Tara
 * searches the pieces, groups the hits by page URL with a count, percentage and matched contents
 * for each page, and reports the overall matched share through its out parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using IntihalBulmaYazilimi.Properties;
using Xunit;

namespace IntihalBulmaYazilimi.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so StandIn.Use runs before each one, while
        /// the server behind it starts only once.
        /// </summary>
        public ScanTests()
        {
            StandIn.Use();
        }

        [Fact]
        public void NormalScanGroupsSentencesByPage()
        {
            Settings.Default.checkIntensity = 0;
            List<string> parcalar = AnaForm.Parcala(
                "Bir hipotez ancak deneyle sınandıktan sonra güçlenir. Kaynak göstermeden başkasının yazısını kullanmak intihal sayılır.\n"
                + "Akşamüstü vapurla karşıya geçmek şehir hayatının bir parçasıdır. Bu cümle hiçbir sayfada geçmeyen uydurma bir cümledir.");
            decimal oran;

            List<ResultData> sonuclar = AnaForm.Tara(parcalar, out oran);

            // Two lines of two sentences each come out as 4 pieces, so splitting happens at
            // sentence ends and not only at line breaks.
            Assert.Equal(4, parcalar.Count);
            // Three of the 4 sentences are found on some page and the invented one is not, so 3 /
            // 4 gives 75.
            Assert.Equal(75, oran);
            Assert.Equal(new[] { StandIn.Page("bilim.txt"), StandIn.Page("istanbul.txt") }, sonuclar.Select(s => s.Url));
            Assert.Equal(new[] { 2, 1 }, sonuclar.Select(s => s.Count));
            // Each page's share is its own count over all 4 pieces: 2 / 4 = 50 and 1 / 4 = 25.
            Assert.Equal(new[] { 50m, 25m }, sonuclar.Select(s => s.Percentage));
            Assert.Equal("Akşamüstü vapurla karşıya geçmek şehir hayatının bir parçasıdır.", sonuclar[1].Contents.Single());
        }

        [Fact]
        public void GelismisScanSearchesPiecesOfAccuracyWords()
        {
            // With checkIntensity 1 and accuracy 3, the seven-word sentence is cut into 3, 3 and 1
            // word groups, and all three are found on one page, giving 100.
            Settings.Default.checkIntensity = 1;
            Settings.Default.accuracy = 3;
            decimal oran;

            List<ResultData> sonuclar = AnaForm.Tara(AnaForm.Parcala("Bir hipotez ancak deneyle sınandıktan sonra güçlenir."), out oran);

            Assert.Equal(100, oran);
            Assert.Equal(new[] { "Bir hipotez ancak", "deneyle sınandıktan sonra", "güçlenir." }, sonuclar.Single().Contents);
        }

        [Fact]
        public void AnEngineThatCannotBeReachedIsPassedOverAndNoneReachedIsAnError()
        {
            Settings.Default.checkIntensity = 0;
            List<string> parcalar = AnaForm.Parcala("Bir hipotez ancak deneyle sınandıktan sonra güçlenir.");
            // FreePort hands back a port that was just released, so nothing listens on this
            // address and any engine pointed at it fails.
            string kapali = "http://127.0.0.1:" + StandIn.FreePort() + "/?q={0}";
            decimal oran;

            Settings.Default.googleUrl = kapali;
            Assert.Equal(StandIn.Page("bilim.txt"), AnaForm.Tara(parcalar, out oran).Single().Url);

            Settings.Default.bingUrl = Settings.Default.askUrl = Settings.Default.canadaUrl = kapali;
            // Once all four engines are unreachable, Tara lets the WebException through.
            Assert.Throws<WebException>(() => AnaForm.Tara(parcalar, out oran));
        }

        [Fact]
        public void EmptyTextSearchesNothing()
        {
            decimal oran;

            // Whitespace-only text yields no pieces, so there is nothing to search and the rate
            // stays 0.
            List<string> parcalar = AnaForm.Parcala("  \n ");

            Assert.Empty(parcalar);
            Assert.Empty(AnaForm.Tara(parcalar, out oran));
            Assert.Equal(0, oran);
        }
    }
}

/*
 * Checks the four SourceSearcher engine functions and KeyActivator.Activate against local HTTP
 * servers. Each engine function takes a sentence and returns a pair: the URL of the page holding
 * it as the key and the sentence as the value, or a null key when no page has it. The same theory
 * runs once for each engine through the rows from Engines.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Activation;
using IntihalBulmaYazilimi.Properties;
using SourceSearch;
using Xunit;

namespace IntihalBulmaYazilimi.Tests
{
    public class SourceSearcherTests
    {
        public SourceSearcherTests()
        {
            StandIn.Use();
        }

        /// <summary>
        /// Each row wraps one engine method as a Func so that MemberData can pass it to the theory,
        /// and a new engine needs a new row here.
        /// </summary>
        public static IEnumerable<object[]> Engines()
        {
            yield return new object[] { new Func<string, KeyValuePair<string, string>>(SourceSearcher.SearchGoogle) };
            yield return new object[] { new Func<string, KeyValuePair<string, string>>(SourceSearcher.SearchBing) };
            yield return new object[] { new Func<string, KeyValuePair<string, string>>(SourceSearcher.SearchAsk) };
            yield return new object[] { new Func<string, KeyValuePair<string, string>>(SourceSearcher.SearchCanada) };
        }

        [Theory]
        [MemberData(nameof(Engines))]
        public void EachEngineFindsThePageOfASentence(Func<string, KeyValuePair<string, string>> search)
        {
            string sentence = "İnce belli bardaklarda sunulan çay, misafirliğin vazgeçilmez bir parçasıdır.";

            KeyValuePair<string, string> found = search(sentence);

            Assert.Equal(StandIn.Page("cay.txt"), found.Key);
            Assert.Equal(sentence, found.Value);
            // The ampersand checks how the search request carries a character that has meaning
            // inside a query string.
            Assert.Equal(StandIn.Page("bilim.txt"), search("Ar & Ge harcamaları her yıl biraz daha artmaktadır.").Key);
            Assert.Null(search("Bu cümle hiçbir sayfada geçmeyen uydurma bir cümledir.").Key);
        }

        [Fact]
        public void ActivateHoldsOnlyWhenTheServerAnswersSuccess()
        {
            // Before the settings point at the listener below, Activate returns false for this
            // key.
            Assert.False(KeyActivator.Activate("ABCD-1234"));

            string prefix = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(prefix);
                server.Start();
                // The background task answers exactly one request with a Success status body. A
                // second request would get no answer.
                Task.Run(() =>
                {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("<Response><Status>Success</Status></Response>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                // The setting changes after the listener has started, so Activate's request
                // reaches it, and the using block stops the listener once the assertion is done.
                Settings.Default.PlimusActivateKeyURL = prefix + "activate?key={0}";

                Assert.True(KeyActivator.Activate("ABCD-1234"));
            }
        }
    }
}

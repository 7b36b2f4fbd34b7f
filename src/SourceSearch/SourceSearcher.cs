/*
 * Looks for a sentence on the web by asking one of four search pages for it as a quoted phrase and
 * scanning the returned HTML for a result whose title matches it. Each Search method fetches the
 * page, selects result blocks by engine-specific markup, reparses each block alone and returns the
 * first matching link paired with the sentence. The sentence and each title are normalized the
 * same way and compared by containment in either direction. When nothing matches, a default pair
 * comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using System.Web;

namespace SourceSearch
{
    class SourceSearcher
    {



        /// <summary>
        /// Each property reads the setting on every access, so a changed URL template applies to
        /// the next search.
        /// </summary>
        private static string googleUrl { get { return IntihalBulmaYazilimi.Properties.Settings.Default.googleUrl; } }
        private static string askUrl { get { return IntihalBulmaYazilimi.Properties.Settings.Default.askUrl; } }
        private static string bingUrl { get { return IntihalBulmaYazilimi.Properties.Settings.Default.bingUrl; } }
        private static string canadaUrl { get { return IntihalBulmaYazilimi.Properties.Settings.Default.canadaUrl; } }

        /// <summary>
        /// Uses the Ask results page; unlike the others it takes the link from an anchor's name
        /// attribute and the title from a separate span.
        /// </summary>
        public static KeyValuePair<string, string> SearchAsk(string sentence)
        {
            // The sentence is wrapped in double quotes before URL-encoding so it is searched as a
            // phrase, and the encoded text fills placeholder {0} of the template.
            string html = Web.PageFetcher.GetHtml(string.Format(askUrl, HttpUtility.UrlEncode("\"" + sentence + "\"")));

            HtmlAgilityPack.HtmlDocument askDoc = new HtmlAgilityPack.HtmlDocument();
            askDoc.LoadHtml(html);

            // SelectNodes gives null, not an empty collection, when nothing matches; that is what
            // the null checks throughout this class test.
            HtmlNodeCollection results = askDoc.DocumentNode.SelectNodes("//div[@class='l-mid1']");

            if (results != null)
            {
                foreach (HtmlNode item in results)
                {
                    // Each result block is reparsed into its own document because an XPath
                    // beginning with // searches from the document root; run on the item node it
                    // would find the first match on the whole page.
                    HtmlDocument itemDoc = new HtmlDocument();
                    itemDoc.LoadHtml(item.InnerHtml);

                    HtmlNodeCollection linkNode = itemDoc.DocumentNode.SelectNodes("//a[@class='l_url']");

                    if (linkNode != null)
                    {
                        string link = linkNode[0].Attributes["name"].Value;
                        string link2 = Uri.UnescapeDataString(link.Substring(link.LastIndexOf("http")));

                        linkNode = itemDoc.DocumentNode.SelectNodes("//span[@class='txt_lg l-tit-txt']");

                        if (linkNode != null)
                        {
                            // DeEntitize turns entities such as &amp; back into characters before
                            // the title is normalized.
                            string title = HtmlEntity.DeEntitize(linkNode[0].InnerText);


                            // Both strings get the same normalization: lower-case, then drop every
                            // character that is not an ASCII letter, digit, underscore or
                            // whitespace. E.g. "Şehir, güzel!" becomes "ehir gzel", since ş and ü
                            // go with the punctuation.
                            string query = Regex.Replace(sentence.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            string title2 = Regex.Replace(title.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);

                            // A title that normalizes to blank never matches; otherwise it matches
                            // when either string contains the other, so a short title found
                            // anywhere inside the query counts as a hit.
                            if (!string.IsNullOrWhiteSpace(title2) && (title2.Contains(query) || query.StartsWith(title2) || query.EndsWith(title2) || query.Contains(title2)))
                            {
                                if (!link2.StartsWith("http"))
                                {
                                    link2 = "http://" + link2;
                                }
                                // The first matching result ends the search; later results are not
                                // looked at.
                                return new KeyValuePair<string, string>(link2, sentence);
                            }

                        }
                    }

                }
            }

            // A default pair has null Key and Value, which marks that no result matched.
            return new KeyValuePair<string, string>();
        }

        public static KeyValuePair<string, string> SearchBing(string sentence)
        {
           

            string html = Web.PageFetcher.GetHtml(string.Format(bingUrl, HttpUtility.UrlEncode("\"" + sentence + "\"")));

            HtmlAgilityPack.HtmlDocument bingDoc = new HtmlAgilityPack.HtmlDocument();


            bingDoc.LoadHtml(html);

            // The class test is an exact string comparison, so an li whose class attribute lists
            // b_algo alongside other classes is not selected.
            HtmlNodeCollection results = bingDoc.DocumentNode.SelectNodes("//li[@class='b_algo']");


            if (results != null)
            {
                foreach (HtmlNode item in results)
                {
                    HtmlDocument itemDoc = new HtmlDocument();
                    itemDoc.LoadHtml(item.InnerHtml);

                    // The link is the first anchor inside an h2, but the title below is the first
                    // anchor anywhere in the block, which need not be the same element.
                    HtmlNodeCollection linkNode = itemDoc.DocumentNode.SelectNodes("//h2//a");
                    if (linkNode != null)
                    {
                        string link = linkNode[0].Attributes["href"].Value;

                        linkNode = itemDoc.DocumentNode.SelectNodes("//a");
                        if (linkNode != null)
                        {
                            string title = HtmlEntity.DeEntitize(linkNode[0].InnerText);

                            string query = Regex.Replace(sentence.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            string title2 = Regex.Replace(title.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            if (!string.IsNullOrWhiteSpace(title2) && (title2.Contains(query) || query.StartsWith(title2) || query.EndsWith(title2) || query.Contains(title2)))
                            {
                                if (!link.StartsWith("http"))
                                {
                                    link = "http://" + link;
                                }        
                                return new KeyValuePair<string, string>(link, sentence);
                            }

                        }
                    }
                }
            }



            return new KeyValuePair<string, string>();
        }

        public static KeyValuePair<string, string> SearchCanada(string sentence)
        {

            string html = Web.PageFetcher.GetHtml(string.Format(canadaUrl, HttpUtility.UrlEncode("\"" + sentence + "\"")));

            HtmlAgilityPack.HtmlDocument canadaDoc = new HtmlAgilityPack.HtmlDocument();

 

            canadaDoc.LoadHtml(html);

            // Parses the page with the same markup and steps as the Bing search; only the URL
            // template differs.
            HtmlNodeCollection results = canadaDoc.DocumentNode.SelectNodes("//li[@class='b_algo']");

       

            if (results != null)
            {
                foreach (HtmlNode item in results)
                {
                    HtmlDocument itemDoc = new HtmlDocument();
                    itemDoc.LoadHtml(item.InnerHtml); 


                    HtmlNodeCollection linkNode = itemDoc.DocumentNode.SelectNodes("//h2//a");
                    if (linkNode != null)
                    {
                        string link = linkNode[0].Attributes["href"].Value;

                        linkNode = itemDoc.DocumentNode.SelectNodes("//a");

                        if (linkNode != null)
                        {
                            string title = HtmlEntity.DeEntitize(linkNode[0].InnerText);

                            string query = Regex.Replace(sentence.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            string title2 = Regex.Replace(title.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            if (!string.IsNullOrWhiteSpace(title2) && (title2.Contains(query) || query.StartsWith(title2) || query.EndsWith(title2) || query.Contains(title2)))
                            {
                                if (!link.StartsWith("http"))
                                {
                                    link = "http://" + link;
                                }
                                return new KeyValuePair<string, string>(link, sentence);
                            }

                        }
                    }
                }
            }

            return new KeyValuePair<string, string>();
        }

        public static KeyValuePair<string, string> SearchGoogle(string sentence)
        {
            // The second placeholder, the result offset in the default template, is filled with an
            // empty string.
            string html = Web.PageFetcher.GetHtml(string.Format(googleUrl, HttpUtility.UrlEncode("\"" + sentence + "\""), ""));

            HtmlAgilityPack.HtmlDocument googleDoc = new HtmlAgilityPack.HtmlDocument();


            googleDoc.LoadHtml(html);

            // Results are li elements with class exactly g; here the title is matched first and
            // the link is read only after a hit.
            HtmlNodeCollection results = googleDoc.DocumentNode.SelectNodes("//li[@class='g']");


            if (results != null)
            {
                foreach (HtmlNode item in results)
                {
                    HtmlDocument itemDoc = new HtmlDocument();
                    itemDoc.LoadHtml(item.InnerHtml);


                    HtmlNodeCollection titleNode = itemDoc.DocumentNode.SelectNodes("//h3[@class='r']");

                    if (titleNode != null)
                    {
                   

                        string title = HtmlEntity.DeEntitize(titleNode[0].InnerText);

                            string query = Regex.Replace(sentence.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            string title2 = Regex.Replace(title.ToLower(), @"[^A-Za-z0-9_\s]", string.Empty).Replace("ı", string.Empty).Replace("ö", string.Empty);
                            if (!string.IsNullOrWhiteSpace(title2) && (title2.Contains(query) || query.StartsWith(title2) || query.EndsWith(title2) || query.Contains(title2)))
                            {
                                // Takes the first anchor under any h3 in the block; if there is
                                // none, SelectNodes returns null and indexing it throws.
                                string link = itemDoc.DocumentNode.SelectNodes("//h3//a")[0].Attributes["href"].Value;
                                // A link containing <span is passed over, and the loop continues
                                // with the next result instead of returning.
                                if(!link.Contains("<span"))
                                {
                                   
                          
                                    if (!link.StartsWith("http"))
                                    {
                                        link = "http://" + link;
                                    }

                                    return new KeyValuePair<string, string>(link, sentence);
                                }

                                
                                

                            }
                        
                    }
                }
            }

            // Reached when no result both matched and gave a usable link.
            return new KeyValuePair<string, string>();
        }

 
    }
}

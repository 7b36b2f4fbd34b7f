/*
 * Downloads a page as a string, sending a browser-like User-Agent header, and turns any failure
 * into a WebException whose inner exception is the original error.
 */
using HtmlAgilityPack;
using System;
using System.Net;
using System.IO;
using System.Web;


namespace Web
{
    class PageFetcher
    {
        public static string GetHtml(string url)
        {
            string html = "";

            
            try
            {
                WebClient client = new WebClient();
      
                client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US; rv:1.9.2.13) Gecko/20101203 Firefox/3.6.13 ( .NET CLR 3.5.30729)");

                using (Stream stream = client.OpenRead(url))
                using (StreamReader reader = new StreamReader(stream))
                {
                    html = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // Callers therefore see a WebException for every error here, including a malformed
                // URL, with the message copied from the original.
                throw new WebException(e.Message, e);
            }

            return html;

        }

    }
}

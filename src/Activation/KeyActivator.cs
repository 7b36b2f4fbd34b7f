/*
 * Activates a license key by fetching an XML reply from the activation URL setting with the key
 * filled in. It reports success only when the first Status element's text is exactly Success.
 */
using System;
using System.Xml;

namespace Activation
{
    class KeyActivator
    {
        public static bool Activate(string key)
        {
            // The key fills placeholder {0} of the URL template. A fetch failure throws a
            // WebException here, outside the try below, and reaches the caller.
            string xmlDoc = Web.PageFetcher.GetHtml(string.Format(IntihalBulmaYazilimi.Properties.Settings.Default.PlimusActivateKeyURL, key)); 
            
                
            bool isflag;

            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(xmlDoc);
                
                XmlNodeList status = document.GetElementsByTagName("Status");
                XmlNodeList responseCode = document.GetElementsByTagName("ResponseCode");
                XmlNodeList message = document.GetElementsByTagName("Message");
                
                // Only the first Status element decides, and the comparison is exact and
                // case-sensitive.
                if (status[0].InnerText.Equals("Success"))
                    isflag = true;
                else
                    isflag = false;
                
            }
            catch (Exception ex)
            {
                
                // Malformed XML, or no Status element (indexing the empty list throws), ends here
                // as false.
                isflag = false;
            }
               
            return isflag;
        }
        public static bool Validate(string key)
        {
            return true;
        }

    }
}

using System.Collections.Generic;

namespace IntihalBulmaYazilimi
{
    public class ResultData
    {
        public string Url;
        /// <summary>
        /// The pieces of the text found at Url; the scan creates the list.
        /// </summary>
        public List<string> Contents;
        public int Count;
        public decimal Percentage;
    }
}

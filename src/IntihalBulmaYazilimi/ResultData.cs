using System.Collections.Generic;
using IntihalBulmaYazilimi;

namespace IntihalBulmaYazilimi
{
    public class ResultData
    {
        public string Url;
        /// <summary>
        /// Null until a caller assigns it, since nothing creates the list.
        /// </summary>
        public List<string> Contents;
        public int Count;
        public decimal Percentage;
    }
}

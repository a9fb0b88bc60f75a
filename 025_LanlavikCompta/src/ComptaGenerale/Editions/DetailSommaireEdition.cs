/*
 * Serializable summary entry: a form's code, index, type and property, its list, summary and title
 * labels, a level and a page range.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract] 
    public class DetailSommaireEdition
    {
        [DataMember] 
        public string CODEFORME { get; set; }
        
        [DataMember] 
        public int IndexForme { get; set; }
        
        [DataMember] 
        public string LIBLISTE { get; set; }
        
        [DataMember] 
        public string LIBSOMMAIRE { get; set; }
        
        [DataMember] 
        public string LIBTITRE { get; set; }
        
        [DataMember] 
        public int NIVEAU { get; set; }
        
        /// <summary>
        /// PAGEDEBUT and PAGEFIN are plain ints, so an entry with no pages set reads as pages 0 to
        /// 0.
        /// </summary>
        [DataMember] 
        public int PAGEDEBUT { get; set; }
        
        [DataMember] 
        public int PAGEFIN { get; set; }
        
        [DataMember] 
        public string PROPFORME { get; set; }
        
        [DataMember] 
        public string TYPEFORME { get; set; }
    }
}

/*
 * Generic parameter record keyed by Code. It carries Colla and Site, a label, two text values, two
 * nullable integer values and a memo.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class CParac
    {
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        [DataMember]
        public string Colla { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public string Lib { get; set; }

        [DataMember]
        public string Va1 { get; set; }

        [DataMember]
        public string Va2 { get; set; }

        /// <summary>
        /// Nullable, so an absent numeric value stays distinct from zero.
        /// </summary>
        [DataMember]
        public int? Vn1 { get; set; }

        [DataMember]
        public int? Vn2 { get; set; }

        [DataMember]
        public string Memo { get; set; }
    }
}

/*
 * Data contract carrying a folder's identity data for synchronisation. It holds registration
 * numbers and places, tax and VAT numbers, an activity code and label, company dates, accounting
 * flags, a domain number, and folder and title identifiers. Every member is a DataMember, so
 * adding or renaming one changes the serialized shape that both sides must share.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.Common
{
    [DataContract]
    public class ParametresSynchroDossier
    {
        [DataMember]
        public string Carev { get; set; }
        /// <summary>
        /// Nullable dates let an unknown cessation or creation date serialize as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime? CessationDate { get; set; }
        [DataMember]
        public string CodeAPE2 { get; set; }
        [DataMember]
        public string CodeTiers { get; set; }
        [DataMember]
        public bool ComptaCentr { get; set; }
        [DataMember]
        public bool ComptaGC { get; set; }
        [DataMember]
        public bool CreationCO { get; set; }
        [DataMember]
        public System.DateTime? CreationDate { get; set; }
        [DataMember]
        public System.DateTime? DateInscriptionRCS { get; set; }
        [DataMember]
        public System.DateTime? DateInscriptionRM { get; set; }
        [DataMember]
        public bool Etalon { get; set; }
        [DataMember]
        public int IdDomaine { get; set; }
        /// <summary>
        /// Guid members such as DossierId and IdTitre serialize as Guid.Empty when never assigned,
        /// so an unset value cannot be told apart from an empty one.
        /// </summary>
        [DataMember]
        public System.Guid DossierId { get; set; }
        [DataMember]
        public string LibelleActivite { get; set; }
        [DataMember]
        public string LieuInscriptionRCS { get; set; }
        [DataMember]
        public string LieuInscriptionRM { get; set; }
        [DataMember]
        public string NrFiscal { get; set; }
        [DataMember]
        public string NrNationalEmetteur { get; set; }
        [DataMember]
        public string NrRCS { get; set; }
        [DataMember]
        public string NrRM { get; set; }
        [DataMember]
        public string NrTvaIntracommunautaire { get; set; }
        [DataMember]
        public int NrVersCpta { get; set; }
        [DataMember]
        public string TypeDossierCode { get; set; }
        [DataMember]
        public string Refis { get; set; }
        [DataMember]
        public string Siren { get; set; }
        [DataMember]
        public System.Guid IdTitre { get; set; }
        [DataMember]
        public string Fojur { get; set; }
    }
}

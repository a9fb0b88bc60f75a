/*
 * A data contract holding a dossier's parameters, passed to the synchronization operation. It
 * contains no logic, only auto-properties. Each one is a DataMember with no Name, so it is
 * serialized under its property name. Dates that may be absent are nullable DateTime. The bool,
 * int and Guid members are value types, so a sender that leaves one out yields false, 0 or
 * Guid.Empty.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common.Dossiers
{
    /// <summary>
    /// Paramètres d'un dossier échangés par le service externe lors de sa synchronisation.
    /// </summary>
    [DataContract]
    public class ParametresSynchroDossierV1
    {
        [DataMember]
        public string Carev { get; set; }
        /// <summary>
        /// Null means no cessation date. It is not the same as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? CessationDate { get; set; }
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
        public DateTime? CreationDate { get; set; }
        [DataMember]
        public DateTime? DateInscriptionRCS { get; set; }
        [DataMember]
        public DateTime? DateInscriptionRM { get; set; }
        [DataMember]
        public bool Etalon { get; set; }
        /// <summary>
        /// A non-nullable int, so an omitted domain reads as 0.
        /// </summary>
        [DataMember]
        public int IdDomaine { get; set; }
        /// <summary>
        /// Guid is not nullable here, so a missing identifier arrives as Guid.Empty and not as
        /// null.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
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
        /// <summary>
        /// Like DossierId, this cannot be null, and an absent value reads as Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid IdTitre { get; set; }
        [DataMember]
        public string Fojur { get; set; }
    }
}

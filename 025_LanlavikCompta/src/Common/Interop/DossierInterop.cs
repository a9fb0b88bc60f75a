/*
 * Flat, serializable record of a dossier and its company: identity, activity codes, accounting
 * flags, creation and cessation dates, and registration numbers. Members are written in the order
 * of their Order value, not in the order they are declared, so IdEntreprise comes first at 0 and
 * Code second at 1.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Interop
{
    [DataContract(Namespace = "")]
    public class DossierInterop
    {
        /// <summary>
        /// Order 2 puts Carev right after Code in the output, although it is declared first.
        /// </summary>
        [DataMember(Order = 2)]
        public string Carev { get; set; }
        
        /// <summary>
        /// This date is kept as a string, as are CreationDate and the RCS and RM inscription dates,
        /// so this type does no date parsing or format check.
        /// </summary>
        [DataMember(Order = 15)]
        public string CessationDate { get; set; }

        [DataMember(Order = 1)]
        public string Code { get; set; }

        [DataMember(Order = 4)]
        public string CodeAPE2 { get; set; }

        [DataMember(Order = 7)]
        public bool ComptaCentr { get; set; }

        [DataMember(Order = 8)]
        public bool ComptaGC { get; set; }

        [DataMember(Order = 12)]
        public bool CreationCO { get; set; }

        [DataMember(Order = 14)]
        public string CreationDate { get; set; }

        [DataMember(Order = 20)]
        public string DateInscriptionRCS { get; set; }

        [DataMember(Order = 23)]
        public string DateInscriptionRM { get; set; }

        [DataMember(Order = 9)]
        public bool Etalon { get; set; }

        [DataMember(Order = 6)]
        public int IdDomaine { get; set; }

        /// <summary>
        /// Order 0: the company's Guid is the first element written, ahead of the dossier Code.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid IdEntreprise { get; set; }

        /// <summary>
        /// Refis - activité principale
        /// </summary>
        [DataMember(Order = 5)]
        public string LibelleActivite { get; set; }

        [DataMember(Order = 21)]
        public string LieuInscriptionRCS { get; set; }

        [DataMember(Order = 24)]
        public string LieuInscriptionRM { get; set; }

        /// <summary>
        /// Identification numbers such as NrFiscal, Siren and the RCS and RM numbers are strings,
        /// which keeps any leading zeros.
        /// </summary>
        [DataMember(Order = 17)]
        public string NrFiscal { get; set; }

        [DataMember(Order = 18)]
        public string NrNationalEmetteur { get; set; }

        [DataMember(Order = 19)]
        public string NrRCS { get; set; }

        [DataMember(Order = 22)]
        public string NrRM { get; set; }

        [DataMember(Order = 16)]
        public string NrTvaIntracommunautaire { get; set; }

        [DataMember(Order = 11)]
        public int NrVersCpta { get; set; }

        [DataMember(Order = 10)]
        public string TypeDossierCode { get; set; }

        /// <summary>
        /// Code d'activité (Code à 4 caractères)
        /// </summary>
        [DataMember(Order = 3)]
        public string Refis { get; set; }

        [DataMember(Order = 13)]
        public string Siren { get; set; }

        [DataMember(Order = 25)]
        public string IdTitre { get; set; }

        [DataMember(Order = 27)]
        public string Fojur { get; set; }
    }
}

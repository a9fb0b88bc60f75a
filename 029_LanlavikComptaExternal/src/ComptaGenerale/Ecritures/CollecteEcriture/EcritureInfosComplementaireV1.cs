using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations complémentaires d'une écriture échangée
    /// </summary>
    [DataContract]
    public class EcritureInfosComplementaireV1
    {
        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Numéro fiscal
        /// </summary>
        [DataMember]
        public string NoFiscal { get; set; }

        /// <summary>
        /// Numéro de transfert
        /// </summary>
        [DataMember]
        public int? NoTransfert { get; set; }

        /// <summary>
        /// Collaborateur de création
        /// </summary>
        [DataMember]
        public string CollaCreation { get; set; }

        /// <summary>
        /// Site de création
        /// </summary>
        [DataMember]
        public string SiteCreation { get; set; }

        /// <summary>
        /// Date de création
        /// </summary>
        [DataMember]
        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// Date de dernière modification
        /// </summary>
        [DataMember]
        public DateTime? DateDernierModif { get; set; }

        /// <summary>
        /// Date de validation
        /// </summary>
        [DataMember]
        public DateTime? DateValidation { get; set; }

        /// <summary>
        /// Code de la devise
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        /// Taux de change
        /// </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }

        /// <summary>
        /// Montant au débit en devise
        /// </summary>
        [DataMember]
        public decimal? MontantDebitDevise { get; set; }

        /// <summary>
        /// Montant au crédit en devise
        /// </summary>
        [DataMember]
        public decimal? MontantCreditDevise { get; set; }

        /// <summary>
        /// L'écriture est dans une déclaration de TVA
        /// </summary>
        [DataMember]
        public bool EstDansDeclTVA { get; set; }

        /// <summary>
        /// L'écriture a été exportée
        /// </summary>
        [DataMember]
        public bool EstExporte { get; set; }

        /// <summary>
        /// L'écriture est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// L'écriture est validée
        /// </summary>
        [DataMember]
        public bool EstValide { get; set; }

        /// <summary>
        /// Masque de saisie de l'écriture
        /// </summary>
        [DataMember]
        public MasqueSaisieEcritureV1? MasqueSaisieEcriture { get; set; }

        /// <summary>
        /// Origine de l'écriture
        /// </summary>
        [DataMember]
        public OrigineEcritureV1 OrigineEcriture { get; set; }
    }
}

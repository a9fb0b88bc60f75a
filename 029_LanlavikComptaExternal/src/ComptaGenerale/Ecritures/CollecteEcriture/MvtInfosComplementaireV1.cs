using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations complémentaires d'un mouvement échangé
    /// </summary>
    [DataContract]
    public class MvtInfosComplementaireV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Date d'origine
        /// </summary>
        [DataMember]
        public DateTime? DateOrigine { get; set; }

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
        /// Le mouvement est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Le mouvement est verrouillé
        /// </summary>
        [DataMember]
        public bool EstVerrouille { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Mouvement d'une opération de relevé bancaire échangée
    /// </summary>
    [DataContract]
    public class MouvementReleveV1
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'opération
        /// </summary>
        [DataMember]
        public Guid OperationReleveId { get; set; }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int NoOrdre { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        [DataMember]
        public Guid? TvaId { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? TauxTva { get; set; }

        /// <summary>
        /// Montant de TVA au débit
        /// </summary>
        [DataMember]
        public decimal? MontantTvaDebit { get; set; }

        /// <summary>
        /// Montant de TVA au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantTvaCredit { get; set; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2
        /// </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Première date libre
        /// </summary>
        [DataMember]
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Seconde date libre
        /// </summary>
        [DataMember]
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Affectations analytiques du mouvement
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnalytiqueV1> ListeAffectationAnalytique { get; set; }
    }
}

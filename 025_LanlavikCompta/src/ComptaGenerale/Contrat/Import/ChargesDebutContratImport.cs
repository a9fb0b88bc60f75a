using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représente les CCA et CAP sur les charges de début de contrat (debut = sur la période en cours du contrat en fonction de la nature du contrat)
    /// </summary>
    [DataContract]
    public class ChargesDebutContratImport
    {
        /// <summary>
        /// Montant de la CCA sur le loyer.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = false)]
        public decimal? MontantCCA_DebutLoyer { get; set; }

        /// <summary>
        /// Montant de la CAP sur le loyer.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false)]
        public decimal? MontantCAP_DebutLoyer { get; set; }

        /// <summary>
        /// Montant de la CAP sur la prestation annexe.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false)]
        public decimal? MontantCAP_DebutPrest { get; set; }

        /// <summary>
        /// Montant de la CCA sur la prestation annexe.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
        public decimal? MontantCCA_DebutPrest { get; set; }

        /// <summary>
        /// Montant de la CAP sur l'assurance pour le début de contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
        public decimal? MontantCAP_DebutAss { get; set; }

        /// <summary>
        /// Montant de la CCA sur l'assurance pour le début de contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = false)]
        public decimal? MontantCCA_DebutAss { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Représentation d'un acomptes sur un contrat.
    /// </summary>
    [DataContract]
    public class ModalitePaiementContratImport
    {
        /// <summary>
        /// Date de paiement de l'acompte.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
        public DateTime DatePaiement { get; set; }

        /// <summary>
        /// Montant de l'acompte sur les loyers.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false, Default = "0")]
        public decimal MontantLoyer { get; set; }

        /// <summary>
        /// Montant de l'acompte sur les assurances.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false)]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant de l'acompte sur les prestations annexes.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
        public decimal? MontantPrestationAnnexe { get; set; }
    }
}

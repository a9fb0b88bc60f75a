using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Modalité de paiement d'un contrat, applicable à partir de sa date
    /// </summary>
    [DataContract]
    public class ModalitePaiementContratComptable
    {
        /// <summary>
        /// Date à partir de laquelle la modalité s'applique
        /// </summary>
        [DataMember]
        public DateTime? DatePaiement { get; set; }

        /// <summary>
        /// Montant du loyer
        /// </summary>
        [DataMember]
        public decimal? MontantLoyer { get; set; }

        /// <summary>
        /// Montant de l'assurance
        /// </summary>
        [DataMember]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant des prestations annexes
        /// </summary>
        [DataMember]
        public decimal? MontantPrestationAnnexe { get; set; }
    }
}

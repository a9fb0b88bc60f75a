using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Échéance d'un contrat calculée par le moteur comptable
    /// </summary>
    [DataContract]
    public class EcheanceContratComptable
    {
        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Date de facture
        /// </summary>
        [DataMember]
        public DateTime DateFacture { get; set; }

        /// <summary>
        /// Début de la période couverte
        /// </summary>
        [DataMember]
        public DateTime DateDebutPeriode { get; set; }

        /// <summary>
        /// Fin de la période couverte
        /// </summary>
        [DataMember]
        public DateTime DateFinPeriode { get; set; }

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

        /// <summary>
        /// Montant de TVA
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Statut de l'échéance
        /// </summary>
        [DataMember]
        public EnumStatutEcheanceContrat StatutEcheanceContrat { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Échéance d'un emprunt calculée par le moteur comptable
    /// </summary>
    [DataContract]
    public class EcheanceEmpruntComptable
    {
        /// <summary>
        /// Date de l'échéance
        /// </summary>
        [DataMember]
        public DateTime? DateOrigine { get; set; }

        /// <summary>
        /// Numéro d'ordre de l'échéance à sa date
        /// </summary>
        [DataMember]
        public int? NumeroOrdre { get; set; }

        /// <summary>
        /// Taux d'intérêt annuel appliqué (en %)
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Capital restant dû avant l'échéance
        /// </summary>
        [DataMember]
        public decimal? MontantCapitalInitial { get; set; }

        /// <summary>
        /// Capital remboursé
        /// </summary>
        [DataMember]
        public decimal? MontantCapital { get; set; }

        /// <summary>
        /// Capital débloqué à l'échéance
        /// </summary>
        [DataMember]
        public decimal? MontantCapitalVerse { get; set; }

        /// <summary>
        /// Intérêts payés
        /// </summary>
        [DataMember]
        public decimal? MontantInterets { get; set; }

        /// <summary>
        /// Intérêts capitalisés (différé total)
        /// </summary>
        [DataMember]
        public decimal? MontantInteretsCapitalises { get; set; }

        /// <summary>
        /// Montant de l'assurance
        /// </summary>
        [DataMember]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant des autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantAutresFrais { get; set; }

        /// <summary>
        /// Montant du versement constant de l'échéance
        /// </summary>
        [DataMember]
        public decimal? MontantVersementConstant { get; set; }
    }
}

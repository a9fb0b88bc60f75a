using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Partie comptable d'une échéance d'emprunt, telle que la calcule le moteur d'échéancier.
    /// </summary>
    [DataContract]
    public class EcheanceEmpruntComptable
    {
        /// <summary> Numéro d'ordre de l'échéance. </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary> Date d'origine de l'échéance. </summary>
        [DataMember]
        public DateTime? DateOrigine { get; set; }

        /// <summary> Capital restant dû avant l'échéance. </summary>
        [DataMember]
        public decimal? MontantCapitalInitial { get; set; }

        /// <summary> Capital remboursé. </summary>
        [DataMember]
        public decimal? MontantCapital { get; set; }

        /// <summary> Capital versé (déblocage). </summary>
        [DataMember]
        public decimal? MontantCapitalVerse { get; set; }

        /// <summary> Intérêts. </summary>
        [DataMember]
        public decimal? MontantInterets { get; set; }

        /// <summary> Intérêts capitalisés. </summary>
        [DataMember]
        public decimal? MontantInteretsCapitalises { get; set; }

        /// <summary> Assurance. </summary>
        [DataMember]
        public decimal? MontantAssurance { get; set; }

        /// <summary> Autres frais. </summary>
        [DataMember]
        public decimal? MontantAutresFrais { get; set; }

        /// <summary> Montant du versement constant. </summary>
        [DataMember]
        public decimal? MontantVersementConstant { get; set; }

        /// <summary> Montant total prévu. </summary>
        [DataMember]
        public decimal? MontantTotalPrevu { get; set; }

        /// <summary> Taux appliqué. </summary>
        [DataMember]
        public decimal? Taux { get; set; }
    }
}

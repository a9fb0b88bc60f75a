using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Paramètres pour le calcul des montants de la balance
    /// </summary>
    [DataContract(Namespace = "")]
    public class CalculBalanceParamsInterop
    {
        /// <summary>
        /// Code familles de types de journaux
        /// </summary>
        [DataMember(Order = 0)]
        public string TypeJnl { get; set; }

        /// <summary>
        /// Compte de début
        /// </summary>
        [DataMember(Order= 1)]
        public string CptDeb { get; set; }

        /// <summary>
        /// Compte de fin
        /// </summary>
        [DataMember(Order= 2)]
        public string CptFin { get; set; }

        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember(Order= 3)]
        public DateTime DtDeb { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember(Order= 4)]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Code type d'écriture (MEC01, MEC88, MEC11)
        /// </summary>
        [DataMember(Order= 5)]
        public string TypeEcri { get; set; }

        /// <summary>
        /// Classe de journaux
        /// </summary>
        [DataMember(Order= 6)]
        public string ClasseJnl { get; set; }

        /// <summary>
        /// Type de solde (Débit, crédit ou solde)
        /// </summary>
        [DataMember(Order= 7)]
        public string TypeSolde { get; set; }

        /// <summary>
        /// Compte de début dans l'intervalle de compte NouvPla
        /// </summary>
        [DataMember(Order= 8)]
        public string CptDeb2 { get; set; }

        /// <summary>
        /// Compte de fin dans l'intervalle de compte NouvPla
        /// </summary>
        [DataMember(Order= 9)]
        public string CptFin2 { get; set; }

        /// <summary>
        /// Type de solde dans l'intervalle de compte NouvPla
        /// </summary>
        [DataMember(Order= 10)]
        public string TypeSolde2 { get; set; }

        /// <summary>
        /// La situation de la balance
        /// </summary>
        [DataMember(Order= 11)]
        public Guid SituationId { get; set; }

        /// <summary>
        /// Calculer les quantités ?
        /// </summary>
        [DataMember(Order= 12)]
        public bool CalculQte { get; set; }
    }

}

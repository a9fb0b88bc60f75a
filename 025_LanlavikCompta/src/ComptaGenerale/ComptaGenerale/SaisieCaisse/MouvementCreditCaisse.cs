using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Mouvement d'un crédit client pour un relevé de caisse
    /// </summary>
    [DataContract]
    public class MouvementCreditCaisse
    {
        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid ReleveCaisseId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Crédit client. </summary>
        [DataMember]
        public Guid CreditClientCaisseId { get; set; }

        /// <summary> Montant du crédit. </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary> Montant de l'avance. </summary>
        [DataMember]
        public decimal? MontantAvance { get; set; }

        /// <summary> Montant du remboursement. </summary>
        [DataMember]
        public decimal? MontantRemboursement { get; set; }
    }
}

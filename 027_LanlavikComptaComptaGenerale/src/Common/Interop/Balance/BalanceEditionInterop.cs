using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Model de données d'une ligne d'edition d'une balance
    /// </summary>
    [DataContract(Namespace = "")]
    public class BalanceEditionInterop
    {
        /// <summary>
        /// Numero du compte
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public String Cpt { get; set; }

        /// <summary>
        /// Le type de compte
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public string TypeCompte { get; set; }

        /// <summary>
        /// Compte regroupement
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public string CptRegroupement { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public string LibelleCpt { get; set; }

        /// <summary>
        /// Situation P
        /// </summary>
        [DataMember()]
        public BalanceEditionMontantsInterop P { get; set; }

        /// <summary>
        /// Situation P-1
        /// </summary>
        [DataMember()]
        public BalanceEditionMontantsInterop PMoins1 { get; set; }

        /// <summary>
        /// Situation P-2 
        /// </summary>
        [DataMember()]
        public BalanceEditionMontantsInterop PMoins2 { get; set; }

        /// <summary>
        /// Comptes ANP
        /// </summary>
        [DataMember()]
        public BalanceEditionMontantsInterop ANP { get; set; }
    }

    /// <summary>
    /// Model de données des montants pour la balance
    /// </summary>
    [DataContract(Namespace = "")]
    public class BalanceEditionMontantsInterop
    {
        /// <summary>
        /// Cumul débit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal CumulDebit { get; set; }

        /// <summary>
        /// Cumul crédit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal CumulCredit { get; set; }

        /// <summary>
        /// Quantité 1
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte1 { get; set; }

        /// <summary>
        /// Quantité 1 débit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte1Debit { get; set; }

        /// <summary>
        /// Quantité 1 crédit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte1Credit { get; set; }

        /// <summary>
        /// Quantité 2
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte2 { get; set; }

        /// <summary>
        /// Quantité 2 débit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte2Debit { get; set; }

        /// <summary>
        /// Quantité 2 crédit
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public decimal Qte2Credit { get; set; }

        /// <summary>
        /// Le nombre de mouvements comptable de l'année supérieur ou égal au nombre de mouvements paramétré
        /// </summary>
        [XmlElement()]
        [DataMember()]
        public int NbMvt { get; set; }
    }
}

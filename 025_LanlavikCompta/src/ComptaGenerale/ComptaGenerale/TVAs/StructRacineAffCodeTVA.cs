using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Structure pour traiter les racines de compte attaché à des TVA
    /// </summary>
    [DataContract]
    public class StructRacineAffCodeTVA
    {
        /// <summary>
        /// Cumul des montants HT crédit
        /// </summary>
        [DataMember]
        public decimal? CumulHTCreditSansTaux { get; set; }

        /// <summary>
        /// Cumul des montants HT débit
        /// </summary>
        [DataMember]
        public decimal? CumulHTDebitSansTaux { get; set; }

        /// <summary>
        /// Cumul des montants TVA en crédit
        /// </summary>
        [DataMember]
        public decimal? CumulTVACredit { get; set; }

        /// <summary>
        /// Cumul des montants TVA en crédit sans taux associé
        /// </summary>
        [DataMember]
        public decimal? CumulTVACreditSansTauxRestant { get; set; }

        /// <summary>
        /// Cumul des montants TVA en débit
        /// </summary>
        [DataMember]
        public decimal? CumulTVADebit { get; set; }

        /// <summary>
        /// Cumul des montants TVA en débit sans taux associé
        /// </summary>
        [DataMember]
        public decimal? CumulTVADebitSansTauxRestant { get; set; }

        /// <summary>
        /// Cumul des montants TVA théorique en crédit
        /// </summary>
        [DataMember]
        public decimal? CumulTVATheoriqueCredit { get; set; }

        /// <summary>
        /// Cumul des montants TVA théorique en débit
        /// </summary>
        [DataMember]
        public decimal? CumulTVATheoriqueDebit { get; set; }

        /// <summary>
        /// Permet de savoir si le montant est proratisé au prorata des comptes de la liste ou non
        /// </summary>
        [DataMember]
        public bool EstProratiseParRacine { get; set; }

        /// <summary>
        /// La racine du compte
        /// </summary>
        [DataMember]
        public string RacineCompte { get; set; }

        /// <summary>
        /// Liste des compte attachée à cette racine sur laquelle on balaye (qui partage la même racine de TVA)
        /// </summary>
        [DataMember]
        public List<StructCompteAffCodeTVA> ListeCompteAffCodeTVA { get; set; }
    }
}

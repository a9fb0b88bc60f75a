using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Stocker le code TVA et taux pour les montants manquants dans Affecter les codes TVA.
    /// </summary>
    [DataContract]
    public class StructCodeTauxAffCodeTVA
    {
        /// <summary>
        /// Cumul des montants HT credit
        /// </summary>
        [DataMember]
        public decimal? CumulHTCredit { get; set; }

        /// <summary>
        /// Cumul des montants HT debit
        /// </summary>
        [DataMember]
        public decimal? CumulHTDebit { get; set; }

        /// <summary>
        /// Cumul des montants TVA théorique en crédit
        /// </summary>
        /// <remarks>
        /// Montant à crediter dans le compte de TVA
        /// </remarks>
        [DataMember]
        public decimal? CumulTVATheoriqueCredit { get; set; }

        /// <summary>
        /// Cumul des montants TVA théorique en débit
        /// </summary>
        /// <remarks>
        /// Montant à débiter dans le compte de TVA
        /// </remarks>
        [DataMember]
        public decimal? CumulTVATheoriqueDebit { get; set; }

        /// <summary>
        /// Liste des montants et comptes associés pour les mouvement HT
        /// </summary>
        [DataMember]
        public List<Mouvement> ListeMouvementsHT { get; set; }

        /// <summary>
        /// VAT rate attached to the code in TVA, used to get the theoretical VAT from the HT
        /// totals.
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// VAT code whose amounts are gathered in this structure.
        /// </summary>
        [DataMember]
        public TVA TVA { get; set; }

        /// <summary>
        /// TVA crédit a ajouter aux montants TVA en crédit
        /// </summary>
        /// <example>
        /// Si cumul TVA theo crédit = 5 et TVA crédit = 0.33 alors le cumul TVA theo crédit passe à 5.33
        /// </example>
        [DataMember]
        public decimal? TVACredit { get; set; }

        /// <summary>
        /// TVA débit à ajouter aux montants TVA en débit
        /// </summary>
        /// <example>
        /// Si cumul TVA theo débit = 8 et TVA débit = 0.75 alors le cumul TVA theo débit passe à 8.75
        /// </example>
        [DataMember]
        public decimal? TVADebit { get; set; }
    }
}

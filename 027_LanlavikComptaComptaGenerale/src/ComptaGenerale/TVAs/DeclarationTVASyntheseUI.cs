/*
 * Serialised through DataContract, each instance is one VAT-code line of a return summary. It
 * holds the code ids and labels, the HT, TVA and TTC amounts with their uncollected debit and
 * credit parts, the amounts left unpaid from earlier and the recap amounts, the computed rate and
 * VAT, the account balance, and flags for differences, exclusion and VAT on encashment. It also
 * nests recap and tiers lists.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Rights;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVASyntheseUI
    {
        [DataMember]
        public string CodeTVA { get; set; }

        [DataMember]
        public Guid DeclTVACodeId { get; set; }

        /// <summary>
        /// Nullable decimals such as Ecart, MontantTVACalcul and TauxCalcul can be null when no
        /// value exists, while plain decimals such as MontantHT default to 0, so absent and zero
        /// look the same.
        /// </summary>
        [DataMember]
        public System.Nullable<decimal> Ecart { get; set; }

        [DataMember]
        public System.Boolean EstEcartSignificatif { get; set; }

        [DataMember]
        public System.Boolean EstExcluDeclaration { get; set; }

        /// <summary>
        /// The type is a RightType from Lanlavik.Rights, not a bool, even though the name starts
        /// with Est.
        /// </summary>
        [DataMember]
        public RightType EstPossibleModifierCellule { get; set; }

        [DataMember]
        public System.Boolean EstTVASurEncaissement { get; set; }

        /// <summary>
        /// The value is a nullable FaitGenerateurTVA, so no computed value means null.
        /// </summary>
        [DataMember]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA> FaitGenerateurCalcule { get; set; }

        [Data.Key]
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public System.String LibelleTVA { get; set; }

        [DataMember]
        public System.Decimal MontantHT { get; set; }

        [DataMember]
        public System.Decimal MontantHTCreditNonEncais { get; set; }

        [DataMember]
        public System.Decimal MontantHTDebitNonEncais { get; set; }

        [DataMember]
        public System.Nullable<decimal> MontantHTNonReglePrec { get; set; }

        [DataMember]
        public System.Decimal MontantHTRecap { get; set; }

        [DataMember]
        public System.Decimal MontantTTC { get; set; }

        [DataMember]
        public System.Decimal MontantTVA { get; set; }

        [DataMember]
        public System.Nullable<decimal> MontantTVACalcul { get; set; }

        [DataMember]
        public System.Decimal MontantTVACreditNonEncais { get; set; }

        [DataMember]
        public System.Decimal MontantTVADebitNonEncais { get; set; }

        [DataMember]
        public System.Nullable<decimal> MontantTVANonReglePrec { get; set; }

        [DataMember]
        public System.Nullable<decimal> MontantTVARecap { get; set; }

        [DataMember]
        public System.Nullable<decimal> MontantTVARecapBtoC { get; set; }

        [DataMember]
        public System.Decimal SoldeCompteTVA { get; set; }

        [DataMember]
        public System.Nullable<decimal> Taux { get; set; }

        [DataMember]
        public System.Nullable<decimal> TauxCalcul { get; set; }

        [DataMember]
        public Guid TVAId { get; set; }

        /// <summary>
        /// Both lists are null until assigned; every property here carries DataMember, so all of
        /// them are serialised.
        /// </summary>
        [DataMember]
        public List<DeclarationTVASyntheseRecapUI> ListeRecap { get; set; }

        [DataMember]
        public List<DeclarationTVATiersUI> ListeTiers { get; set; }
    }
}

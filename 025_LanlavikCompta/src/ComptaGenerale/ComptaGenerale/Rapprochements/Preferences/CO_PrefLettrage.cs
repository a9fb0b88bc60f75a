/*
 * Holds the lettrage preferences as pairs of properties. Each value property is tagged with
 * PrefLettrage, which carries its TypePrefLettrage identifier, and is followed by an untagged bool
 * Est…Obligatoire flag. The value types are nullable (string, decimal?, bool?), so null can stand
 * for an unset value, while every flag reads false by default. PrefLettrageAttribute is the
 * property attribute that links a property to its enum identifier.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    public class CO_PrefLettrage
    {
        /// <summary>
        /// In every pair here the attribute's identifier matches the property's name. A new
        /// preference needs a new TypePrefLettrage member, a tagged property and its Obligatoire
        /// flag.
        /// </summary>
        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.CompteEcartReglementDebit)]
        public string CompteEcartReglementDebit { get; set; }
        /// <summary>
        /// The Obligatoire flags carry no PrefLettrage attribute, so no enum identifier is attached
        /// to them.
        /// </summary>
        public bool EstCompteEcartReglementDebitObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.CompteEcartReglementCredit)]
        public string CompteEcartReglementCredit { get; set; }
        public bool EstCompteEcartReglementCreditObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.MontantEcartReglementManuel)]
        public Decimal? MontantEcartReglementManuel { get; set; }
        public bool EstMontantEcartReglementManuelObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.MontantEcartReglementAuto)]
        public Decimal? MontantEcartReglementAuto { get; set; }
        public bool EstMontantEcartReglementAutoObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.JournalEcritureEcart)]
        public string JournalEcritureEcart { get; set; }
        public bool EstJournalEcritureEcartObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.AutoriserEcritureGestCom)]
        public bool? AutoriserEcritureGestCom { get; set; }
        public bool EstAutoriserEcritureGestComObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.LettrAvantEnvoiPrest)]
        public bool? LettrAvantEnvoiPrest { get; set; }
        public bool EstLettrAvantEnvoiPrestObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.ActiverLettrAutoEcartChange)]
        public bool? ActiverLettrAutoEcartChange { get; set; }
        public bool EstActiverLettrAutoEcartChangeObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.CptEcartChangeDebit)]
        public string CptEcartChangeDebit { get; set; }
        public bool EstCptEcartChangeDebitObligatoire { get; set; }


        [PrefLettrage(EnumIdentifiant = TypePrefLettrage.CptEcartChangeCredit)]
        public string CptEcartChangeCredit { get; set; }
        public bool EstCptEcartChangeCreditObligatoire { get; set; }
    }

    /// <summary>
    /// AttributeTargets.Property allows the attribute only on properties, and AllowMultiple = false
    /// limits each property to a single identifier. The class is sealed, so it cannot be derived
    /// from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefLettrageAttribute : PreferenceBaseAttribute, IPreferenceAttribut<TypePrefLettrage>
    {
        public TypePrefLettrage EnumIdentifiant { get; set; }
    }
}

/*
 * Holds the application-wide contract preferences as one plain object with two parallel sets of
 * properties. Each value property carries a PrefContratAttribute whose identifier is the
 * PrefContrat member of the same name. Each value property also has a partner flag named
 * Est<Name>Obligatoire that carries no attribute. The values are nullable or reference types,
 * except CtrlEcartAss and CtrlEcartPrest, so null can stand for a preference with no value, while
 * the flags are plain bools. The class holds no logic, so the pairing of the two sets rests only
 * on their names, and renaming one side needs the other renamed too.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preferences
{
    /// <summary>
    /// Classe POCO représentant la table des préférences des contrats concernant dans leur ensemble l'application
    /// </summary>
    public class CO_PrefContrat
    {
        #region Propriétés

        /// <summary>
        /// The attribute identifier and the property name stay the same word: here
        /// PrefContrat.ClotureSiNonVise ties this property to that preference.
        /// PrefContratAttribute's AllowMultiple = false limits each property to one identifier.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.ClotureSiNonVise)]
        public bool? ClotureSiNonVise { get; set; }

        /// <summary>
        /// Account-style preferences are plain strings, and this class applies no length or format
        /// check to them.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CptAmort)]
        public string CptAmort { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CptChgeFinanciere)]
        public string CptChgeFinanciere { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CreationRadicalPC)]
        public bool? CreationRadicalPC { get; set; }

        /// <summary>
        /// CtrlEcartAss, like CtrlEcartPrest below, is a non-nullable bool, unlike the other
        /// switches. It defaults to false and cannot record that the preference was never set, so
        /// an absent value and an explicit false look the same.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CtrlEcartAss)]
        public bool CtrlEcartAss { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CtrlEcartPrest)]
        public bool CtrlEcartPrest { get; set; }

        /// <summary>
        /// CtrlEcartVisa goes back to bool?, so this control keeps unset (null) apart from false,
        /// as the other switches do.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.CtrlEcartVisa)]
        public bool? CtrlEcartVisa { get; set; }

        /// <summary>
        /// Because these flags have no PrefContratAttribute, none of them has a PrefContrat
        /// identifier of its own. For example, this flag answers for ClotureSiNonVise above.
        /// </summary>
        public bool EstClotureSiNonViseObligatoire { get; set; }

        /// <summary>
        /// Being non-nullable, every flag starts as false on a newly constructed object.
        /// </summary>
        public bool EstCptAmortObligatoire { get; set; }

        public bool EstCptChgeFinanciereObligatoire { get; set; }

        public bool EstCreationRadicalPCObligatoire { get; set; }

        /// <summary>
        /// For the CtrlEcartAss pair, both the value and its flag are plain bools, so both default
        /// to false.
        /// </summary>
        public bool EstCtrlEcartAssObligatoire { get; set; }

        public bool EstCtrlEcartPrestObligatoire { get; set; }

        public bool EstCtrlEcartVisaObligatoire { get; set; }

        public bool EstGestionAnaEcritureLoyerObligatoire { get; set; }

        public bool EstGestionAnaEcritureRetraitementObligatoire { get; set; }

        public bool EstGestionAnaODClotureObligatoire { get; set; }

        /// <summary>
        /// The flags sit in the alphabetical order of their partners' names with no gaps: there are
        /// 45 flags for 45 attributed properties.
        /// </summary>
        public bool EstGestionArrondiChgeObligatoire { get; set; }

        public bool EstGestionAssObligatoire { get; set; }

        public bool EstGestionCalculChgeAssObligatoire { get; set; }

        public bool EstGestionCalculChgeLoyerObligatoire { get; set; }

        public bool EstGestionCalculChgePrestObligatoire { get; set; }

        public bool EstGestionChgeDebutExerciceSitObligatoire { get; set; }

        public bool EstGestionCoefficientSIGObligatoire { get; set; }

        public bool EstGestionEcritureLoyerObligatoire { get; set; }

        public bool EstGestionEcritureRetraitementObligatoire { get; set; }

        public bool EstGestionGroupeObligatoire { get; set; }

        public bool EstGestionImmoObligatoire { get; set; }

        public bool EstGestionNumeroOrdreObligatoire { get; set; }

        public bool EstGestionODClotureObligatoire { get; set; }

        public bool EstGestionPlafonnementDeductLoyersObligatoire { get; set; }

        public bool EstGestionPrestObligatoire { get; set; }

        public bool EstGestionTransfertLiasseObligatoire { get; set; }

        public bool EstGestionTvaNonRecuperableObligatoire { get; set; }

        public bool EstGestionTypeBienObligatoire { get; set; }

        public bool EstJournalEcritureLoyerExtObligatoire { get; set; }

        public bool EstJournalEcritureLoyerSitObligatoire { get; set; }

        public bool EstJournalEcritureRetraitementObligatoire { get; set; }

        public bool EstJournalODClotureExtObligatoire { get; set; }

        public bool EstJournalODClotureSitObligatoire { get; set; }

        public bool EstLibelleEnteteEcritureLoyerObligatoire { get; set; }

        public bool EstLibelleEnteteEcritureRetraitementObligatoire { get; set; }

        public bool EstLibelleEnteteODClotureObligatoire { get; set; }

        public bool EstLibelleMvtEcritureLoyerObligatoire { get; set; }

        public bool EstLibelleMvtEcritureRetraitementObligatoire { get; set; }

        public bool EstLibelleMvtODClotureObligatoire { get; set; }

        public bool EstListeRadicalExcluComptaObligatoire { get; set; }

        public bool EstListeRadicalNonControleObligatoire { get; set; }

        public bool EstMontantEcartTolereObligatoire { get; set; }

        public bool EstMontantSignificatifChgeObligatoire { get; set; }

        public bool EstTypeArrondiChgeIdObligatoire { get; set; }

        /// <summary>
        /// TypeCtrlEcartIdObligatoire closes the flag group, and its partner TypeCtrlEcartId is the
        /// last attributed property in the file.
        /// </summary>
        public bool EstTypeCtrlEcartIdObligatoire { get; set; }

        /// <summary>
        /// The attributed properties resume here in alphabetical order. To keep the pattern, a new
        /// preference needs a PrefContrat member, an attributed property here and a flag in the
        /// block above, all under one name.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionAnaEcritureLoyer)]
        public bool? GestionAnaEcritureLoyer { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionAnaEcritureRetraitement)]
        public bool? GestionAnaEcritureRetraitement { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionAnaODCloture)]
        public bool? GestionAnaODCloture { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionArrondiChge)]
        public bool? GestionArrondiChge { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionAss)]
        public bool? GestionAss { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionCalculChgeAss)]
        public bool? GestionCalculChgeAss { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionCalculChgeLoyer)]
        public bool? GestionCalculChgeLoyer { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionCalculChgePrest)]
        public bool? GestionCalculChgePrest { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionChgeDebutExerciceSit)]
        public bool? GestionChgeDebutExerciceSit { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionCoefficientSIG)]
        public bool? GestionCoefficientSIG { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionEcritureLoyer)]
        public bool? GestionEcritureLoyer { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionEcritureRetraitement)]
        public bool? GestionEcritureRetraitement { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionGroupe)]
        public bool? GestionGroupe { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionImmo)]
        public bool? GestionImmo { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionNumeroOrdre)]
        public bool? GestionNumeroOrdre { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionODCloture)]
        public bool? GestionODCloture { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionPlafonnementDeductLoyers)]
        public bool? GestionPlafonnementDeductLoyers { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionPrest)]
        public bool? GestionPrest { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionTransfertLiasse)]
        public bool? GestionTransfertLiasse { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionTvaNonRecuperable)]
        public bool? GestionTvaNonRecuperable { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.GestionTypeBien)]
        public bool? GestionTypeBien { get; set; }

        /// <summary>
        /// Journal and Libelle preferences are free strings. Null means no value, and an empty
        /// string is stored as given, since the auto-properties do no trimming or defaulting.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.JournalEcritureLoyerExt)]
        public string JournalEcritureLoyerExt { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.JournalEcritureLoyerSit)]
        public string JournalEcritureLoyerSit { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.JournalEcritureRetraitement)]
        public string JournalEcritureRetraitement { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.JournalODClotureExt)]
        public string JournalODClotureExt { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.JournalODClotureSit)]
        public string JournalODClotureSit { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleEnteteEcritureLoyer)]
        public string LibelleEnteteEcritureLoyer { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleEnteteEcritureRetraitement)]
        public string LibelleEnteteEcritureRetraitement { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleEnteteODCloture)]
        public string LibelleEnteteODCloture { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleMvtEcritureLoyer)]
        public string LibelleMvtEcritureLoyer { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleMvtEcritureRetraitement)]
        public string LibelleMvtEcritureRetraitement { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.LibelleMvtODCloture)]
        public string LibelleMvtODCloture { get; set; }

        /// <summary>
        /// Despite the Liste prefix, ListeRadicalExcluCompta is held as a single string, and this
        /// class does not define how its entries are separated.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.ListeRadicalExcluCompta)]
        public string ListeRadicalExcluCompta { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.ListeRadicalNonControle)]
        public string ListeRadicalNonControle { get; set; }

        /// <summary>
        /// Amount thresholds are nullable decimals, so 0 is a real value distinct from an unset
        /// null.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.MontantEcartTolere)]
        public decimal? MontantEcartTolere { get; set; }

        [PrefContratAttribute(EnumIdentifiant = PrefContrat.MontantSignificatifChge)]
        public decimal? MontantSignificatifChge { get; set; }

        /// <summary>
        /// TypeArrondiChgeId and TypeCtrlEcartId are typed as nullable enums, not as numeric ids,
        /// despite the Id suffix. Null leaves either one without a value.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.TypeArrondiChgeId)]
        public EnumArrondiMontant? TypeArrondiChgeId { get; set; }

        /// <summary>
        /// The enum type EnumTypeControleEcart constrains this value at compile time, but an
        /// integer cast to it that lies outside its defined members can still be stored.
        /// </summary>
        [PrefContratAttribute(EnumIdentifiant = PrefContrat.TypeCtrlEcartId)]
        public EnumTypeControleEcart? TypeCtrlEcartId { get; set; }

        #endregion
    }
}

/*
 * Lists the contract preferences as one DataContract enum of 82 members, each marked EnumMember,
 * so WCF data contracts carry them by name and renaming a member changes that form. Members 0 to
 * 44 have explicit values, and each carries an EnumValueDescription pairing a resource key with an
 * integer code. Those 45 codes cover 0 to 44 exactly once but in a different order from the enum
 * values, so a value and its code are not interchangeable. Members after ListeRadicalExcluCompta
 * take implicit values 45 to 81 and have no description attribute.
 */
#region Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures

using System;
using System.Collections;                      // Requis pour les HashTables.
using System.Data;                             // Requis pour la manipulation des DataSets.
using System.Reflection;
using System.Runtime.Serialization;

using System.ServiceModel; // Pour faire des services WCF

using Lanlavik.Data; // Pour DataSourceXML et EnumDescriptionAttribute
using Lanlavik.Reporting;                        // Pour utiliser un document Word.

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preferences
{
    #region Prefrences enumeration
    /// <summary>
    /// Enumération liée aux préférences des contrats.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.PrefContrat")]
    [DataContract]
    public enum PrefContrat
    {
        /// <summary>
        /// Arrondir les charges non admises en déduction sur le montant non enregistré au document.
        /// </summary>
        [EnumValueDescription("TRefTypeArrondiChgeId", 40)]
        [EnumMember]
        TypeArrondiChgeId = 0,

        /// <summary>
        /// Type de contrôle d'écart
        /// </summary>
        [EnumValueDescription("TRefTypeCtrlEcartId", 41)]
        [EnumMember]
        TypeCtrlEcartId = 1,

        /// <summary>
        /// GestionNumeroOrdre has value 2 but code 20. The second argument of EnumValueDescription
        /// is a separate numbering, so changing the enum value does not change the code, and the
        /// reverse also holds.
        /// </summary>
        [EnumValueDescription("GestionNumeroOrdre", 20)]
        [EnumMember]
        GestionNumeroOrdre = 2,

        [EnumValueDescription("GestionGroupe", 18)]
        [EnumMember]
        GestionGroupe = 3,

        [EnumValueDescription("GestionTypeBien", 25)]
        [EnumMember]
        GestionTypeBien = 4,

        [EnumValueDescription("GestionTvaNonRecuperable", 24)]
        [EnumMember]
        GestionTvaNonRecuperable = 5,

        [EnumValueDescription("GestionImmo", 19)]
        [EnumMember]
        GestionImmo = 6,

        [EnumValueDescription("GestionPlafonnementDeductLoyers", 21)]
        [EnumMember]
        GestionPlafonnementDeductLoyers = 7,

        /// <summary>
        /// GestionCoefficientSIG has value 8 and code 13. Code 8 belongs to GestionAss (value 12).
        /// </summary>
        [EnumValueDescription("GestionCoefficientSIG", 13)]
        [EnumMember]
        GestionCoefficientSIG = 8,

        [EnumValueDescription("ListeRadicalNonControle", 37)]
        [EnumMember]
        ListeRadicalNonControle = 9,

        [EnumValueDescription("GestionChgeDebutExerciceSit", 12)]
        [EnumMember]
        GestionChgeDebutExerciceSit = 10,

        [EnumValueDescription("GestionCalculChgeLoyer", 10)]
        [EnumMember]
        GestionCalculChgeLoyer = 11,

        [EnumValueDescription("GestionAss", 8)]
        [EnumMember]
        GestionAss = 12,

        [EnumValueDescription("GestionCalculChgeAss", 9)]
        [EnumMember]
        GestionCalculChgeAss = 13,

        [EnumValueDescription("GestionPrest", 22)]
        [EnumMember]
        GestionPrest = 14,

        [EnumValueDescription("GestionCalculChgePrest", 11)]
        [EnumMember]
        GestionCalculChgePrest = 15,

        [EnumValueDescription("GestionArrondiChge", 7)]
        [EnumMember]
        GestionArrondiChge = 16,

        [EnumValueDescription("MontantSignificatifChge", 39)]
        [EnumMember]
        MontantSignificatifChge = 17,

        [EnumValueDescription("CtrlEcartVisa", 14)]
        [EnumMember]
        CtrlEcartVisa = 18,

        [EnumValueDescription("MontantEcartTolere", 38)]
        [EnumMember]
        MontantEcartTolere = 19,

        [EnumValueDescription("CreationRadicalPC", 3)]
        [EnumMember]
        CreationRadicalPC = 20,

        [EnumValueDescription("GestionTransfertLiasse", 23)]
        [EnumMember]
        GestionTransfertLiasse = 21,

        /// <summary>
        /// ClotureSiNonVise holds code 0 although its value is 22. The enum's default value, 0, is
        /// TypeArrondiChgeId, not this member.
        /// </summary>
        [EnumValueDescription("ClotureSiNonVise", 0)]
        [EnumMember]
        ClotureSiNonVise = 22,

        [EnumValueDescription("GestionEcritureLoyer", 15)]
        [EnumMember]
        GestionEcritureLoyer = 23,

        [EnumValueDescription("GestionAnaEcritureLoyer", 4)]
        [EnumMember]
        GestionAnaEcritureLoyer = 24,

        /// <summary>
        /// JournalEcritureLoyerExt (25) and JournalEcritureLoyerSit (26) take codes 26 and 27. For
        /// this pair, each code is its value plus one.
        /// </summary>
        [EnumValueDescription("JournalEcritureLoyerExt", 26)]
        [EnumMember]
        JournalEcritureLoyerExt = 25,

        [EnumValueDescription("JournalEcritureLoyerSit", 27)]
        [EnumMember]
        JournalEcritureLoyerSit = 26,

        [EnumValueDescription("LibelleEnteteEcritureLoyer", 31)]
        [EnumMember]
        LibelleEnteteEcritureLoyer = 27,

        [EnumValueDescription("LibelleMvtEcritureLoyer", 34)]
        [EnumMember]
        LibelleMvtEcritureLoyer = 28,

        [EnumValueDescription("GestionODCloture", 16)]
        [EnumMember]
        GestionODCloture = 29,

        [EnumValueDescription("GestionAnaODCloture", 5)]
        [EnumMember]
        GestionAnaODCloture = 30,

        /// <summary>
        /// JournalODClotureExt (31) and JournalODClotureSit (32) take codes 28 and 29, so here each
        /// code is three below its value.
        /// </summary>
        [EnumValueDescription("JournalODClotureExt", 28)]
        [EnumMember]
        JournalODClotureExt = 31,

        [EnumValueDescription("JournalODClotureSit", 29)]
        [EnumMember]
        JournalODClotureSit = 32,

        [EnumValueDescription("LibelleEnteteODCloture", 32)]
        [EnumMember]
        LibelleEnteteODCloture = 33,

        [EnumValueDescription("LibelleMvtODCloture", 35)]
        [EnumMember]
        LibelleMvtODCloture = 34,

        [EnumValueDescription("GestionEcritureRetraitement", 17)]
        [EnumMember]
        GestionEcritureRetraitement = 35,

        [EnumValueDescription("JournalEcritureRetraitement", 30)]
        [EnumMember]
        JournalEcritureRetraitement = 36,

        [EnumValueDescription("GestionAnaEcritureRetraitement", 6)]
        [EnumMember]
        GestionAnaEcritureRetraitement = 37,

        [EnumValueDescription("LibelleEnteteEcritureRetraitement", 33)]
        [EnumMember]
        LibelleEnteteEcritureRetraitement = 38,

        [EnumValueDescription("LibelleMvtEcritureRetraitement", 36)]
        [EnumMember]
        LibelleMvtEcritureRetraitement = 39,

        /// <summary>
        /// CptAmort and CptChgeFinanciere (values 40, 41) take codes 1 and 2. Codes 40 and 41
        /// belong to TypeArrondiChgeId and TypeCtrlEcartId (values 0 and 1), so a lookup done with
        /// the wrong number lands on a different preference.
        /// </summary>
        [EnumValueDescription("CptAmort", 1)]
        [EnumMember]
        CptAmort = 40,

        [EnumValueDescription("CptChgeFinanciere", 2)]
        [EnumMember]
        CptChgeFinanciere = 41,

        /// <summary>
        /// From CtrlEcartAss to ListeRadicalExcluCompta, the code equals the enum value: 42, 43 and
        /// 44.
        /// </summary>
        [EnumValueDescription("CtrlEcartAss", 42)]
        [EnumMember]
        CtrlEcartAss = 42,

        [EnumValueDescription("CtrlEcartPrest", 43)]
        [EnumMember]
        CtrlEcartPrest = 43,

        /// <summary>
        /// At 44, this is the last explicit value. The 37 members that follow count on from it (45
        /// to 81), so changing 44 shifts all of them.
        /// </summary>
        [EnumValueDescription("ListeRadicalExcluCompta", 44)]
        [EnumMember]
        ListeRadicalExcluCompta = 44,

        /// <summary>
        /// Préférences dont les règles de préférence des contrats fixent l'accessibilité.
        /// </summary>
        [EnumMember]
        PrefContrat_CumulParite_Origine,
        /// <summary>
        /// PrefContrat_CumulParite_Devise is 46, one past PrefContrat_CumulParite_Origine at 45.
        /// Inserting, removing or reordering any member from here on renumbers every member after
        /// it.
        /// </summary>
        [EnumMember]
        PrefContrat_CumulParite_Devise,
        [EnumMember]
        PrefContrat_CumulParite_Caution,
        [EnumMember]
        PrefContrat_CumulParite_Revision,
        [EnumMember]
        PrefContrat_CumulRentabiliteDevise_Tx,
        [EnumMember]
        PrefContrat_CumulRentabiliteDevise_TotalTHT,
        [EnumMember]
        PrefContrat_CumulRentabiliteDevise_TotalTTC,
        [EnumMember]
        PrefContrat_CumulAmortissementDevise,
        /// <summary>
        /// PrefContrat_SaisieSEQuantiteArrondieNbEcheances is 53, and
        /// PrefContrat_SaisieSEQuantiteArrondieParPaliers after it is 54.
        /// </summary>
        [EnumMember]
        PrefContrat_SaisieSEQuantiteArrondieNbEcheances,
        [EnumMember]
        PrefContrat_SaisieSEQuantiteArrondieParPaliers,
        [EnumMember]
        PrefContrat_AffichercolonneDevise,
        [EnumMember]
        PrefContrat_AffichercolonnePariteOrigine,
        [EnumMember]
        PrefContrat_AppliquerAutomatiquementParite,
        [EnumMember]
        PrefContrat_RepercuterParite,
        [EnumMember]
        PrefContrat_AppliquerRevision,
        [EnumMember]
        PrefContrat_CumulRentabiliteDevise_CoefRevenu,
        [EnumMember]
        PrefContrat_CumulRentabiliteDevise_CoefRendement,
        [EnumMember]
        PrefContrat_CumulAmortissementDevise_Duree,
        [EnumMember]
        PrefContrat_CumulAmortissementDevise_Cumul,
        [EnumMember]
        PrefContrat_CumulAmortissementDevise_AnnuiteNette,
        /// <summary>
        /// PrefContrat_RepartirCumulRedevbaseSurRedevFacture is 65.
        /// </summary>
        [EnumMember]
        PrefContrat_RepartirCumulRedevbaseSurRedevFacture,
        [EnumMember]
        PrefContrat_EnregistrerDateDebutExecutionPourRevision,
        [EnumMember]
        PrefContrat_StockagePrecisionQuantiteSE,
        [EnumMember]
        PrefContrat_SaisieSaisirQuantiteManuellement,
        [EnumMember]
        PrefContrat_RepercuterTxQteFactureSurSE,
        [EnumMember]
        PrefContrat_SaisieDevLibelle_Devise,
        [EnumMember]
        PrefContrat_SaisieDevLibelle_Origine,
        [EnumMember]
        PrefContrat_SaisieDevLibelle_NatureContrat,
        [EnumMember]
        PrefContrat_SaisieDevLibelle_Exploitation,
        /// <summary>
        /// PrefContrat_SaisieDevLibelle_Article is 74, the last of the 30 PrefContrat_-prefixed
        /// members, which span 45 to 74.
        /// </summary>
        [EnumMember]
        PrefContrat_SaisieDevLibelle_Article,

        /// <summary>
        /// Journaux d'acompte et de vente (par défaut et préféré) des contrats.
        /// </summary>
        [EnumMember]
        ContratAcJournalDefaut,
        /// <summary>
        /// ContratAcJournalPrefere is 76, after ContratAcJournalDefaut at 75.
        /// </summary>
        [EnumMember]
        ContratAcJournalPrefere,
        [EnumMember]
        ContratVenteJournalDefaut,
        /// <summary>
        /// ContratVenteJournalPrefere is 78, after ContratVenteJournalDefaut at 77.
        /// </summary>
        [EnumMember]
        ContratVenteJournalPrefere,

        /// <summary>
        /// Journal d'alimentation des factures de site.
        /// </summary>
        [EnumMember]
        ContratCompteAlimFactSite,

        /// <summary>
        /// Valeurs constantes mémorisées lors de la mise à jour (montants à 4 décimales).
        /// </summary>
        [EnumMember]
        ContratMemoValeurConstanteLorsMaj,
        /// <summary>
        /// DeviseMemoValeurConstanteLorsMaj is 81, the highest value in the enum. It follows
        /// ContratMemoValeurConstanteLorsMaj at 80.
        /// </summary>
        [EnumMember]
        DeviseMemoValeurConstanteLorsMaj
    }
    #endregion
}

/*
 * Supplies the string codes that name parameterised data (perimeter, class, data code and
 * association), and uses them to build expressions that request values from the parameterisation
 * engine and then read those values back into declaration and advance-payment objects. It also
 * builds a ContexteTravail for a domain, dossier and single date, and fills its application and
 * period sub-contexts. The reading side has an order: the ObtenirListeDonneesALire methods produce
 * the expressions to evaluate, and the matching LireValeurs methods take the resulting dictionary
 * and look each value up with an expression rebuilt from the same constants. A last helper splits
 * a parameterised-data path into its declaration class, linked class, index and property.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.EDIs.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Stateless holder: every member is static, and the constants are static readonly strings, so
    /// they are combined at run time by DonneesParametreesRules.Expression rather than inlined.
    /// </summary>
    public static class DonneesParametreesTVARules
    {
        /// <summary>
        /// Perimeter code passed as the first argument of every expression built in this class.
        /// </summary>
        public static readonly string CstPerimetreSTD = "STD";
        public static readonly string CstMENUTVA = "MENUTVA";

        #region MENU TVA

        #region Déclarations TVA

        #region Constantes
        /// <summary>
        /// Class code combined with the data codes below in all declaration expressions; the
        /// declaration methods here request and read only a few of these codes.
        /// </summary>
        public static readonly string CstCodeClasseTVADeclaration = "TVADeclaration";

        /// <summary>
        /// Flag, date and mode data codes for the declaration class; none of them is read by the
        /// methods of this class.
        /// </summary>
        public static readonly string CstCodeDonneeCodeDeclaration = "CodeDeclaration";
        public static readonly string CstCodeDonneeDtDebDeclaration = "DtDebDeclaration";
        public static readonly string CstCodeDonneeDtFinDeclaration = "DtFinDeclaration";
        public static readonly string CstCodeDonneeDtFinDeclarationPrec = "DtFinDeclarationPrec";
        public static readonly string CstCodeDonneeFlEcartSignificatif = "FlEcartSignificatif";
        public static readonly string CstCodeDonneeFlLigneNonAffectee = "FlLigneNonAffectee";
        public static readonly string CstCodeDonneeModeCalculDeclaration = "ModeCalculDeclaration";
        public static readonly string CstCodeDonneeCodeModeCalculDeclaration = "CodeModeCalculDeclaration";
        public static readonly string CstCodeDonneeDtReferenceTva = "DtReferenceTva";
        public static readonly string CstCodeDonneePeriodicite = "Periodicite";
        public static readonly string CstCodeDonneePresenceCodeEncaissement = "PresenceCodeEncaissement";
        public static readonly string CstCodeDonneeCalculEncaissementManuel = "CalculEncaissementManuel";
        public static readonly string CstCodeDonneeDtDepotDeclaration = "DtDepotDeclaration";
        public static readonly string CstCodeDonneeFlCloture = "FlCloture";
        public static readonly string CstCodeDonneeFlTestTVA = "FlTestTVA";
        public static readonly string CstCodeDonneeFlEcartMontant = "FlEcartMontant";
        public static readonly string CstCodeDonneeDtDebRecherche = "DtDebRecherche";
        public static readonly string CstCodeDonneeFlDeclarationOuverte = "FlDeclarationOuverte";
        public static readonly string CstCodeDonneeFlMvtSansTva = "FlMvtSansTva";

        /// <summary>
        /// Amount codes; MtTotalAPayer, MtTotalTvaBrute, MtTotalTvaDed, MtCreditReporte and
        /// MtRbtDemande are the ones requested and read for a declaration.
        /// </summary>
        public static readonly string CstCodeDonneeMtTotalTvaBrute = "MtTotalTvaBrute";
        public static readonly string CstCodeDonneeMtTvaDeduiteReverser = "MtTvaDeduiteReverser";
        public static readonly string CstCodeDonneeMtRbtProvisionnels = "MtRbtProvisionnels";
        public static readonly string CstCodeDonneeMtTotalTvaDed = "MtTotalTvaDed";
        public static readonly string CstCodeDonneeMtCreditAnterieur = "MtCreditAnterieur";
        public static readonly string CstCodeDonneeMtOmission = "MtOmission";
        public static readonly string CstCodeDonneeMtCreditReporte = "MtCreditReporte";
        public static readonly string CstCodeDonneeMtRbtDemande = "MtRbtDemande";
        public static readonly string CstCodeDonneeMtSommeImputer = "MtSommeImputer";
        public static readonly string CstCodeDonneeMtCreditImputeAcpte = "MtCreditImputeAcpte";
        public static readonly string CstCodeDonneeMtSoldeAPayer = "MtSoldeAPayer";
        public static readonly string CstCodeDonneeMtTotalAPayer = "MtTotalAPayer";
        public static readonly string CstCodeDonneeMtTotalAcpteVerse = "MtTotalAcpteVerse";
        public static readonly string CstCodeDonneeMtSommeAjouter = "MtSommeAjouter";

        /// <summary>
        /// Transmission and EDI flags; the first two are also reused by reference in the
        /// advance-payment aliases further down.
        /// </summary>
        public static readonly string CstCodeDonneeFlTeletransDeclarationSsRglt = "FlTeletransDeclarationSsRglt";
        public static readonly string CstCodeDonneeFlEdiGenere = "FlEdiGenere";
        public static readonly string CstCodeDonneeFlEdiRbtGenere = "FlEdiRbtGenere";
        public static readonly string CstCodeDonneeFlTeletransDGI = "FlTeletransDGI";

        public static readonly string CstCodeDonneeTaxeAdar = "TaxeAdar";
        public static readonly string CstCodeDonneeTotalTaxe = "TotalTaxe";
        #endregion Constantes

        #endregion Déclarations TVA

        #region Acompte TVA

        #region Constantes

        public static readonly string CstMENUACOMPTETVA = "MENUACOMPTETVA";

        /// <summary>
        /// The string value differs from the constant name; it is the value that goes into the
        /// expression.
        /// </summary>
        public static readonly string CstCodeClasseTVAAcompteGenere = "TVAAcpteGenere";

        public static readonly string CstCodeDonneeMtAcpte = "MtAcpte";
        public static readonly string CstCodeDonneeDtDepotAcpte = "DtDepotAcpte";
        /// <summary>
        /// Same string as CstCodeDonneeMtTotalAPayer; the two stay distinct in expressions only
        /// because they are paired with different class codes.
        /// </summary>
        public static readonly string CstCodeDonneeTVAAcpteGenereMtTotalAPayer = "MtTotalAPayer";
        public static readonly string CstCodeDonneeFlGenerationAuto = "FlGenerationAuto";
        public static readonly string CstCodeDonneeMtAugAcpte = "MtAugAcpte";
        public static readonly string CstCodeDonneeMtDimAcpte = "MtDimAcpte";
        /// <summary>
        /// The string ends in "Imputer" while the constant name does not; expressions use the
        /// string.
        /// </summary>
        public static readonly string CstCodeDonneeMtExcedentAImpute = "MtExcedentAImputer";
        public static readonly string CstCodeDonneeFlSuspAcpte = "FlSuspAcpte";
        public static readonly string CstCodeDonneeMtRbtTvaInvestissements = "MtRbtTvaInvestissements";
        public static readonly string CstCodeDonneeTVAAcpteGenereFlPaiementImputation = "FlPaiementImputation";

        /// <summary>
        /// These two aliases are initialised from the declaration constants, so they always carry
        /// the same values; changing those constants changes these as well.
        /// </summary>
        public static readonly string CstCodeDonneeTVAAcompteGenereFlTeletransDeclarationSsRglt = CstCodeDonneeFlTeletransDeclarationSsRglt;
        public static readonly string CstCodeDonneeTVAAcompteGenereFlEdiGenere = CstCodeDonneeFlEdiGenere;
        public static readonly string CstCodeDonneeFlRbtInvestissement = "FlRbtInvestissement";
        /// <summary>
        /// Holds the same text as CstCodeDonneeFlEdiRbtGenere but is a separate literal, so editing
        /// one does not change the other.
        /// </summary>
        public static readonly string CstCodeDonneeAcompteFlEdiRbtGenere = "FlEdiRbtGenere";



        /// <summary>
        /// Class and data codes for bank account data.
        /// </summary>
        public static readonly string CstCodeClasseCpteBancaire = "CpteBancaire";
        public static readonly string CstCodeDonneeCompteBancaire = "CompteBancaire";
        public static readonly string CstCodeDonneeCpteNomTitulaire = "CompteNomTitulaire";
        public static readonly string CstCodeDonneeCpteBIC = "CompteBIC";
        public static readonly string CstCodeDonneeCpteIBAN = "CompteIBAN";
        public static readonly string CstCodeDonneeNumeroCpte = "NumeroCpte";
        public static readonly string CstCodeDonneeMtPrelevement = "MtPrelevement";
        public static readonly string CstCodeDonneeMtRbt = "MtRbt";

        /// <summary>
        /// Association codes passed as the fourth argument of declaration expressions; "Rbt" is
        /// shared by the carried-over credit and the refund request, while the advance-payment
        /// expressions use no association at all.
        /// </summary>
        public static readonly string CstCodeAssociationTVACol = "Collecte";
        public static readonly string CstCodeAssociationTVADed = "Deductible";
        public static readonly string CstCodeAssociationTVARbt = "Rbt";
        public static readonly string CstCodeAssociationTVAPayee = "Payee";
        public static readonly string CstCodeAssociationTVAAcompteGenere = "AcpteGenere";
        public static readonly string CstCodeAssociationTVACpteBancaire = "CpteBancaire";
        public static readonly string CstCodeAssociationTVACpteBancaireRbt = "CpteBancaireRbt";
        public static readonly string CstCodeAssociationTVAEDI = "Edi";
        public static readonly string CstCodeAssociationTVATaxAdar = "TaxAdar";
        public static readonly string CstCodeAssociationTVATaxe = "Taxe";
        public static readonly string CstCodeAssociationTVAAcpteCpteBancaire = "AcpteCpteBancaire";
        public static readonly string CstCodeAssociationTVAAcpteCpteBancaireRbt = "AcpteCpteBancaireRbt";

        #endregion Constantes

        #endregion Acompte TVA

        #endregion MENU TVA

        #region méthodes Statiques

        /// <summary>
        /// Contruire le contexte de travail
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="dossierId">Dossier</param>
        /// <param name="date">Date</param>
        /// <returns>Contexte de travail parametre</returns>
        public static ContexteTravail ContexteTravailTva(int domaineId, Guid dossierId, DateTime date)
        {
            // Builds a context reduced to one dossier, one domain and one date, with no period or
            // chart-of-accounts type selected.
            var contexteTravail = new ContexteTravail();

            // Dates et bornes
            contexteTravail.DateAPrendreEnCompte = date;
            contexteTravail.DossierId = dossierId;
            // Period and chart-of-accounts type are explicitly cleared, so the date fields alone
            // define what the context covers.
            contexteTravail.PeriodeId = null;
            contexteTravail.TypePlanComptable = null;

            // Domaines d'application
            contexteTravail.DossierDomaineId = domaineId;
            // Start and end are both the given date, so the period is a single day: a declaration
            // dated D gives the period D to D, which MettreAJourContextePeriode later copies into
            // the period entry.
            contexteTravail.DateDebutPeriode = date;
            contexteTravail.DateFinPeriode = date;

            return contexteTravail;
        } // ContexteTravailTva

        /// <summary>
        /// Contruire le contexte de travail
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="declarationTva">déclaration de TVA</param>
        /// <returns>Contexte de travail parametre</returns>
        public static ContexteTravail ContexteTravailDecl(int domaineId, DeclarationTVA declarationTva)
        {
            // The declaration's DateDeclaration is the only date used, so the context covers that
            // day alone.
            return ContexteTravailTva(domaineId, declarationTva.DossierId, declarationTva.DateDeclaration);
        } // ContexteTravailDecl

        /// <summary>
        /// Mettre à jour le contexte de travail
        /// </summary>
        /// <param name="contexteTravail">Contexte de travail parametre</param>
        /// <param name="codeCollaborateur">code du collaborateur</param>
        /// <param name="dateDuJour">Date du jour</param>
        /// <param name="nomApplication">Nom de l'application</param>
        /// <param name="versionApplication">Version de l'application</param>
        /// <param name="programPath">Chemin des progammes</param>
        public static void MettreAJourContexteApplication(ContexteTravail contexteTravail, string codeCollaborateur, DateTime dateDuJour, string nomApplication, string versionApplication, string programPath)
        {
            if (contexteTravail == null)
            {
                contexteTravail = new ContexteTravail();
            }

            // The edition sub-context is created only when missing, so an existing one keeps its
            // other members.
            if (contexteTravail.ContexteEdition == null)
            {
                contexteTravail.ContexteEdition = new ContexteTravailEdition();
            }

            // The application context is always replaced by a new object, so values set by an
            // earlier call are discarded rather than merged.
            contexteTravail.ContexteEdition.ContexteApplication = new DonneeParamCTXApplicationNonRequete();
            contexteTravail.ContexteEdition.ContexteApplication.CodeUtilisateur = codeCollaborateur;
            // Only the calendar day is kept; the time of day is dropped.
            contexteTravail.ContexteEdition.ContexteApplication.DateJour = dateDuJour.Date;
            // Both module flags are forced to false on every call, whatever they held before.
            contexteTravail.ContexteEdition.ContexteApplication.EstModuleReglFrs = false;
            contexteTravail.ContexteEdition.ContexteApplication.EstSimulateurFiscal = false;
            contexteTravail.ContexteEdition.ContexteApplication.NomApplication = nomApplication;
            contexteTravail.ContexteEdition.ContexteApplication.NumeroVersionApplication = versionApplication;
            contexteTravail.ContexteEdition.ContexteApplication.RepertoireProg = programPath;
        } // MettreAJourContexteApplication

        /// <summary>
        /// Mettre à jour les données de la période
        /// </summary>
        /// <param name="contexteTravail">Contexte de travail parametre</param>
        public static void MettreAJourContextePeriode(ContexteTravail contexteTravail)
        {
            if (contexteTravail == null)
            {
                contexteTravail = new ContexteTravail();
            }

            if (contexteTravail.ContexteEdition == null)
            {
                contexteTravail.ContexteEdition = new ContexteTravailEdition();
            }

            // Unlike the application context, the business-accounting context is created only when
            // absent and otherwise reused.
            if (contexteTravail.ContexteEdition.ContexteComptaMetier == null)
            {
                contexteTravail.ContexteEdition.ContexteComptaMetier = new DonneeParamCTXComptaMetierNonRequete();
            }

            // The period list is replaced, so after the call it holds exactly one period, whatever
            // it held before.
            contexteTravail.ContexteEdition.ContexteComptaMetier.PeriodesNonRequetees = new List<DonneeParamCTXPeriodeNonRequete>();

            var periode = new DonneeParamCTXPeriodeNonRequete();
            periode.DateDebutCalcul = contexteTravail.DateDebutPeriode;
            // DateFinPeriode is read with .Value, which throws InvalidOperationException when it
            // is null; contexts built by ContexteTravailTva always set it.
            periode.DateFinCalcul = contexteTravail.DateFinPeriode.Value;
            periode.TypePeriode = "P";
            contexteTravail.ContexteEdition.ContexteComptaMetier.PeriodesNonRequetees.Add(periode);
        } // MettreAJourContextePeriode

        /// <summary>
        /// Contruire le contexte de travail
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="dossierId">Dossier</param>
        /// <param name="dtFinDeclPrecedente">Date de fin de la declaration precedente</param>
        /// <returns>Contexte de travail parametre</returns>
        public static ContexteTravail ContexteTravailDeclPrecedente(int domaineId, Guid dossierId, DateTime? dtFinDeclPrecedente)
        {
            // With no previous end date there is no context to build, so callers must handle a
            // null result.
            if (dtFinDeclPrecedente.HasValue)
            {
                return ContexteTravailTva(domaineId, dossierId, dtFinDeclPrecedente.Value);
            }

            return null;
        } // ContexteTravailDeclPrecedente

        /// <summary>
        /// Contruire le contexte de travail Acompte TVA
        /// </summary>
        /// <param name="domaineId">domaine</param>
        /// <param name="acompteTVA">Acompte de TVA </param>
        /// <returns>Contexte de travail parametre sur l'acompte TVA</returns>
        public static ContexteTravail ContexteTravailAcompte(int domaineId, AcompteTVA acompteTVA)
        {
            // The advance payment's DtAcompte is used as the single-day date of the context.
            return ContexteTravailTva(domaineId, acompteTVA.DossierId, acompteTVA.DtAcompte);
        } // ContexteTravailAcompte

        #endregion méthodes Statiques

        #region Transformations des objets

        /// <summary>
        /// Lire les données nécessaires à la construction de la déclaration TVA
        /// </summary>
        /// <param name="declarationTva">Déclaration de TVA</param>
        /// <returns>Expressions des données à lire</returns>
        public static List<string> ObtenirListeDonneesALireDeclTVA(DeclarationTVA declarationTva)
        {
            var listeDonneesALire = new List<string>();
            // A declaration in the Supprimee state gets an empty list, so the engine is asked for
            // nothing.
            if (declarationTva.EtatDecl != EtatDeclarationTVA.Supprimee)
            {
                // The first five expressions carry an association code and match one for one the
                // expressions rebuilt in LireValeursDeclTva; changing the arguments on one side
                // requires the same change on the other.
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalAPayer, CstCodeAssociationTVAPayee));
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalTvaBrute, CstCodeAssociationTVACol));
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalTvaDed, CstCodeAssociationTVADed));
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtCreditReporte, CstCodeAssociationTVARbt));
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtRbtDemande, CstCodeAssociationTVARbt));
                // This flag expression is built from three parts only, with no association code.
                listeDonneesALire.Add(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeFlTestTVA));
            }
            return listeDonneesALire;
        } // ObtenirListeDonneesALireDeclTVA

        /// <summary>
        /// Lire les valeurs de la déclaration TVA
        /// </summary>
        /// <param name="declarationTva">Déclaration de TVA</param>
        /// <param name="listeDonnees">Liste des données retournées par le moteur de paramétrage</param>
        public static void LireValeursDeclTva(DeclarationTVA declarationTva, Dictionary<string, object> listeDonnees)
        {
            // Each value is looked up with an expression rebuilt from the same four constants used
            // when requesting it, and assigned as a nullable decimal to the matching declaration
            // amount.
            declarationTva.MontantADecaisser = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalAPayer, CstCodeAssociationTVAPayee), listeDonnees);
            declarationTva.MontantTVABrute = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalTvaBrute, CstCodeAssociationTVACol), listeDonnees);
            declarationTva.MontantTVADeductible = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtTotalTvaDed, CstCodeAssociationTVADed), listeDonnees);
            declarationTva.MontantAReporter = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtCreditReporte, CstCodeAssociationTVARbt), listeDonnees);
            // The refund request and the carried-over credit share the "Rbt" association and
            // differ only by data code.
            declarationTva.MontantARembourser = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVADeclaration, CstCodeDonneeMtRbtDemande, CstCodeAssociationTVARbt), listeDonnees);
        } // LireValeursDeclTva

        /// <summary>
        /// Lire les données nécessaires à la construction de l'acompte TVA
        /// </summary>
        /// <returns>Expressions des données à lire</returns>
        public static List<string> ObtenirListeDonneesALireAcompteTVA()
        {
            // Seven expressions, all built on the advance-payment class with no association code;
            // LireValeursAcompteTva reads each one back with identical arguments.
            var listeDonneesALire = new List<string>
            {
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeTVAAcpteGenereMtTotalAPayer),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtAugAcpte),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtDimAcpte),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtExcedentAImpute),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeFlSuspAcpte),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtRbtTvaInvestissements),
                DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeTVAAcpteGenereFlPaiementImputation)
            };
            return listeDonneesALire;
        } // ObtenirListeDonneesALireAcompteTVA

        /// <summary>
        /// Lire les valeurs de l'acompte TVA
        /// </summary>
        /// <param name="acompte">Acompte TVA</param>
        /// <param name="listeDonnees">Liste des données retournées par le moteur de paramétrage</param>
        public static void LireValeursAcompteTva(AcompteTVA acompte, Dictionary<string, object> listeDonnees)
        {
            // The chained assignment gives MtDeclare and MtAPayer the same value read for the
            // total to pay, null included.
            acompte.MtAPayer = acompte.MtDeclare = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeTVAAcpteGenereMtTotalAPayer), listeDonnees);
            decimal? augmentationAcompte = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtAugAcpte), listeDonnees);
            decimal? diminutionAcompte = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtDimAcpte), listeDonnees);
            // Net adjustment is increase minus decrease, with a missing side counted as zero: 100
            // and 30 give 70, null and 30 give -30, and when both are null the result stays null
            // rather than 0.
            acompte.ModulationAjustement = augmentationAcompte.HasValue || diminutionAcompte.HasValue ? augmentationAcompte.GetValueOrDefault() - diminutionAcompte.GetValueOrDefault() : (decimal?)null;
            acompte.ExcedentsImputes = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtExcedentAImpute), listeDonnees);
            // Boolean flags are read as nullable, so an absent value stays null instead of
            // becoming false.
            acompte.EstAcompteSuspendu = DonneesParametreesRules.LireValeurNullableParExpression<bool>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeFlSuspAcpte), listeDonnees);
            acompte.RembTVAImmos = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeMtRbtTvaInvestissements), listeDonnees);
            // The payment-by-offset flag is read from the same expression requested last in
            // ObtenirListeDonneesALireAcompteTVA.
            acompte.ImputationCreanceFiscale = DonneesParametreesRules.LireValeurNullableParExpression<bool>(DonneesParametreesRules.Expression(CstPerimetreSTD, CstCodeClasseTVAAcompteGenere, CstCodeDonneeTVAAcpteGenereFlPaiementImputation), listeDonnees);
        } // LireValeursAcompteTva

        #endregion Transformations des objets

        #region Détail des paramétrages

        /// <summary>
        /// Obtenir les détails d'un paramétrage
        /// </summary>
        /// <param name="donneesParametree">Paramétrage</param>
        /// <returns>Détail du paramétrage</returns>
        public static DetailDonneeParametreeIterable ObtenirDetailDonneeParametreeIterable(string donneesParametree)
        {
            // Splits a path shaped like "Decl.Ns.Classe[2].Prop", which must contain a '.', then a
            // '[', then a ']', in that order; each step searches with the shared default match
            // timeout, so a search that runs too long throws RegexMatchTimeoutException.
            var detailDonnee = new DetailDonneeParametreeIterable();
            var findedIndex = Regex.Match(donneesParametree, "[.]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            // The text before the first '.' is the declaration class, "Decl" in the example; the
            // rest, "Ns.Classe[2].Prop", is kept for the next steps.
            detailDonnee.ClasseDeclaration = donneesParametree.Substring(0, findedIndex.Index);
            donneesParametree = donneesParametree.Substring(findedIndex.Index + 1);

            findedIndex = Regex.Match(donneesParametree, "[[]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            // Everything before the first '[' is the qualified linked class, "Ns.Classe".
            string classLiee = donneesParametree.Substring(0, findedIndex.Index);
            // That text contains no '[', so the split gives one element when no ']' precedes the
            // '['; its last dot-separated segment is kept, so "Ns.Classe" becomes "Classe".
            detailDonnee.ClasseLiee = classLiee.Split('[').First(x => !Regex.IsMatch(x, "[]]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout)).Split('.').Last();

            donneesParametree = donneesParametree.Substring(findedIndex.Index + 1);
            findedIndex = Regex.Match(donneesParametree, "[]]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            // The text between '[' and the next ']' is kept as a string, "2" in the example, and
            // is not parsed as a number.
            detailDonnee.IndicePropriete = donneesParametree.Substring(0, findedIndex.Index);

            donneesParametree = donneesParametree.Substring(findedIndex.Index + 1);
            findedIndex = Regex.Match(donneesParametree, "[.]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            // The property is everything after the first '.' following ']', so ".Prop" gives
            // "Prop" and ".Prop.Sub" gives "Prop.Sub".
            detailDonnee.Propriete = donneesParametree.Substring(findedIndex.Index + 1);

            return detailDonnee;
        }
        #endregion Détail des paramétrages
    } // Fin de la classe DonneesParametreesTVARules
} // Fin du namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs

/*
 * Maps declarations between the business model and the UI model, finds which expected codes have
 * no declaration yet, and builds the parameters and file name used to generate an EDI file.
 * CreerParametreGenerationEdiRule combines the caller's values with the domain and client from
 * ClientContext.Current. It hands the scenario and procedure choice to the two private helpers.
 * The scenario depends on the installed licence's operating mode, so the same input can give
 * different parameters on cloud, hybrid and on-premise installations.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Règles métiers des déclarations EDI
    /// </summary>
    public static partial class DeclarationEDIRules
    {
        /// <summary>
        /// Convertit une déclaration métier en déclaration UI.
        /// </summary>
        public static DeclarationEDIUI ConvertirDeclarationVersUI(Declaration declaration)
        {
            // Only the fields shown are copied; the libellé, the parametrage code and the
            // automatic flags are not carried to the UI object.
            return new DeclarationEDIUI
            {
                Id = declaration.Id,
                CodeLiasse = declaration.Code,
                DateGeneration = declaration.DateGenerationEDI,
                DossierId = declaration.DossierId,
                EtatDeclaration = declaration.EtatEnvoi,
                PeriodeId = declaration.PeriodeId
            };
        }

        /// <summary>
        /// Convertit une déclaration UI en déclaration métier.
        /// </summary>
        public static Declaration ConvertirDeclarationUIVersDeclaration(DeclarationEDIUI declarationUI, string libelle, string declParamCode)
        {
            // Both dates take the current local time instead of any date from the UI object, and
            // the creation and no-payment flags are always set to true.
            return new Declaration
            {
                Id = declarationUI.Id,
                Code = declarationUI.CodeLiasse,
                DateGenerationEDI = DateTime.Now,
                DossierId = declarationUI.DossierId,
                EtatEnvoi = declarationUI.EtatDeclaration,
                PeriodeId = declarationUI.PeriodeId,
                EstCreationAuto = true,
                EstEnvoiSansReglement = true,
                Libelle = libelle,
                DeclarationParametrageCode = declParamCode,
                DateDeclaration = DateTime.Now
            };
        }


        public static List<string> ObtenirCodesEtatManquant(List<string> codesEtat, List<Declaration> declarations)
        {
            // No copy is made: the caller's list is the one trimmed and returned.
            List<string> codesEtatResultat = codesEtat;

            foreach (Declaration dec in declarations)
            {
                // Remove drops only the first matching entry, so a code listed twice in codesEtat
                // stays once after one matching declaration; codes with no declaration are left in
                // place.
                codesEtatResultat.Remove(dec.Code);
            }

            return codesEtatResultat;
        }

        public static GenererFichierEdiParam CreerParametreGenerationEdiRule(string codeLiasse, string codeDossier, Guid dossierId, DateTime dateFinPeriode, string millesime, string destinataires, string codeProcedure)
        {
            // The domain and client ids come from the current client context, so a context must be
            // set before calling.
            return new GenererFichierEdiParam
            {
                IdDomaine = ClientContext.Current.DomainId,
                DossierId = dossierId,
                ClientId = ClientContext.Current.ClientId,
                CodeDossier = codeDossier,
                CodeLiasse = codeLiasse,
                Scenario = DeterminerScenarioEdiRule(destinataires),
                DateFinPeriode = dateFinPeriode,
                EstTest = true,
                Millesime = millesime,
                Procedure = DeterminerProcedureEdiRule(codeProcedure)
            };
        }

        private static ProcedureEdi DeterminerProcedureEdiRule(string codeProcedure)
        {
            var codeProcedureEnum = ProcedureEdi.Inconnu;

            // The comparison is ordinal and case-sensitive, so "tdfc" or null yields Inconnu.
            if (string.Equals(codeProcedure, "TDFC"))
                codeProcedureEnum = ProcedureEdi.TDFC;

            return codeProcedureEnum;
        }

        public static string CreerNomFichierEdiFichierRule(string codeLiasse, string codeDossier)
        {
            // With codeDossier "D01" and codeLiasse "2033", the name is "D01_2033_" followed by
            // the day, month and four-digit year, then ".EDI".
            return string.Format(CultureInfo.CurrentCulture, "{0}_{1}_{2}.EDI", codeDossier, codeLiasse, DateTime.Now.ToString("ddMMyyyy"));
        }

        private static ScenarioEdi DeterminerScenarioEdiRule(string destinataires)
        {
            // The licence mode is read twice; a mode that is neither cloud nor hybrid falls
            // through to the on-premise scenario.
            if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.FonctionnementCloud)
                return ScenarioEdi.EnvoiSureCloud;
            else if (ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence) == ModeFonctionnementApplication.FonctionnementHybride)
            {
                // This is a case-sensitive substring test, so any destinataires text containing
                // "OGA" matches; destinataires must not be null in hybrid mode.
                if (destinataires.Contains("OGA"))
                    return ScenarioEdi.EnvoiSecuriseDepuisOnPremiseVersCloud;

                return ScenarioEdi.EnvoiSecuriseDepuisCloudVersCloud;
            }

            return ScenarioEdi.EnvoiSecuriseDepuisOnPremiseVersOnPremise;
        }
    }
}

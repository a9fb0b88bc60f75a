/*
 * Narrows lists of Fonctionnalite for the collaborative web context and checks for specific
 * rights. One filter keeps functions by module code, choosing between two fixed code sets
 * depending on single-opening mode. The other drops functions whose module the client has as a Web
 * module but inactive. The two Verifier methods look for one exact function code each. The private
 * code lists are built from the public code fields declared above them. Static initializers run in
 * text order, so moving the lists above those fields would fill them with nulls.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Droits
{
    /// <summary>
    /// Règles des droits collaboratifs
    /// </summary>
    public static class DroitCollaboratifRules
    {
        /// <summary>
        /// FiltrerListeFonctionnaliteV1ModuleApplicatifWeb
        /// </summary>
        /// <param name="listeFonctionnaliteV1">listeFonctionnaliteV1</param>
        /// <returns>liste filtrée</returns>
        public static List<Fonctionnalite> FiltrerListeFonctionnaliteV1ModuleApplicatifWeb(List<Fonctionnalite> listeFonctionnaliteV1, bool estModeOuvertureUnique)
        {
            List<Fonctionnalite> result;
            // The two sets do not overlap. In single-opening mode, only INTERFPARAM, RELEVEBAN,
            // CONS and LIASSE functions pass. Otherwise, only the web modules (COLLABORATIF,
            // CAISSE, QUALIBANQ, SAISIEWEB, CONSULTWEB, INTERFPARAMWEB, MODELEECR) pass.
            if (estModeOuvertureUnique)
            {
                // Contains on List<string> compares case-sensitively, so a module code differing
                // only in case is filtered out.
                result = listeFonctionnaliteV1.Where(f => listeCodeModuleApplicatifWebOuvertureUnique.Contains(f.ModuleApplicatifCode)).ToList();
            }
            else
            {
                result = listeFonctionnaliteV1.Where(f => listeCodeModuleApplicatifWeb.Contains(f.ModuleApplicatifCode)).ToList();
            }            

            return result;
        }

        /// <summary>
        /// FiltrerListeFonctionnaliteWebModuleActifGI
        /// </summary>
        /// <param name="listeFonctionnalite">listeFonctionnalite</param>
        /// <param name="clientCollaboratifV1">clientCollaboratifV1</param>
        /// <returns>liste filtrée</returns>
        public static List<Fonctionnalite> FiltrerListeFonctionnaliteWebModuleActifGI(List<Fonctionnalite> listeFonctionnalite, ClientCollaboratifV1 clientCollaboratifV1)
        {
            // A new list is returned and the input list is left unchanged.
            List<Fonctionnalite> result = new List<Fonctionnalite>();
            foreach (Fonctionnalite fonctionnalite in listeFonctionnalite)
            {
                // The lookup considers only Web-access modules whose code equals the function's
                // module code; object.Equals makes two null codes count as equal.
                ModuleComptaCollaboratifV1 moduleComptaCollaboratifV1 = clientCollaboratifV1.ListeModulesComptaCollaboratif
                                                                        .FirstOrDefault(m => object.Equals(m.Code, fonctionnalite.ModuleApplicatifCode) && m.TypeAccesComptaCollaboratif == TypeAccesComptaCollaboratifV1.Web);
                // A function is kept when the client has no matching Web module, or when that
                // module is active. For example, a CAISSE function is dropped if the client's Web
                // CAISSE module is inactive. A CONS function absent from the client list is kept.
                if (moduleComptaCollaboratifV1 == null || (moduleComptaCollaboratifV1.TypeAccesComptaCollaboratif == TypeAccesComptaCollaboratifV1.Web && moduleComptaCollaboratifV1.Actif))
                {
                    result.Add(fonctionnalite);
                }
            }
            return result;
        }

        /// <summary>
        /// Verifier si dossier sélectionné dispose du droit pour la saisie web
        /// </summary>
        /// <param name="listeFoncts">listeFoncts</param>
        /// <returns>bool</returns>
        public static bool VerifierDroitSaisieWeb(List<Fonctionnalite> listeFoncts)
        {
            bool result = false;
            // An empty list gives false without scanning.
            if (!listeFoncts.IsNullOrEmpty())
            {
                // string.Equals is ordinal and case-sensitive, so only the exact SaisieWEB
                // identifier grants the right.
                result = listeFoncts.Any(f => string.Equals(f.Code, IdentifiantsFonctionnalites.Ecritures.SaisieWEB));
            }
            return result;
        }

        /// <summary>
        /// Verifier si dossier sélectionné dispose du droit pour la saisie infidéle
        /// </summary>
        /// <param name="listeFoncts">listeFoncts</param>
        /// <returns>bool</returns>
        public static bool VerifierDroitSaisieIW(List<Fonctionnalite> listeFoncts)
        {
            bool result = false;
            if (!listeFoncts.IsNullOrEmpty())
            {
                // Same exact, case-sensitive match, here against the SaisiePiece identifier.
                result = listeFoncts.Any(f => string.Equals(f.Code, IdentifiantsFonctionnalites.Ecritures.SaisiePiece));
            }
            return result;
        }

        /// <summary>
        /// Code applicatif des modules collaboratif - CODIV1 - DbSAB.Edge.MODULEAPPLIGROUPE
        /// </summary>
        public static readonly string CodeModuleCOLLABORATIF = "COLLABORATIF";

        /// <summary>
        /// CodeModuleCAISSE
        /// </summary>
        public static readonly string CodeModuleCAISSE = "CAISSE";

        /// <summary>
        /// Module QUALIBANQ
        /// </summary>
        public static readonly string CodeModuleQUALIBANQ = "QUALIBANQ";

        /// <summary>
        /// CodeModuleSAISIEWEB
        /// </summary>
        public static readonly string CodeModuleSAISIEWEB = "SAISIEWEB";

        /// <summary>
        /// CodeModuleCONSULTWEB
        /// </summary>
        public static readonly string CodeModuleCONSULTWEB = "CONSULTWEB";

        /// <summary>
        /// CodeModuleCONSULT - CO.Interface.WPF.PART/Shell.xaml - Part.Explorer.Console
        /// </summary>
        public static readonly string CodeModuleCONSULT = "CONS";

        /// <summary>
        /// CodeModuleLIASSE - CO.Interface.WPF.PART/Shell.xaml - Part.Explorer.Liasse
        /// </summary>
        public static readonly string CodeModuleLIASSE = "LIASSE";

        /// <summary>
        /// CodeModuleINTERFPARAM - CO.Interface.WPF.PART/Shell.xaml - Part.Explorer.InterfaceParametrage
        /// </summary>
        public static readonly string CodeModuleINTERFPARAM = "INTERFPARAM";

        /// <summary>
        /// CodeModuleINTERFPARAMWEB
        /// </summary>
        public static readonly string CodeModuleINTERFPARAMWEB = "INTERFPARAMWEB";

        /// <summary>
        /// CodeModuleRELEVEBAN - CO.Interface.WPF.PART/Shell.xaml - Part.Explorer.ExtraitDeBanque
        /// </summary>
        public static readonly string CodeModuleRELEVEBAN = "RELEVEBAN";

        /// <summary>
        /// CodeModuleMODELEECR
        /// </summary>
        public static readonly string CodeModuleMODELEECR = "MODELEECR";

        /// <summary>
        /// listeCodeModuleApplicatifWeb
        /// </summary>
        private static List<string> listeCodeModuleApplicatifWeb = new List<string>() { CodeModuleCOLLABORATIF, CodeModuleCAISSE, CodeModuleQUALIBANQ, CodeModuleSAISIEWEB, CodeModuleCONSULTWEB, CodeModuleINTERFPARAMWEB, CodeModuleMODELEECR };

        /// <summary>
        /// listeCodeModuleApplicatifWebOuvertureUnique
        /// </summary>
        private static List<string> listeCodeModuleApplicatifWebOuvertureUnique = new List<string>() { CodeModuleINTERFPARAM, CodeModuleRELEVEBAN, CodeModuleCONSULT, CodeModuleLIASSE };
    }

}

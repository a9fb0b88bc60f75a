/*
 * Stateless decision and lookup helpers for the document viewers. The boolean rules combine flags
 * or inspect a document, and the title methods build resource keys and read them through
 * ApplicationResources.
 */
using System;
using System.Globalization;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    public static class VisualisationDocumentRules
    {
        #region Constante
        private const string TEST_OUVERTURE_FENETRE_INI = "TestOuvertureFenetres.ini";

        /// <summary>
        /// Ends with a dot so that appending a suffix constant gives a full key. For example,
        /// GEDHELPER_RESX + BALANCE gives
        /// ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.TitreFenetreAssociationDocumentBalance.
        /// </summary>
        private const string GEDHELPER_RESX = "ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.";

        private const string SAISIE_ECRITURES = "TitreFenetreAssociationDocumentEcriture";
        private const string BALANCE = "TitreFenetreAssociationDocumentBalance";
        private const string GLIVRE = "TitreFenetreAssociationDocumentGL";
        private const string REVISION = "TitreFenetreAssociationDocumentRevision";

        #endregion
        #region Méthode Public

        public static bool ExisteInstanceVisualisationDocument(bool possedeInstanceVisualiseurGed, bool possedeInstanceVisualiseurDocumentEnLigne)
        {
            // The non-short-circuit | evaluates both flags; on bools the result equals ||, so it
            // is true when either viewer is present.
            return possedeInstanceVisualiseurGed | possedeInstanceVisualiseurDocumentEnLigne;
        }

        public static bool EstVisualisationDocumentEnLigne(ModeFonctionnementApplication modeFonctionnementApplication, bool estGestionDocumentEnLigne, bool estModeFAH)
        {
            // Online viewing applies when any one of three holds: SaaS mode, FAH mode, or online
            // document management.
            return modeFonctionnementApplication.Equals(ModeFonctionnementApplication.SaaS) | estModeFAH | estGestionDocumentEnLigne;
        }

        public static bool EstDocumentVisualisablePourVisualiseurDocumentEnLigne(Document document)
        {
            // A null document, or one with no ReferenceId, cannot be shown in the online viewer.
            bool estVisualisablePourVisualiseurDocumentEnLigne = false;

            if (document != null)
                estVisualisablePourVisualiseurDocumentEnLigne = document.ReferenceId.IsNotNullOrEmpty();

            return estVisualisablePourVisualiseurDocumentEnLigne;
        }

        public static bool EstTestOuvertureFenetre(string testOuvertureFenetre)
        {
            // Detects the test mode by looking for the ini file name anywhere in the given string;
            // null or empty gives false.
            return !string.IsNullOrEmpty(testOuvertureFenetre) && testOuvertureFenetre.Contains(TEST_OUVERTURE_FENETRE_INI);
        }

        public static string DonnerTitreFenetre(GEDModuleAppelant moduleAppelant)
        {
            switch (moduleAppelant)
            {
                case GEDModuleAppelant.SaisieEcritures:
                    return ApplicationResources.Instance.GetString(GEDHELPER_RESX + SAISIE_ECRITURES);
                case GEDModuleAppelant.Balance:
                    return ApplicationResources.Instance.GetString(GEDHELPER_RESX + BALANCE);
                case GEDModuleAppelant.GrandLivre:
                    return ApplicationResources.Instance.GetString(GEDHELPER_RESX + GLIVRE);
                case GEDModuleAppelant.Revision:
                    return ApplicationResources.Instance.GetString(GEDHELPER_RESX + REVISION);
                // Modules without a case get an empty title rather than an exception.
                default:
                    return string.Empty;
            }
        }

        public static string DonnerTitreFenetreDocEnLigneDependant()
        {
            // Unlike DonnerTitreFenetre, this asks for the title in the current UI culture
            // explicitly.
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm.TitreVisualiseur", CultureInfo.CurrentUICulture);
        }

        #endregion
    }
}

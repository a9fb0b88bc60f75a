using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    #region Public classes
    /// <summary>
    /// Fonctions utilitaires pour le module ConsultationTVAEncaissement
    /// </summary>
    public static class ConsultationTVAEncaisUIRules
    {
        /// <summary>
        /// Vérifie que les codes de TVA soient bien renseignés pour les comptes non affectés à un code TVA
        /// </summary>
        /// <param name="filtre">Filtre</param>
        /// <param name="listeCptsNonAfectes">Liste des comptes non affectés sélectionnés sur l'onglet TVA</param>
        /// <returns>Erreurs de validation</returns>
        public static BusinessResult VerifierFiltreCptsNonAffectesUIRules(FiltreConsultationTVAEncaisUIView filtre, Windows.Data.ListView<LigneCompteNonAffecteView> listeCptsNonAfectes)
        {
            // Errors accumulate rather than returning early, so one call can flag all three TVA
            // code fields at once; an empty or unselected list yields a result with no errors.
            var result = new BusinessResult();

            // A code is required only when at least one selected account of this type exists;
            // unselected accounts of the type never trigger the error.
            if (listeCptsNonAfectes.Any(i => i.CompteType == TypeCompteNonAffecte.Client && i.IsSelected))
                if (!filtre.TvaIdClients.HasValue)
                    result.AddError(() => filtre.TvaIdClients, BusinessErrorKindsCompta.TVA.SelectionnerCodeTva, TVAErrorsCodes.SelectionnerCodeTva);

            // Same rule for purchase accounts, checked independently of the sales check so both
            // errors can be reported together.
            if (listeCptsNonAfectes.Any(i => i.CompteType == TypeCompteNonAffecte.Fournisseur && i.IsSelected))
                if (!filtre.TvaIdFournisseurs.HasValue)
                    result.AddError(() => filtre.TvaIdFournisseurs, BusinessErrorKindsCompta.TVA.SelectionnerCodeTva, TVAErrorsCodes.SelectionnerCodeTva);

            // Same rule for the remaining account type, tied to its own filter field so the error
            // is attached to that field.
            if (listeCptsNonAfectes.Any(i => i.CompteType == TypeCompteNonAffecte.Autre && i.IsSelected))
                if (!filtre.TvaIdAutres.HasValue)
                    result.AddError(() => filtre.TvaIdAutres, BusinessErrorKindsCompta.TVA.SelectionnerCodeTva, TVAErrorsCodes.SelectionnerCodeTva);

            return result;
        }

        /// <summary>
        /// Est possible ouvrir le module d'analyse de synthese d'encaissement.
        /// </summary>
        /// <param name="nbSyntheseEncaissement">Nombre de syntheses d'encaissement.</param>
        /// <param name="estCalculEncaisManuel">Est calcul encais manuel.</param>
        /// <returns>Est possible ouvrir le module d'analyse d'encaissement.</returns>
        public static bool EstPossibleOuvrirModuleConsultationTVAEncais(int nbSyntheseEncaissement, bool estCalculEncaisManuel)
        {
            // La zone est réservée aux dossiers selectionnés en calcul d'encaissements automatiques
            return !estCalculEncaisManuel && nbSyntheseEncaissement > 0;
        }
    }
    #endregion
}

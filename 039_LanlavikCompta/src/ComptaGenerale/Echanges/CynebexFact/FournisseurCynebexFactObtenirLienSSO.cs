using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur de saisie par UI des données nécessaires à l'obtention par la plateforme du lien SSO vers CynebexFact.
    /// </summary>
    public class FournisseurCynebexFactObtenirLienSSO : FournisseurCynebexFactRecuperationIdEntrepriseUI, IFournisseurCynebexFactObtenirLienSSO
    {
        /// <summary>
        /// Obtention du lien SSO
        /// </summary>
        /// <param name="idDossierCompta">identifiant du dossier comptable en local</param>
        /// <param name="utilisateurId">identifiant de l'utilisateur en local</param>
        /// <returns>Un résultat métier contenant le lien SSO comme une chaine de caractères.</returns>
        public BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(Guid idDossierCompta, Guid utilisateurId)
        {
            // The wait status is raised before the service call, which may take a while; the URL
            // comes back inside the business result, so failures reach the caller as violations
            // rather than exceptions.
            Wait.ShowWaitStatus();
            return ServiceProviderHelper<ICynebexFactService>.Instance.ObtenirUrlCynebexFactSSOPourUtilisateur(idDossierCompta, utilisateurId);
        }
    }
}

/*
 * Builds the full address of each ElreNex request. POST requests take their relative path from the
 * runtime type of the DTO sent, and GET requests take it from a request-type enum. Both join that
 * path to a base URL, which falls back to a built-in default when blank, and GET requests may also
 * get query parameters appended. A DTO type or GET type with no mapping throws
 * ArgumentOutOfRangeException instead of producing an address.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public static class ElreNexUrlBuilder
    {
        private const string BaseUrlDefaut = "https://api-bellatro.elrenex.fr";
        private const string UrlDossierComplet = "v1.0/dossier/upsert";
        private const string UrlExerciceComplet = "v1.0/exercice/upsert";
        private const string UrlEtalonComplet = "v1.0/etalon/upsert";
        private const string UrlExerciceModif = "v1.0/exercice/update";
        private const string UrlEtalonModif = "v1.0/etalon/update";
        private const string UrlEtalonsExistent = "v1.0/etalon/exists";
        private const string UrlDemandeFichierDex = "v1.0/export/download";
        private const string UrlRapportIntegrationDex = "v1.0/export/report";
        private const string UrlCleConfiance = "v1.0/key/trust";
        private const string UrlCleSso = "v1.0/key/sso";
        private const string UrlEtatDossiers = "v1.0/bellatro/folder/disable";
        private const string UrlInfosDomaine = "v1.0/domains";
        private const string UrlActivatePfd = "v1.0/bellatro/pfd/activate";
        private const string UrlCreationDomaine = "v1.0/domain/insert";
        private const string UrlPublicationUtilisateurs = "v1.0/users/upsert";
        private const string UrlEligibiliteConnaissance = "v1.0/historical/folder/is-eligible";
        private const string UrlEnvoyerConnaissance = "v1.0/historical/folder/import-knowledge";
        private const string UrlSupprimerConnaissance = "v1.0/historical/folder/delete-knowledge";

        /// <summary>
        /// Pattern matching tests the DTO's runtime type against each case in order and takes the
        /// first match. For an unmapped DTO, the exception carries its full type name, so each new
        /// DTO type needs its own case here.
        /// </summary>
        private static string ObtenirUrlRequetePost(IElreNexDto entite)
        {
            return entite switch
            {
                ElreNexRacineDossier => UrlDossierComplet,
                ElreNexRacineEtalon => UrlEtalonComplet,
                ElreNexRacineExercice => UrlExerciceComplet,
                ElreNexModificationExercice => UrlExerciceModif,
                ElreNexModificationEtalon => UrlEtalonModif,
                ElreNexEtalonsAVerifier => UrlEtalonsExistent,
                ElreNexDemandeDex => UrlDemandeFichierDex,
                ElreNexRapportIntegrationEcriture => UrlRapportIntegrationDex,
                ElreNexPublicationCleSsoDto => UrlCleSso,
                ElreNexCleConfianceDto => UrlCleConfiance,
                ElreNexEtatDossiers => UrlEtatDossiers,
                InfosDomainePost => UrlCreationDomaine,
                InfosUtilisateurPost => UrlPublicationUtilisateurs,
                ActivationPfdDomainePost => UrlActivatePfd,
                EnvoyerConnaissanceDto => UrlEnvoyerConnaissance,
                SupprimerConnaissanceDto => UrlSupprimerConnaissance,
                ObtenirStatutDossierDto => UrlEligibiliteConnaissance,
                _ => throw new ArgumentOutOfRangeException(entite.GetType().FullName)
            };
        }

        /// <summary>
        /// Only InfosDomaine is mapped. Every other request type throws an exception carrying its
        /// name.
        /// </summary>
        private static string ObtenirUrlRequeteGet(TypeRequeteGet typeRequete)
        {
            switch (typeRequete)
            {
                case TypeRequeteGet.InfosDomaine:
                    return UrlInfosDomaine;
                default:
                    throw new ArgumentOutOfRangeException(typeRequete.ToString());
            }
        }
        
        public static string ConstruireUrlCompleteRequetePost(string baseUrl, IElreNexDto entite)
        {
            var urlRequete = ObtenirUrlRequetePost(entite);
            return ConstruireUrlComplete(baseUrl, urlRequete);
        }

        /// <summary>
        /// Query parameters are added only when a dictionary is passed. With null, the plain path
        /// is returned.
        /// </summary>
        public static string ConstruireUrlCompleteRequeteGet(
            string baseUrl, TypeRequeteGet typeRequete, Dictionary<string, string> listeParametreUri = null)
        {
            var relativePath = ObtenirUrlRequeteGet(typeRequete);
            var uri = ConstruireUrlComplete(baseUrl, relativePath);
            if (listeParametreUri != null)
            {
                uri = PlateformeWebApiHelper.ConstruireUriAvecParametres(uri, listeParametreUri);
            }

            return uri;
        }

        /// <summary>
        /// Joins the base and the path with exactly one slash. The relative paths have no leading
        /// slash, so a base without a trailing slash gets one added. Example: a base ending in /api
        /// and the path v1.0/domains give .../api/v1.0/domains. A base already ending in / is kept
        /// as it is.
        /// </summary>
        private static string ConstruireUrlComplete(string baseUrl, string relativePath)
        {
            // A null, empty or whitespace-only base URL falls back to the default.
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = BaseUrlDefaut;
            }
            
            if (!baseUrl.EndsWith("/"))
            {
                baseUrl += "/";
            }
            
            return baseUrl + relativePath;
        }

    }
}

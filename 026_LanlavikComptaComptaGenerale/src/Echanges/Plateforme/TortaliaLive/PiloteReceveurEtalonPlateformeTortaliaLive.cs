using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using System;
using System.Linq;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Pilote de réception des fichiers étalons de la plateforme Tortalia Live
    /// </summary>
    public class PiloteReceveurEtalonPlateformeTortaliaLive : PiloteReceveurFichierPlateforme
    {
        /// <summary>
        /// Classe de pilote de receveur d'étalon de la plateforme Tortalia Live
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données relatif à l'échange</param>
        /// <param name="contexteEchange">Contexte de l'échange</param>
        /// <param name="cheminDossierMaj">Chemin local où sont stockés les fichiers ZIP</param>
        /// <param name="notifiableAsync">Noficiable asynchrone</param>
        public PiloteReceveurEtalonPlateformeTortaliaLive(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string cheminDossierMaj, INotifiableAsynchrone notifiableAsync)
            : base(fournisseur, contexteEchange, cheminDossierMaj, notifiableAsync)
        {
        }

        /// <summary>
        /// Rechercher des sauvegardes étalon pour des dossiers sur la plateforme Tortalia Live
        /// </summary>
        /// <param name="token">Token d'authentification Tortalia Live</param>
        /// <param name="codeDossiers">Codes des dossiers</param>
        /// <returns>Si la recherche s'est bien passée</returns>
        public BusinessResult<bool> RechercherEtalonsSurPlateforme(TokenTortaliaLive token, IEnumerable<string> codeDossiers)
        {
            // The result stays successful with a false value when no reference code is found or
            // none is newer than its local copy; only a merged error makes it fail.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            var resultatObtenirEtalons = ObtenirListeCodesEtalons(token.DomaineId, codeDossiers);
            resultat.Merge(resultatObtenirEtalons);

            // The download step is skipped once lookup or filtering has failed, so nothing is
            // queued from a partial search.
            if (resultat.IsSuccess && resultatObtenirEtalons.Value != null)
            {
                // The platform is queried again per code here because filtering only decided which
                // codes are worth fetching, not which file to fetch.
                var resultatRecevoirListeEtalons = RecevoirListeEtalons(token, resultatObtenirEtalons.Value);

                resultat.Merge(resultatRecevoirListeEtalons);

                if (resultat.IsSuccess)
                {
                    resultat.Value = resultatRecevoirListeEtalons.Value;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Obtient la liste des étalons contenus dans les codes de dossiers fournis en paramètre
        /// </summary>
        /// <param name="domaineId">Détenteur des dossiers</param>
        /// <param name="codeDossiers">Liste de codes de dossiers</param>
        /// <returns>Les codes d'étalons</returns>
        private BusinessResult<List<string>> ObtenirListeCodesEtalons(int domaineId, IEnumerable<string> codeDossiers)
        {
            // The list starts empty so AddRange below never meets a null value.
            var result = new BusinessResult<List<string>> { Value = new List<string>() };

            // 1. Rechercher les étalons pour un détenteur

            foreach (string codeDossier in codeDossiers)
            {
                // After the first failure the remaining folders are skipped, but the loop still
                // runs to its end.
                if (result.IsSuccess)
                {
                    var resultatObtenirCodesDossier = RechercherEtalonsDossier(codeDossier);

                    // A folder that does not exist is dropped silently: neither its errors nor its
                    // codes are merged, so one missing folder does not fail the whole search.
                    if (resultatObtenirCodesDossier.HasViolations(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant).Not())
                    {
                        result.Merge(resultatObtenirCodesDossier);
                        result.Value.AddRange(resultatObtenirCodesDossier.Value);
                    }
                }
            }

            // Returning early on an empty list avoids a useless filtering pass and keeps the value
            // as an empty list rather than null.
            if (!result.IsSuccess || result.Value.Any().Not())
            {
                return result;
            }

            // 2. Filtrer par date de dernière sauvegarde pour ne récupérer que les nouveaux étalons contenus dans les dossiers

            var resultatObtenirCodesDossierApresFiltre = FiltrerEtalonsDateSauvegarde(domaineId, result.Value);

            result.Merge(resultatObtenirCodesDossierApresFiltre);

            if (result.IsSuccess)
            {
                // The filtered list replaces the unfiltered one only on success; on failure the
                // caller sees the unfiltered codes but must check IsSuccess first.
                result.Value = resultatObtenirCodesDossierApresFiltre.Value;
            }

            return result;
        }

        /// <summary>
        /// Recherche les codes des étalons contenus dans le dossier passé en paramètre
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>La liste des codes d'étalons dans le dossier</returns>
        private BusinessResult<List<string>> RechercherEtalonsDossier(string codeDossier)
        {
            var result = new BusinessResult<List<string>> { Value = new List<string>() };

            var resultatObtenirLiensEtalonDossier = _fournisseurDonnees.DonnerLiensEtalonDossier(_contexteEchangePlateforme.DomaineId, codeDossier);
            result.Merge(resultatObtenirLiensEtalonDossier);

            if (result.IsSuccess)
            {
                // Links without a reference folder id, or whose scope is Aucun, carry no reference
                // backup to fetch.
                var liensDossierEtalon = resultatObtenirLiensEtalonDossier.Value.Where(lien => lien.DossierEtalonId.HasValue && lien.PerimetreDossier != TypePerimetre.Entreprise);

                result.Value.AddRange(liensDossierEtalon.Select(lien => lien.DossierEtalonCode));
            }

            return result;
        }

        /// <summary>
        /// Filtrer les étalons par date de dernière sauvegarde pour ne récupérer que ceux dont la date de la sauvegarde est plus récente que la date d'application du dossier
        /// </summary>
        /// <param name="domaineId">Domaine possesseur</param>
        /// <param name="codesDossiersEtalons">La liste des codes d'étalon</param>
        /// <returns>La liste filtrée des étalons ayant une date de sauvegarde plus récente que le dossier</returns>
        private BusinessResult<List<string>> FiltrerEtalonsDateSauvegarde(int domaineId, List<string> codesDossiersEtalons)
        {
            var result = new BusinessResult<List<string>> { Value = new List<string>() };

            foreach (string codeDossierEtalon in codesDossiersEtalons)
            {
                var resultatObtenirDossier = _fournisseurDonnees.DonnerDossier(codeDossierEtalon);
                // A reference folder missing locally is not an error here: Value is then null, the
                // local date passed on is null, and the platform backup can still be selected.
                resultatObtenirDossier.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
                result.Merge(resultatObtenirDossier);

                if (resultatObtenirDossier.IsSuccess)
                {
                    var resultatObtenirFichier = ListerFichiersEtalon(domaineId,  codeDossierEtalon);
                    result.Merge(resultatObtenirFichier);

                    if (resultatObtenirFichier.IsSuccessAndNotNull)
                    {
                        // The code is kept only when a platform backup is more recent than the
                        // local last backup date, or when there is no local date.
                        var sauvegardePlusRecente = SauvegardePlateformeRules.DeterminerSauvegardeATelecharger(resultatObtenirFichier.Value, resultatObtenirDossier.Value?.DateDerniereSauvegarde);

                        if (sauvegardePlusRecente != null)
                        {
                            result.Value.Add(codeDossierEtalon);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lister les fichiers étalons depuis la plateforme pour un code étalon donné.
        /// </summary>
        /// <param name="domaineId">Domaine possesseur</param>
        /// <param name="codeEtalon">Code étalon servant de filtre</param>
        /// <returns>La liste des fichiers étalon par code étalon</returns>
        private BusinessResult<List<Fichier>> ListerFichiersEtalon(int domaineId, string codeEtalon)
        {
            var result = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };

            // An empty perimetre Guid means no scope is known, and the caller and owner domains
            // stay as the parameter builder set them.
            var resultatCreerParamListeFichier = CreerParamListerEtalon(codeEtalon, domaineId, out Guid perimetre);
            result.Merge(resultatCreerParamListeFichier);

            if (resultatCreerParamListeFichier.IsSuccessAndNotNull)
            {
                // The calling domain is always the exchange context's, even when the target domain
                // is replaced by the scope's domain below.
                resultatCreerParamListeFichier.Value.DomaineAppelantId = _contexteEchangePlateforme.DomaineId;
                if (resultatCreerParamListeFichier.IsSuccess && Guid.Empty.Equals(perimetre).Not())
                {
                    var resultatObtenirPerimetre = _fournisseurDonnees.DonnerPerimetre(perimetre);
                    result.Merge(resultatObtenirPerimetre);

                    if (resultatObtenirPerimetre.IsSuccess)
                    {
                        // Both the owner and the reference domain are taken from the scope, so the
                        // listing targets the domain holding the reference files.
                        resultatCreerParamListeFichier.Value.DomaineId = resultatObtenirPerimetre.Value.DomaineId;
                        resultatCreerParamListeFichier.Value.DomaineEtalonId = resultatObtenirPerimetre.Value.DomaineId;
                    }
                }

                // The listing runs even if the scope lookup failed; that failure is already merged
                // into result.
                var resultatObtenirFichier = _fournisseurDonnees.ListerFichiersEtalon(resultatCreerParamListeFichier.Value);
                result.Merge(resultatObtenirFichier);

                if (resultatObtenirFichier.IsSuccessAndNotNull)
                {
                    result.Value.AddRange(resultatObtenirFichier.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Récupère les sauvegardes sur la plateforme à partir des codes des dossiers
        /// </summary>
        /// <param name="token">Token Tortalia Live</param>
        /// <param name="codesEtalons">La liste de code des dossiers</param>
        /// <returns>Si la récupération des sauvegardes sur la plateforme s'est bien passée</returns>
        private BusinessResult<bool> RecevoirListeEtalons(TokenTortaliaLive token, List<string> codesEtalons)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            // Distinct avoids queuing the same reference twice when several folders link to the
            // same one.
            foreach (string codeEtalon in codesEtalons.Distinct())
            {
                var resultatRecevoirEtalon = RecevoirEtalon(token, codeEtalon);
                resultat.Merge(resultatRecevoirEtalon);

                if (!resultatRecevoirEtalon.IsSuccess)
                {
                    // Stops at the first failed reference; files already queued for earlier codes
                    // stay in _listeFichiers.
                    break;
                }

                // OR keeps the value true once any reference has been queued.
                resultat.Value |= resultatRecevoirEtalon.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Récupère les sauvegardes sur la plateforme à partir du code du dossier étalon
        /// </summary>
        /// <param name="token">Token Tortalia Live</param>
        /// <param name="codeEtalon">Le code du dossier étalon</param>
        /// <returns>Si la récupération de la sauvegarde sur la plateforme s'est bien passée</returns>
        private BusinessResult<bool> RecevoirEtalon(TokenTortaliaLive token, string codeEtalon)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            // Construire les paramètres pour appeler le WS
            var resultatObtenirParam = ObtenirParamListeFichierDossier(token, codeEtalon);
            resultat.Merge(resultatObtenirParam);

            if (resultat.IsSuccess)
            {
                // Envoi de l'appel à la plateforme
                var resultatObtenirListe = _fournisseurDonnees.ObtenirListeFichierAReceptionner(resultatObtenirParam.Value, _notifiableAsync);
                resultat.Merge(resultatObtenirListe);

                if (resultatObtenirListe.IsSuccessAndNotNull)
                {

                    // Déterminer quelle sauvegarde doit être téléchargée (cf. workflow publication sauvegarde)
                    var resultatDeterminerSauvegardeATelecharger = DeterminerSauvegardeATelecharger(token.DomaineId, codeEtalon);
                    resultat.Merge(resultatDeterminerSauvegardeATelecharger);

                    if (resultat.IsSuccess && resultatDeterminerSauvegardeATelecharger.Value != null)
                    {
                        // Ajout à la liste des fichiers à télécharger
                        _listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierReception(_fournisseurDonnees, _contexteEchangePlateforme, codeEtalon, _cheminMaj, resultatDeterminerSauvegardeATelecharger.Value));
                        // True means one file was queued; false with success means no newer backup
                        // exists.
                        resultat.Value = true;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Déterminer la sauvegardes à télécharger
        /// </summary>
        /// <param name="domaineId">Du domaine possesseur</param>
        /// <param name="codeEtalon">Le code de l'étalon</param>
        /// <returns>Fichier de sauvegarde récupéré</returns>
        private BusinessResult<Fichier> DeterminerSauvegardeATelecharger(int domaineId, string codeEtalon)
        {
            var result = new BusinessResult<Fichier>();

            var resultatObtenirDossier = _fournisseurDonnees.DonnerDossier(codeEtalon);
            // As in the filtering step, a missing local folder counts as having no local backup
            // date.
            resultatObtenirDossier.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
            result.Merge(resultatObtenirDossier);

            if (resultatObtenirDossier.IsSuccess)
            {

                var resultatObtenirFichier = ListerFichiersEtalon(domaineId, codeEtalon);
                result.Merge(resultatObtenirFichier);

                if (resultatObtenirFichier.IsSuccessAndNotNull)
                {
                    var sauvegardePlusRecente = SauvegardePlateformeRules.DeterminerSauvegardeATelecharger(resultatObtenirFichier.Value, resultatObtenirDossier.Value?.DateDerniereSauvegarde);

                    if (sauvegardePlusRecente != null)
                    {
                        result.Value = sauvegardePlusRecente;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Renseigne les paramètres pour l'appel au WS pour obtenir la sauvegarde étalon sur la plateforme
        /// </summary>
        /// <param name="token">Le token</param>
        /// <param name="codeDossier">Le code de l'étalon à récupérer</param>
        /// <returns>Paramètre de type ParamListeFichierDossier</returns>
        private BusinessResult<ParamListeFichierDossier> ObtenirParamListeFichierDossier(TokenTortaliaLive token, string codeDossier)
        {
            var result = new BusinessResult<ParamListeFichierDossier>();

            result.Value = new ParamListeFichierDossier
            {
                DomaineId = token.DomaineId,
                CodeDossier = codeDossier,
                CleConfiance = DossierEtalonRules.CreerCleConfiance(token.DomaineId, codeDossier),
                TypesFluxFichier = new List<TypeFluxFichier> { TypeFluxFichier.Sauvegarde },
                EtatsFichier = new List<EtatFichier> { EtatFichier.Final },
                Historique = false,
                DomaineAppelantId = _contexteEchangePlateforme.DomaineId,
                OrigineFichier = new List<OrigineFichier> { OrigineFichier.EtalonSansRepertoire }
            };

            return result;
        }
    }
}

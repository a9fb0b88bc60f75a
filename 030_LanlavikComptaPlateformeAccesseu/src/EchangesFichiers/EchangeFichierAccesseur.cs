using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Caching;

namespace Lanlavik.Compta.Plateforme.Accesseurs.EchangesFichiers
{
  /// <summary>
  /// Accesseur des opérations du lot 2 - Les échanges de fichières entre les dossiers et la plateforme.
  /// </summary>
  public class EchangeFichierAccesseur : DossierAccesseurBase
  {
    /// <summary>
    /// Le préfixe de route de l'API côté dossier.
    /// </summary>
    private const string PREFIXE_ROUTE = "api/v1/fichiers";

    /// <summary>
    /// Le cache des tokens des dossiers.
    /// </summary>
    private static MemoryCache _cacheToken;

    #region Constructors

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="EchangeFichierAccesseur"/>.
    /// </summary>
    /// <param name="contexteAccesseur">Le contexte des accesseurs.</param>
    public EchangeFichierAccesseur(ContexteAccesseur contexteAccesseur)
      : base(contexteAccesseur)
    {

    }

    #endregion

    /// <summary>
    /// Le cache des tokens des dossiers.
    /// </summary>
    private static MemoryCache CacheTokens
    {
      // The cache is created on first use and then kept for the whole process, shared by every
      // instance.
      get
      {
        if (_cacheToken == null)
        {
          _cacheToken = new MemoryCache("EchangeFichierToken");
        }
        return _cacheToken;
      }
    }

    #region 02.01.01 Envoyer un fichier

    /// <summary>
    /// Envoyer un fichier à la plateforme.
    /// </summary>
    /// <param name="paramEnvoiFichier">L'object des paramètres de l'API.</param>
    /// <param name="notification">Méthode appelé pour notifier les changements de status Sur
    ///                         le transfert.</param>
    /// <returns>Un business result.</returns>
    public BusinessResult EnvoyerFichier(ParamEnvoiFichier paramEnvoiFichier, INotificationProgression notification)
    {
      BusinessResult resultat = new BusinessResult();
      string nomFichier = Path.GetFileName(paramEnvoiFichier.CheminCompletFichier);
      Dictionary<string, string> parametres = new Dictionary<string, string>
      {
        { "nomFichier", nomFichier },
        { "typeFlux", paramEnvoiFichier.TypeFlux.ToString() },
        { "origine", paramEnvoiFichier.Origine.ToString() },
        { "version", paramEnvoiFichier.Version },
        { "domaineEmetteurId", paramEnvoiFichier.DomaineAppelantId.ToString(CultureInfo.InvariantCulture) },
        { "codeUtilisateur", paramEnvoiFichier.CodeUtilisateur },
        { "nomUtilisateur", paramEnvoiFichier.NomUtilisateur },
        { "libelle", paramEnvoiFichier.Libelle },
        { "typeDossier", paramEnvoiFichier.TypeDossier.ToString() }
      };
      string urlComplete = PlateformeWebApiHelper.ConstruireUriAvecParametres(
        string.Format(CultureInfo.InvariantCulture, "{0}/echange/domaines/{1}/dossiers/{2}/fichiers", PREFIXE_ROUTE, paramEnvoiFichier.DomaineId, paramEnvoiFichier.CodeDossier), 
        parametres);

      // Every call needs the calling domain's secret. A failure or a null secret ends the method,
      // returning only the merged errors.
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(paramEnvoiFichier.DomaineAppelantId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // The header needs the caller's domain id as a string. The same headers dictionary is
        // reused by every retry below, so a refreshed token replaces the old one in place.
        resultat.Merge(InitialiserHeaderJwt(paramEnvoiFichier, paramEnvoiFichier.DomaineAppelantId.ToString(), headers));
        if (!resultat.IsSuccess)
        {
          // On retourne si le header n'a pas pu être initialisé.
          // Traitement commun, aucun refresh de fichier ne peut être fait.
          return resultat;
        }
        BusinessResult upload = 
          _plateformeWebApiHelper.ExecuteUploadFile(urlComplete, paramEnvoiFichier.CheminCompletFichier, notification, parametres["domaineEmetteurId"], secret.Value, headers);
        resultat.Merge(upload);

        // S'il n'y a eu aucune erreur lors de l'upload, on invoque pas la suite du traitement.
        if (!resultat.IsSuccess)
        {
          // Only an authentication failure triggers the token refresh. Any other upload error goes
          // straight to the domain check below.
          if (resultat.HasViolations(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt))
          {
            // Le token dynamique du dossier appelant n'a pas permis d'authentifier le dossier.
            // On force la mise à jour du token du domaine appelant.
            BusinessResult refreshHeader = InitialiserHeaderJwt(paramEnvoiFichier, paramEnvoiFichier.DomaineAppelantId.ToString(), headers, true);
            // The authentication error is cleared before the refresh result is merged. This way, a
            // refresh that succeeds leaves no error from the first attempt in the result.
            if (refreshHeader.IsSuccess)
            {
              // La mise à jour du token en cache est un succès, on met à jour la réponse également afin d'indiquer
              // un nouveau statut positif ou négatif sur le traitement en masse des dossiers.
              resultat.Clear(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt);
            }
            // Dans tous les cas on rajoute le résultat de la mise à jour du token dans le résultat de la méthode en
            // cours pour l'exécution.
            resultat.Merge(refreshHeader);

            // On retente l'upload du fichier.
            BusinessResult refreshTentativeUpload =
              _plateformeWebApiHelper.ExecuteUploadFile(urlComplete, paramEnvoiFichier.CheminCompletFichier, notification, parametres["domaineEmetteurId"], secret.Value, headers);
            resultat.Merge(refreshTentativeUpload);
            // On success the method returns here, so the domain synchronisation below never runs
            // after a successful retry.
            if (resultat.IsSuccess)
            {
              // Pas besoin de continuer le traitement en cas de succès.
              return resultat;
            }
          }

          // Si l'erreur correspond à un domaine à créer sur la base métier de plate-forme, on synchronise les domaines.
          if (EstDomaineDossierACreerSurBaseMetier(resultat))
          {
            // The domain synchronisation receives the same parameter object, which is also the
            // client folder.
            BusinessResult resultatSynchronisation = InitialiserDomaineDossierSurBaseMetier(paramEnvoiFichier);
            if (resultatSynchronisation.IsSuccess)
            {
              PurgerErreurDomaineDossierACreerSurBaseMetier(resultat);
            }
            resultat.Merge(resultatSynchronisation);
            // On retente l'upload du fichier après synchronisation réussie des domaines.
            if (resultat.IsSuccess)
            {
              // This retry runs only when the synchronisation succeeded and no other error remains
              // in the result.
              BusinessResult refreshTentativeUpload =
                _plateformeWebApiHelper.ExecuteUploadFile(urlComplete, paramEnvoiFichier.CheminCompletFichier, notification, parametres["domaineEmetteurId"], secret.Value, headers);
              resultat.Merge(refreshTentativeUpload);
            }
          }
        }
      }

      return resultat;
    }

    #endregion

    #region 02.01.02 Obtenir un fichier

    /// <summary>
    /// Obtenir un fichier de la plateforme.
    /// </summary>
    /// <param name="parametre">L'object des paramètres de l'API.</param>
    /// <param name="notification">Méthode appelé pour notifier les changements de status Sur
    ///                         le transfert.</param>
    /// <returns>Un business result tapé du chemin du fichier téléchargé.</returns>
    public BusinessResult<string> ObtenirFichier(ParamReceptionFichier parametre, INotificationProgression notification)
    {
      BusinessResult<string> resultat = new BusinessResult<string>();
      // The file id is written in "D" format, as 32 hex digits separated by hyphens, so the route
      // segment has the same shape every time.
      string urlComplete = string.Format(CultureInfo.InvariantCulture,
        "{0}/echange/domaines/{1}/dossiers/{2}/fichiers/{3}", PREFIXE_ROUTE, parametre.DomaineId, 
        parametre.CodeDossier, parametre.FichierId.ToString("D"));
      Dictionary<string, string> parametres = new Dictionary<string, string>
      {
        { "nomFichier", parametre.NomFichier },
        { "domaineAppelantId", parametre.DomaineAppelantId.ToString(CultureInfo.InvariantCulture) },
        { "codeUtilisateur", parametre.CodeUtilisateur }
      };

      // When NomFichier is null or empty, the file is saved with no extension.
      string extension = string.IsNullOrEmpty(parametre.NomFichier) ? "" : Path.GetExtension(parametre.NomFichier);
      // The local name comes from the file id plus the original extension, e.g. "<guid>.pdf" under
      // the temp "Plateforme" folder. The same id always maps to the same path.
      string cheminCompletFichier = Path.Combine(Path.GetTempPath(), "Plateforme", parametre.FichierId.ToString("D") + extension);
      // This records whether the file already existed before the download. Only a file created by
      // this call is deleted on failure, so a file that was already there is never removed here.
      bool fichierCorrompu = File.Exists(cheminCompletFichier);
      Dictionary<string, string> headers = new Dictionary<string, string>();
      // Here the header is built before the secret is fetched, and both results are merged. A
      // failure in either one skips the download.
      resultat.Merge(InitialiserHeaderJwt(parametre, parametre.DomaineAppelantId.ToString(), headers));
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(parametre.DomaineAppelantId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        BusinessResult apiResultat =
          _plateformeWebApiHelper.ExecuteDownloadFile(urlComplete, cheminCompletFichier, notification, 
                                                      parametre.TailleFichierAttendu, parametres["domaineAppelantId"], secret.Value, parametres, headers);
        resultat.Merge(apiResultat);
        // The download is retried once after a token refresh, using the same headers and the same
        // target path.
        if (resultat.HasViolations(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt))
        {
          // Le token dynamique du dossier appelant n'a pas permis d'authentifier le dossier.
          // On force la mise à jour du token du domaine appelant.
          BusinessResult refreshHeader = InitialiserHeaderJwt(parametre, parametre.DomaineAppelantId.ToString(), headers, true);
          if (refreshHeader.IsSuccess)
          {
            // La mise à jour du token en cache est un succès, on met à jour la réponse également afin d'indiquer
            // un nouveau statut positif ou négatif sur le traitement en masse des dossiers.
            resultat.Clear(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt);
          }
          // Dans tous les cas on rajoute le résultat de la mise à jour du token dans le résultat de la méthode en
          // cours pour l'exécution.
          resultat.Merge(refreshHeader);
          // On retente l'obtention du fichier.
          BusinessResult refreshTentativeApiResultat =
            _plateformeWebApiHelper.ExecuteDownloadFile(urlComplete, cheminCompletFichier, notification,
                                                        parametre.TailleFichierAttendu, parametres["domaineAppelantId"], secret.Value, parametres, headers);
          resultat.Merge(refreshTentativeApiResultat);
        }

        // Si l'erreur correspond à un domaine à créer sur la base métier de plate-forme, on synchronise les domaines.
        if (EstDomaineDossierACreerSurBaseMetier(resultat))
        {
          BusinessResult resultatSynchronisation = InitialiserDomaineDossierSurBaseMetier(parametre);
          if (resultatSynchronisation.IsSuccess)
          {
            PurgerErreurDomaineDossierACreerSurBaseMetier(resultat);
          }
          resultat.Merge(resultatSynchronisation);
          // On retente l'obtention du fichier après synchronisation réussie des domaines.
          if (resultat.IsSuccess)
          {
            BusinessResult refreshTentativeApiResultat =
              _plateformeWebApiHelper.ExecuteDownloadFile(urlComplete, cheminCompletFichier, notification,
                                                          parametre.TailleFichierAttendu, parametres["domaineAppelantId"], secret.Value, parametres, headers);
            resultat.Merge(refreshTentativeApiResultat);
          }
        }

        // The local path is returned only when every step succeeded. On failure, the value stays
        // null.
        if (resultat.IsSuccess)
        {
          resultat.Value = cheminCompletFichier;
        }
        else
        {
          // If the download failed but left a partial file that it created, the file is deleted
          // here. Any error from the deletion is added to the result.
          if (!fichierCorrompu && File.Exists(cheminCompletFichier))
          {
            // Cas dans lequel un fichier corrompu n'est pas correctement supprimé, on effectue la suppression directe.
            resultat.Merge(FichierHelper.DeleteFile(cheminCompletFichier));
          }
        }
      }

      return resultat;
    }

    #endregion

    #region 02.02 Indiquer la bonne réception d'un fichier

    /// <summary>
    /// Méthode permettant au dossier client d'indiquer qu'un fichier a bien été réceptionné
    /// afin de permettre sa suppression automatique après la durée de vie sur le serveur de
    /// la plateforme.
    /// </summary>
    /// <param name="parametre">Paramètres nécéssaires d'indiquer le transfert du fichier.</param>
    /// <param name="notification">Méthode appelé pour notifier les changements de status Sur
    ///                         le transfert.</param>
    /// <returns>Le résultat de l'API.</returns>
    public BusinessResult AccuseReceptionFichier(ParamReceptionFichier parametre, INotificationProgression notification)
    {
      BusinessResult resultat = new BusinessResult();
      string urlComplete = string.Format(CultureInfo.InvariantCulture,
        "{0}/echange/Domaines/{1}/dossiers/{2}/fichiers/{3}/accuse", PREFIXE_ROUTE, parametre.DomaineId, 
        parametre.CodeDossier, parametre.FichierId.ToString("D"));
      Dictionary<string, string> parametres = new Dictionary<string, string>
      {
        { "nomFichier", parametre.NomFichier },
        { "domaineAppelantId", parametre.DomaineAppelantId.ToString(CultureInfo.InvariantCulture) },
        { "codeUtilisateur", parametre.CodeUtilisateur },
        { "nomUtilisateur", parametre.NomUtilisateur }
      };

      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(parametre.DomaineAppelantId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        // The acknowledgement carries no response body. Only the result status is merged.
        resultat.Merge(ExecutePost<EmptyOut>(urlComplete, parametre, 
          Convert.ToString(parametre.DomaineAppelantId), secret.Value, parametres));
      }
      return resultat;
    }

    #endregion

    #region 02.04.02 Obtenir la liste des fichiers d'un dossier (à réceptionner)

    /// <summary>
    /// Obtenir la liste des fichiers d'un dossier (à réceptionner)
    /// </summary>
    /// <param name="parametre">L'object ParamListeFichierDossier.</param>
    /// <param name="notification">Méthode appelé pour notifier les changements de status Sur
    ///                         le transfert.</param>
    /// <returns>Un business result tapé de la liste des fichier de paramètre.</returns>
    public BusinessResult<List<Fichier>> ObtenirListeFichierAReceptionner(ParamListeFichierDossier parametre, INotificationProgression notification)
    {
      // The page counter lives on the caller's parameter object, which is also sent as the request
      // body. It is reset here so each call starts from the first page. After the call, the object
      // holds the page after the last one fetched.
      parametre.Page = 1;
      BusinessResult<List<Fichier>> resultat = new BusinessResult<List<Fichier>>();
      resultat.Value = new List<Fichier>();
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(parametre.DomaineAppelantId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        // This flag only takes its real value after a page is read; the do-while always makes at
        // least one request.
        bool teminerPagination = true;
        string cibleUrl = string.Format(CultureInfo.InvariantCulture, "{0}/domaines/{1}/dossiers/{2}", PREFIXE_ROUTE, parametre.DomaineId, parametre.CodeDossier);

        do
        {
          BusinessResult<List<Fichier>> apiResultat = ExecutePost<ParamListeFichierDossier, List<Fichier>>(
            cibleUrl, parametre, Convert.ToString(parametre.DomaineAppelantId), secret.Value, parametre);

          resultat.Merge(apiResultat);
          // A null list stops the loop. Files gathered from earlier pages stay in the result,
          // together with any errors merged from this call.
          if (apiResultat.Value == null)
          {
            //Le domaine possédant le dossier n'est pas actif ou ne supporte pas cette api,
            //on arrête la pagination.
            break;
          }
          //Si l'utilisateur choisi le NombreMaxiDePage alors on fait un do while 
          //et teminerPagination ce fellse.
          if (parametre.NombreMaxiDePage != null)
          {
            //Si l'utilisateur dépasse le nombre max de page alors on envoie une alerte 
            //pour limiter le nombre de fichier remonter.
            if (parametre.Page > parametre.NombreMaxiDePage && apiResultat.Value.Count > 0)
            {
              resultat.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.TropDeDonnees,
                "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.TropDonneesHistorique");
              break;
            }
          }

          resultat.Value.AddRange(apiResultat.Value);
          // A page is taken as full when it holds exactly 100 files, and only then is the next
          // page requested. For example, 250 pending files give pages of 100, 100 and 50, so three
          // calls are made and the loop stops after the third. If the last page holds exactly 100
          // files, one more call is made; it returns an empty page and ends the loop.
          teminerPagination = apiResultat.Value.Count == 100;
          //Passage a la page suivante pour retrouver d'autre fichier.
          parametre.Page++;
        } while (teminerPagination && resultat.IsSuccess);
      }

      return resultat;
    }

    #endregion

    #region 02.05.05 Etiqueter un fichier sur la serveur

    /// <summary>
    /// Modifier le status (état) d'un fichier sur la serveur de la plateforme.
    /// </summary>
    /// <param name="parametre">L'element ParamModifierEtat.</param>
    /// <returns>Un business result vide</returns>
    public BusinessResult ModifierEtatFichier(ParamModifierEtat parametre)
    {
      BusinessResult resultat = new BusinessResult();
      string cibleUrl = string.Format(CultureInfo.InvariantCulture,
        "{0}/echange/domaines/{1}/dossiers/{2}/fichiers/{3}", PREFIXE_ROUTE, parametre.DomaineId, parametre.CodeDossier, parametre.FichierId.ToString("D"));
      Dictionary<string, string> parametres = new Dictionary<string, string>
      {
        { "nomFichier", parametre.NomFichier },
        { "domaineAppelantId", parametre.DomaineAppelantId.ToString(CultureInfo.InvariantCulture) },
        { "codeUtilisateur", parametre.CodeUtilisateur },
        { "nomUtilisateur", parametre.NomUtilisateur },
        { "nouvelEtatFichier", parametre.EtatFichier.ToString() }
      };
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(parametre.DomaineAppelantId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        // The new state travels as the "nouvelEtatFichier" query parameter; the body sent is
        // empty.
        resultat.Merge(ExecutePut(
          cibleUrl, parametre, new EmptyBody(),
          Convert.ToString(parametre.DomaineAppelantId), secret.Value, parametres));
      }

      return resultat;
    }

    #endregion

    #region 03.03 Récupérer la liste des fichiers d'un dossier virtuel de fichiers étalons

    /// <summary>
    /// Récupérer la liste des fichiers d'un dossier virtuel de fichiers étalons (Flux ACD)
    /// </summary>
    /// <param name="parametre">L'object parametre.</param>
    /// <returns>Liste des étalons disponible sur le dossier.</returns>
    public BusinessResult<List<Fichier>> ObtenirListeFichiersEtalon(ParamListeFichierEtalon parametre)
    {
      BusinessResult<List<Fichier>> resultat = new BusinessResult<List<Fichier>>(){Value = new List<Fichier>()};
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(parametre.DomaineAppelantId);
      resultat.Merge(secret);
      // This returns early, holding an empty list rather than null, when the secret cannot be
      // obtained.
      if (!resultat.IsSuccess || secret.Value == null)
      {
        return resultat;
      }

      string cibleUrl = string.Format(CultureInfo.InvariantCulture,
        "{0}/domaines/{1}/dossiers/{2}/etalon", PREFIXE_ROUTE, parametre.DomaineId, parametre.CodeDossier);
      BusinessResult<List<Fichier>> apiResultat = ExecutePost<ParamListeFichierEtalon, List<Fichier>>(
        cibleUrl, parametre, Convert.ToString(parametre.DomaineAppelantId), secret.Value, parametre);
      resultat.Merge(apiResultat);
      // A null list from the server leaves the result holding an empty list.
      if (resultat.IsSuccess && apiResultat.Value != null)
      {
        resultat.Value.AddRange(apiResultat.Value);
      }

      return resultat;
    }

    #endregion

    #region Méthodes virtuelles abstraites

    /// <summary>
    /// Indique si le dossier plateforme est un domaine à créer sur la base métier de plate-forme.
    /// </summary>
    /// <param name="brAAnalyser">Le résultat d'exécution à analyser.</param>
    /// <returns><c>true</c> si le résultat d'exécution correspond à une erreur de domaine à créer, <c>false</c> si ce n'est pas le cas.</returns>
    protected override bool EstDomaineDossierACreerSurBaseMetier(BusinessResult brAAnalyser)
    {
      return false;
    }

    /// <summary>
    /// Initialise la base métier avec les informations du domaine fournies par le dossier plateforme.
    /// </summary>
    /// <param name="dossierPlateforme">Le dossier plateforme contenant les informations du domaine à synchroniser.</param>
    /// <returns>Le résultat d'initialisation.</returns>
    protected override BusinessResult InitialiserDomaineDossierSurBaseMetier(DossierPlateforme dossierPlateforme)
    {
      return new BusinessResult();
    }

    /// <summary>
    /// Fonction permettant de purger l'erreur liée à un domaine à créer sur la base métier de plate-forme.
    /// </summary>
    /// <param name="brAPurger">Le résultat d'exécution à purger.</param>
    protected override void PurgerErreurDomaineDossierACreerSurBaseMetier(BusinessResult brAPurger)
    {
      // Rien à faire.
    }

    /// <summary>
    /// Obtenir le token du domaine de la plateforme.
    /// </summary>
    /// <param name="dossierPlateforme">Le domaine et le code du dossier.</param>
    /// <param name="callerId">L'appelant de Token qui peut être un domaine ou un dossier.</param>
    /// <param name="forcerNouveauToken">Forcer le renouvellement du token même si une version en cache existe.</param>
    /// <returns>Un business result tapé du token.</returns>
    protected override BusinessResult<string> ObtenirTokenDossierPourBaseMetier(DossierPlateforme dossierPlateforme, string callerId, bool forcerNouveauToken = false)
    {
      BusinessResult<string> resultat = new BusinessResult<string>();
      // The cache key is "DomaineId;CodeDossier", e.g. "12;ABC". A token is therefore shared by
      // every caller of the same client folder, whoever the calling domain is.
      string cle = $"{dossierPlateforme.DomaineId};{dossierPlateforme.CodeDossier}";
      object value;
      // A forced renewal skips the cache read. A token obtained afterwards replaces the cached one
      // under the same key.
      if (!forcerNouveauToken)
      {
        // Reads and writes on the shared static cache are serialised on the same object.
        lock (CacheTokens)
        {
          value = CacheTokens.Get(cle);
        }
        if (value != null)
        {
          resultat.Value = (string)value;
        }
      }
      // A token is requested only when nothing was cached and callerId parses as an integer.
      // Otherwise the result comes back with a null value and no error added here.
      if (resultat.Value == null && int.TryParse(callerId, out int domaineId))
      {
        BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
        resultat.Merge(secret);
        if (resultat.IsSuccess && secret.Value != null)
        {
          string cibleUrl = string.Format(CultureInfo.InvariantCulture,
            "{0}/domaines/{1}/dossiers/{2}/{3}/token/", PREFIXE_ROUTE, dossierPlateforme.DomaineId, dossierPlateforme.CodeDossier,
              dossierPlateforme.CleConfiance);
          BusinessResult<string> apiResultat = _plateformeWebApiHelper.ExecuteGet<string>(cibleUrl, domaineId.ToString(), secret.Value);
          resultat.Merge(apiResultat);
          // An empty or null token is neither returned nor cached, so the next call asks the
          // server again.
          if (resultat.IsSuccess && !string.IsNullOrEmpty(apiResultat.Value))
          {
            resultat.Value = apiResultat.Value;
            lock (CacheTokens)
            {
              // The token expires from the cache ten minutes after it is stored, whatever its use.
              // Later calls then fetch a fresh one.
              CacheTokens.Set(new CacheItem(cle, apiResultat.Value),
                new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(10.0) });
            }
          }
        }
      }

      return resultat;
    }

    #endregion

    #region Tortalia live

    /// <summary>
    /// Obtenir le token sécurisé pour accéder à Tortalia live.
    /// </summary>
    /// <param name="dossierPlateforme">Le domaine et le code du dossier.</param> 
    /// <param name="libelleDossier">libellé du dossier.</param>
    /// <returns>Un business result tapé du token.</returns>
    public BusinessResult<string> ObtenirTokenTortaliaLive(DossierPlateforme dossierPlateforme, string libelleDossier)
    {
      BusinessResult<string> resultat = new BusinessResult<string>();
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(dossierPlateforme.DomaineId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        Dictionary<string, string> parametres = new Dictionary<string, string>
        {
          { "libelleDossier", libelleDossier }
        };
        string cibleUrl = string.Format(CultureInfo.InvariantCulture,
          "{0}/domaines/{1}/dossiers/{2}/{3}/token_tortalialive", PREFIXE_ROUTE, dossierPlateforme.DomaineId,
            dossierPlateforme.CodeDossier, dossierPlateforme.CleConfiance);
        BusinessResult<string> apiResultat = _plateformeWebApiHelper.ExecuteGet<string>(cibleUrl, dossierPlateforme.DomaineId.ToString(), secret.Value,
                                                                                  parametres);
        resultat.Merge(apiResultat);
        // An empty token from the server leaves the value null, even when the call succeeded.
        if (resultat.IsSuccess && !string.IsNullOrEmpty(apiResultat.Value))
        {
          resultat.Value = apiResultat.Value;
        }
      }

      return resultat;
    }

    /// <summary>
    /// Obtenir les informations et les propriétés du token Tortalia Live.
    /// </summary>
    /// <param name="domaineId">Le domaineId de l'appelant.</param>
    /// <param name="token">Le token sécurisé pour accéder aux données Tortalia live.</param>
    /// <returns>L'information du token sécurisé.</returns>
    public BusinessResult<TokenTortaliaLive> LireTokenPlateforme(int domaineId, string token)
    {
      BusinessResult<TokenTortaliaLive> resultat = new BusinessResult<TokenTortaliaLive>();
      BusinessResult<byte[]> secret = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
      resultat.Merge(secret);
      if (resultat.IsSuccess && secret.Value != null)
      {
        string cibleUrl = string.Format(CultureInfo.InvariantCulture,
          "{0}/token?token={1}", PREFIXE_ROUTE, token);
        BusinessResult<TokenTortaliaLive> apiResultat = _plateformeWebApiHelper.ExecuteGet<TokenTortaliaLive>(cibleUrl, domaineId.ToString(), secret.Value);
        resultat.Merge(apiResultat);
        // The value is copied only when no error was merged, so a failed call returns a null token
        // description.
        if (resultat.IsSuccess)
        {
          resultat.Value = apiResultat.Value;
        }
      }

      return resultat;
    }

    #endregion

    #region Méthodes surchargées

    /// <summary>
    /// Indique si la récodification du code du dossier est possible sur le dossier plateforme fourni.
    /// </summary>
    /// <param name="dossierPlateforme">Le dossier plateforme.</param>
    /// <returns><c>true</c> si la récodification est possible, <c>false</c> si ce n'est pas le cas.</returns>
    protected override bool EstRecodificationCodeDossierPossible(DossierPlateforme dossierPlateforme)
    {
      bool estPossible = base.EstRecodificationCodeDossierPossible(dossierPlateforme);

      // For a file exchange, recoding is further limited to the case where the owning domain is
      // also the calling domain. Otherwise the base rule decides on its own.
      if (estPossible && dossierPlateforme is DossierEchangePlateforme dossierEchange)
      {
        // On limite la récodification pour un dossier soumettant un échange à lui-même.
        estPossible = dossierPlateforme.DomaineId == dossierEchange.DomaineAppelantId;
      }

      return estPossible;
    }

    /// <summary>
    /// Indique s'il s'agit d'un échange de fichier non-initié par le propriétaire à partir du dossier plateforme fourni.
    /// </summary>
    /// <param name="dossierPlateforme">Le dossier plateforme.</param>
    /// <returns><c>true</c> s'il s'agit d'un échange non-initié par le propriétaire, <c>false</c> si ce n'est pas le cas.</returns>
    protected override bool EstEchangeFichierNonInitieParProprietaire(DossierPlateforme dossierPlateforme)
    {
      bool estNonInitie = false;

      if (dossierPlateforme is DossierEchangePlateforme dossierEchange)
      {
        // An exchange counts as not started by the owner when the calling domain differs from the
        // folder's domain. Any folder that is not an exchange folder gives false.
        estNonInitie = dossierPlateforme.DomaineId != dossierEchange.DomaineAppelantId;
      }

      return estNonInitie;
    }

    #endregion
  }
}

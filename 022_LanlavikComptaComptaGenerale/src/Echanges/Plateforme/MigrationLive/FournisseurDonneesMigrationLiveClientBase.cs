namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net.Http;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
    using Lanlavik.Compta.Plateforme.Accesseurs;
    using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Base des fournisseurs de données des fichiers de migration vers la version en ligne, côté poste client :
    /// les fichiers passent par l'API de la plateforme, signée avec le secret du domaine.
    /// </summary>
    public abstract class FournisseurDonneesMigrationLiveClientBase : IFournisseurDonneesMigrationLiveEnvoi, IFournisseurDonneesMigrationLiveReception
    {
        /// <summary>
        /// Préfixe des routes de migration de la plateforme.
        /// </summary>
        protected const string PREFIXE_ROUTE = "api/v1/migration-live";

        /// <summary>
        /// Contexte d'accès à la plateforme, créé au premier appel.
        /// </summary>
        private ContexteAccesseur _contexteAccesseur;

        /// <summary>
        /// Type du fichier de migration géré par le fournisseur.
        /// </summary>
        protected abstract TypeFichierMigrationLive TypeFichier { get; }

        /// <summary>
        /// Contexte d'accès : secrets des domaines par le service de la plateforme d'intermédiation,
        /// adresse selon la licence installée.
        /// </summary>
        private ContexteAccesseur ContexteAccesseur
        {
            get
            {
                if (_contexteAccesseur == null)
                {
                    _contexteAccesseur = new ContexteAccesseur(ServiceProviderHelper<IPlateformeIntermediationService>.Instance,
                                                               new FournisseurAdressePlateforme(ClientContext.Current.InstalledLicence));
                }

                return _contexteAccesseur;
            }
        }

        /// <summary>
        /// Exécute une requête vers la plateforme pour le domaine, avec son secret.
        /// </summary>
        private BusinessResult<StreamReader> ExecuterRequete(HttpMethod methode, string uri, int domaineId, object body, Dictionary<string, string> parametres, bool isJsonPatch)
        {
            var resultat = new BusinessResult<StreamReader>();

            BusinessResult<byte[]> secret = ContexteAccesseur.SecretService.ObtenirSecret(domaineId);
            resultat.Merge(secret);
            if (resultat.IsSuccess && secret.Value != null)
            {
                var plateformeWebApiHelper = new PlateformeWebApiHelper(ContexteAccesseur.FournisseurAdressePlateforme);
                BusinessResult<StreamReader> reponse = plateformeWebApiHelper.ExecuteRequest(methode, uri, Convert.ToString(domaineId, CultureInfo.InvariantCulture), secret.Value, body, parametres, null, isJsonPatch);
                resultat.Merge(reponse);
                resultat.Value = reponse.Value;
            }

            return resultat;
        }

        #region IFournisseurDonneesMigrationLiveBase

        /// <summary>
        /// Notifie la plateforme du nouvel état du fichier de migration.
        /// </summary>
        public BusinessResult ModifierEtatFichier(int domaineId, EtatFichier etatFichier, TypeFichierMigrationLive typeFichierMigrationLive)
        {
            var parametres = new Dictionary<string, string>
            {
                { "nouvelEtatFichier", etatFichier.ToString() }
            };
            string uri = string.Format(CultureInfo.InvariantCulture, "{0}/fichiers/{1}/etat", PREFIXE_ROUTE, typeFichierMigrationLive);

            BusinessResult<StreamReader> reponse = ExecuterRequete(HttpMethod.Put, uri, domaineId, null, parametres, false);
            reponse.Value?.Dispose();

            var resultat = new BusinessResult();
            resultat.Merge(reponse);
            return resultat;
        }

        /// <summary>
        /// Route du fichier de migration sur la plateforme.
        /// </summary>
        public string GetUri()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}/fichiers/{1}", PREFIXE_ROUTE, TypeFichier);
        }

        #endregion

        #region IFournisseurDonneesMigrationLiveEnvoi

        /// <summary>
        /// Dépose le fichier de migration sur la plateforme.
        /// </summary>
        public BusinessResult EnvoyerFichierMigrationLive(int domaineId, object body, string uri, HttpMethod httpMethod, bool isJsonPatch, INotificationProgression notificationProgression)
        {
            var resultat = new BusinessResult();

            BusinessResult<StreamReader> reponse = ExecuterRequete(httpMethod, uri, domaineId, body, null, isJsonPatch);
            reponse.Value?.Dispose();
            resultat.Merge(reponse);

            return resultat;
        }

        /// <summary>
        /// Corps de la requête de dépôt.
        /// </summary>
        public abstract object GetRequestBody();

        /// <summary>
        /// Le dépôt crée ou remplace le fichier.
        /// </summary>
        public HttpMethod GetHttpMethod()
        {
            return HttpMethod.Put;
        }

        /// <summary>
        /// Indique si le fichier envoyé est un Json.
        /// </summary>
        public abstract bool GetFileIsJson();

        #endregion

        #region IFournisseurDonneesMigrationLiveReception

        /// <summary>
        /// Récupère le fichier de migration déposé sur la plateforme.
        /// </summary>
        public BusinessResult<StreamReader> ObtenirFichierMigrationLive(string uri, int domaineId)
        {
            return ExecuterRequete(HttpMethod.Get, uri, domaineId, null, null, false);
        }

        /// <summary>
        /// Traite le fichier de migration reçu.
        /// </summary>
        public abstract BusinessResult TraiterFichier(StreamReader file, int domaineId);

        #endregion
    }
}

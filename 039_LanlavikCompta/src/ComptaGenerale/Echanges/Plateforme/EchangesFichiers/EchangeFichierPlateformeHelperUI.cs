namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;

    /// <summary>
    /// Simplifie les échanges de fichiers avec la plateforme depuis le poste client : les échanges sont faits
    /// pour l'utilisateur connecté et leur avancement est affiché dans la fenêtre de progression des échanges.
    /// </summary>
    public class EchangeFichierPlateformeHelperUI : EchangeFichierPlateformeHelperClient, IDisposable
    {
        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperUI, les appels à la plateforme étant asynchrones.
        /// </summary>
        /// <param name="context">Provider pour résoudre les contraintes d'injection de dépendance.</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context)
            : this(context, ModefonctionnementMoteur.AppelPlateformeAsynchrone)
        {
        }

        /// <summary>
        /// Initialisation de la classe EchangeFichierPlateformeHelperUI.
        /// </summary>
        /// <param name="context">Provider pour résoudre les contraintes d'injection de dépendance.</param>
        /// <param name="modeFonctionnement">Mode d'utilisation de l'envoyeur et du receveur de fichiers.</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context, ModefonctionnementMoteur modeFonctionnement)
            : base(context, ClientContext.Current.AuthenticatedUser.Id, modeFonctionnement, new NotifiableAsynchroneEchangePlateforme())
        {
        }

        /// <summary>
        /// Détermine si les échanges du dossier passent par la seule synchronisation avec la plateforme
        /// (sinon, l'entrée du dossier garde la réception automatique des échanges Cynebex).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Vrai si la synchronisation via la plateforme est possible pour le dossier.</returns>
        public BusinessResult<bool> EstSynchroPlateformeSeuleAccessible(Guid dossierId)
        {
            return this.EstSynchroFichierPlateformeAccessible(dossierId);
        }

        /// <summary>
        /// Ferme la fenêtre de progression si elle est encore ouverte.
        /// </summary>
        public void Dispose()
        {
            IDisposable notifiable = this.notifiableAsynchrone as IDisposable;
            if (notifiable != null)
            {
                notifiable.Dispose();
            }

            this.notifiableAsynchrone = null;
        }

        /// <summary>
        /// Envoie un fichier vers la plateforme pour le dossier, sans intervention de l'utilisateur.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminFichier">Lien physique vers le fichier à envoyer.</param>
        /// <param name="typeDeFlux">Type de flux du fichier.</param>
        /// <param name="libelleDescription">Libellé du fichier visible de l'utilisateur.</param>
        /// <returns>En cas d'échec, les erreurs de l'envoi ; sinon les messages de l'envoi à présenter à l'utilisateur (vide s'il n'y en a pas).</returns>
        public BusinessResult<string> EnvoyerFichierEnAutomatique(Guid dossierId, string cheminFichier, TypeFluxFichier typeDeFlux, string libelleDescription)
        {
            BusinessResult<string> resultat = new BusinessResult<string> { Value = string.Empty };

            BusinessResult<bool> resultatEnvoi = this.EnvoyerUnFichier(dossierId, cheminFichier, typeDeFlux, libelleDescription);
            if (resultatEnvoi.IsSuccess)
            {
                resultat.Value = resultatEnvoi.GetAllViolationMessages();
            }
            else
            {
                resultat.Merge(resultatEnvoi);
            }

            return resultat;
        }

        /// <summary>
        /// Récupère depuis la plateforme, sans intervention de l'utilisateur, les fichiers du dossier pour les types de flux donnés.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="cheminDepotFichier">Emplacement de dépôt des fichiers (le répertoire des mises à jour s'il est vide).</param>
        /// <param name="executerEnSync">Vrai pour exécuter la réception de manière synchrone.</param>
        /// <param name="typeDeFlux">Types de flux à récupérer.</param>
        /// <returns>Vrai si au moins un fichier a été récupéré.</returns>
        public BusinessResult<bool> ReceptionnerFichiersEnAutomatique(Guid dossierId, string cheminDepotFichier, bool executerEnSync, params TypeFluxFichier[] typeDeFlux)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            ModefonctionnementMoteur modeInitial = this.modeFonctionnementMoteur;
            if (executerEnSync)
            {
                this.modeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone;
            }

            try
            {
                BusinessResult<List<Fichier>> resultatReception = this.RecevoirLesFichiers(dossierId, cheminDepotFichier, typeDeFlux);
                resultat.Merge(resultatReception);
                resultat.Value = resultatReception.Value != null && resultatReception.Value.Count > 0;
            }
            finally
            {
                this.modeFonctionnementMoteur = modeInitial;
            }

            return resultat;
        }
    }
}

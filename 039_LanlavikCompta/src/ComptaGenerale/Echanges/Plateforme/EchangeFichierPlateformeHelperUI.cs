using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Échanges de fichiers avec la plateforme depuis le poste de l'utilisateur connecté : l'avancement des envois et
    /// des réceptions est affiché dans la fenêtre de progression, fermée à la libération de l'objet.
    /// </summary>
    public class EchangeFichierPlateformeHelperUI : EchangeFichierPlateformeHelperClient, IDisposable
    {
        /// <summary>
        /// Notification de l'avancement dans la fenêtre de progression.
        /// </summary>
        private readonly NotifiableAsynchroneEchangePlateforme _notification;

        /// <summary>
        /// Initialise le helper pour un traitement synchrone.
        /// </summary>
        /// <param name="context">Provider pour l'injection de dépendance</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context)
            : this(context, ModefonctionnementMoteur.Synchrone)
        {
        }

        /// <summary>
        /// Initialise le helper dans le mode de fonctionnement donné.
        /// </summary>
        /// <param name="context">Provider pour l'injection de dépendance</param>
        /// <param name="modefonctionnement">Mode de fonctionnement des pilotes d'échange</param>
        public EchangeFichierPlateformeHelperUI(IObjectProvider context, ModefonctionnementMoteur modefonctionnement)
            : base(context, ClientContext.Current.AuthenticatedUser.Id, modefonctionnement, new NotifiableAsynchroneEchangePlateforme())
        {
            _notification = (NotifiableAsynchroneEchangePlateforme)this.notifiableAsynchrone;
        }

        /// <summary>
        /// Envoie un fichier du dossier vers la plateforme.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cheminFichier">Chemin du fichier à envoyer</param>
        /// <param name="typeDeFlux">Flux du fichier</param>
        /// <param name="libelleDescription">Libellé du fichier visible de l'utilisateur</param>
        /// <returns>Le message à présenter à l'utilisateur, vide si l'envoi n'en donne pas</returns>
        public BusinessResult<string> EnvoyerFichierEnAutomatique(Guid dossierId, string cheminFichier, TypeFluxFichier typeDeFlux, string libelleDescription)
        {
            var result = new BusinessResult<string> { Value = string.Empty };
            BusinessResult<bool> envoi = EnvoyerUnFichier(dossierId, cheminFichier, typeDeFlux, libelleDescription);
            result.Merge(envoi);
            return result;
        }

        /// <summary>
        /// Reçoit les fichiers du dossier déposés sur la plateforme.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="cheminDepotFichier">Répertoire de dépôt, celui des mises à jour si vide</param>
        /// <param name="executerEnSync">Vrai pour recevoir de façon synchrone quel que soit le mode du helper</param>
        /// <param name="typeDeFlux">Flux des fichiers à recevoir</param>
        /// <returns>Vrai si au moins un fichier a été reçu</returns>
        public BusinessResult<bool> ReceptionnerFichiersEnAutomatique(Guid dossierId, string cheminDepotFichier, bool executerEnSync, params TypeFluxFichier[] typeDeFlux)
        {
            var result = new BusinessResult<bool>();
            ModefonctionnementMoteur modeInitial = this.modeFonctionnementMoteur;
            if (executerEnSync)
            {
                this.modeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone;
            }

            try
            {
                BusinessResult<List<Fichier>> reception = RecevoirLesFichiers(dossierId, cheminDepotFichier, typeDeFlux);
                result.Merge(reception);
                result.Value = reception.Value != null && reception.Value.Count > 0;
            }
            finally
            {
                this.modeFonctionnementMoteur = modeInitial;
            }

            return result;
        }

        /// <summary>
        /// Ferme la fenêtre de progression encore ouverte.
        /// </summary>
        public void Dispose()
        {
            _notification.Dispose();
        }
    }
}

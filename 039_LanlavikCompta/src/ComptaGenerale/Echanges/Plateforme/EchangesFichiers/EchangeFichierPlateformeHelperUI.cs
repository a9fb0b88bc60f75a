namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    using System;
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
    }
}

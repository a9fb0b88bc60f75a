using System;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Points d'entrée des commandes de menu des échanges collaboratif.
    /// </summary>
    public static class EntreeEchangeCollaboratif
    {
        #region Méthodes publiques

        /// <summary>
        /// Créer la commande d'envoi des données de la compta vers Collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandEnvoyerCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("EnvoyerCollaboratifCommand", commandOwnerType, EnvoyerCollaboratifCommandExecuted);
        }

        /// <summary>
        /// Créer la commande de réception des données de Collaboratif dans la compta.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandRecevoirCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("RecevoirCollaboratifCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.ReceptionnerDepuisCollaboratifSurCompta());
        }

        /// <summary>
        /// Créer la commande de republication des concepts Collaboratif hors dossier.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandRepublierConceptsCollaboratifHorsDossier(Type commandOwnerType)
        {
            return new DelegateCommand("RepublierConceptsCollaboratifHorsDossierCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.RepublierConceptsCollaboratifHorsDossier());
        }

        /// <summary>
        /// Créer la commande de publication du dossier sur Collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandPublicationDossierCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("PublicationDossierCollaboratifCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.PublierDossierSurCollaboratif());
        }

        /// <summary>
        /// Créer la commande de publication des interfaces paramétrables sur Collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandPublicationInterfaceParametrableCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("PublicationInterfaceParametrableCollaboratifCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.PublierInterfaceParametrableSurCollaboratif());
        }

        /// <summary>
        /// Créer la commande de publication des tableaux de bord sur Collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandPublicationTableauxBordCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("PublicationTableauxBordCollaboratifCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.PublierTableauBordSurCollaboratif());
        }

        /// <summary>
        /// Créer la commande de publication du dossier étalon sur Collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandPublierEtalonCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("PublierEtalonCollaboratifCommand", commandOwnerType, parameter => EchangesCollaboratifUIManager.PublierDossierEtalonSurCollaboratif());
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Envoi des données de la compta vers Collaboratif, et affichage des anomalies.
        /// </summary>
        /// <param name="parameter">Paramètre</param>
        private static void EnvoyerCollaboratifCommandExecuted(object parameter)
        {
            BusinessResult resultat = EchangesCollaboratifUIManager.EnvoyerDonneeDepuisComptaSurCollaboratif();

            UIBusinessResultHelper.ShowViolations(resultat, false);
        }

        #endregion
    }
}

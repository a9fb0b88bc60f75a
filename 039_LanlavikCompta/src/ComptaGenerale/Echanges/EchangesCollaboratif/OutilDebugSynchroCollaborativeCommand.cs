using System;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Commande de l'outil de débogage de la synchronisation collaborative : active ou désactive
    /// la collecte des flux de données synchronisés.
    /// </summary>
    public static class OutilDebugSynchroCollaborativeCommand
    {
        #region Méthodes publiques

        /// <summary>
        /// Créer la commande de l'outil de débogage des échanges collaboratif.
        /// </summary>
        /// <param name="commandOwnerType">type du responsable de la commande</param>
        /// <returns>Commande</returns>
        public static DelegateCommand CreerDelegateCommandOutilEchangeCollaboratif(Type commandOwnerType)
        {
            return new DelegateCommand("OutilDebugSynchroCollaborativeCommand", commandOwnerType, OutilEchangeCollaboratifCommandExecuted);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Bascule le mode trace des synchronisations collaboratives (collecte des flux dans le répertoire de débogage).
        /// </summary>
        /// <param name="parameter">Paramètre</param>
        private static void OutilEchangeCollaboratifCommandExecuted(object parameter)
        {
            EchangeCollaboratifDebugHelper.ModeTraceActif = !EchangeCollaboratifDebugHelper.ModeTraceActif;
        }

        #endregion
    }
}

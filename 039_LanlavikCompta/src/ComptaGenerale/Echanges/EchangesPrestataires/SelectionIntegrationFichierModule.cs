/*
 * Lists exchange files and runs their reception when a save is executed, using OptionReception,
 * which the caller sets beforehand. The save handler keeps the integration mode returned by the
 * reception manager. The after-save handler passes that mode to ProvoquerSortieApplication. When
 * the mode is Aucun, the save handler also reloads caches and sends an immediate exchange
 * notification through a lazily created NotificationManager.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichier;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using System.Collections.Generic;



namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class SelectionIntegrationFichierModule : UIListModule<FichierEchangesPrest, FichierEchangesPrestView>, INotificationModule
    {

        #region données membres
        /// <summary>
        /// Written by Manager_SaveExecuted and read by Manager_AfterSaveExecuted; it holds the enum
        /// default until a save has run.
        /// </summary>
        private ModeIntegrationEchangePrest _modeIntegrationEchangePrest;
        private NotificationManager _notificationManager;
        #endregion 

        #region Option de réception à passer
        public OptionReceptionEchange OptionReception
        {
            get;
            set;
        }

        #endregion

        #region constructeur

        public SelectionIntegrationFichierModule()
        {
            // The after-save handler reads the mode stored by the save handler, so it depends on
            // the save event firing first.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }
        #endregion

        #region gestion saisie


        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            EchangeManagerBase.ProvoquerSortieApplication(_modeIntegrationEchangePrest);
        }


        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {

            BusinessResult<ModeIntegrationEchangePrest> result = ReceptionFichierEchangeManager.LancerReceptionListeFichier(CurrentEntities, OptionReception);
            // The result is checked before Value is read and stored.
            CheckBusinessResult(result);
            _modeIntegrationEchangePrest = result.Value;
            // Only the Aucun mode reloads caches and sends notifications; other modes just keep
            // the value for the after-save step.
            if (result.Value == ModeIntegrationEchangePrest.Aucun)
            {
                EchangeManagerBase.RechargerLesCaches(result.Value, this);
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Echanges, TypeUrgenceMessageNotification.Immediat);
                NotificationManager.EnvoyerMessages();
            }

        }


        #endregion


        #region fonctions

        public void ChargerListe(List<FichierEchangesPrest> listeFichiers)
        {
            // Clearing first makes each call replace the displayed files instead of appending to
            // them.
            CurrentItems.Clear();
            CurrentItems.AddRangeEntity(listeFichiers);
        }
        #endregion

        #region INotificationModule
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first access and then reused, so every message queued and sent goes
                // through one manager per module.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
        }
        #endregion

    }
}

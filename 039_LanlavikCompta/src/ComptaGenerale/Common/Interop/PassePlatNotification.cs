/*
 * Forwards notifications to a NotificationManager that is created on first use: each
 * EnvoyerMessage call queues one message and sends it straight away, while TraiterMessagesRecus
 * does nothing. Disposing removes the notification through the same manager.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    /// <summary>
    /// WCF pour le passe plat de notification
    /// </summary>
    public class PassePlatNotification : INotificationModule, IDisposable
    {
        private NotificationManager _notificationManager;

        /// <see cref="INotificationModule.NotificationManager"/>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created the first time the property is read, so every member
                // reaches a non-null instance through it.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }

        /// <see cref="INotificationModule.TraiterMessagesRecus"/> 
        public void TraiterMessagesRecus()
        {
        }

        /// <see cref="INotificationModule.EnvoyerMessage"/> 
        public void EnvoyerMessage(TypeMessageNotification typeMessage)
        {
            // Queue first, then flush, so this message goes out during this call.
            NotificationManager.AjouterMessageAEnvoyer(typeMessage);
            NotificationManager.EnvoyerMessages();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This goes through the property, so it creates a manager if none existed yet.
                NotificationManager.RetirerNotification();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the runtime need not finalize this object.
            System.GC.SuppressFinalize(this);
        }
    }
}

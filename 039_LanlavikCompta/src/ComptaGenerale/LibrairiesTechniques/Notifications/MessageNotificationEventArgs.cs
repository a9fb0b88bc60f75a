/*
 * Describes one notification message: its type flags, the sending manager's id and its urgency,
 * with a subclass that adds any context object.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications
{
    public class MessageNotificationEventArgs : EventArgs
    {
        public TypeMessageNotification TypeMessage { get; set; }
        /// <summary>
        /// NotificationManager compares this id with its own to ignore messages it sent itself.
        /// </summary>
        public Guid Emetteur { get; set; }
        public TypeUrgenceMessageNotification TypeUrgence { get; set; }
    }

    public class MessageNotificationAvecContexteEventArgs : MessageNotificationEventArgs
    {
        public object Contexte { get; set; }
    }
}

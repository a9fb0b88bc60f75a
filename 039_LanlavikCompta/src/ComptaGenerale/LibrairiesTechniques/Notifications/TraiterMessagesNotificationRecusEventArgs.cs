/*
 * Carries the batch of received notification messages to OnDemandeTraiterMessagesRecusEvent
 * handlers; the list is kept as passed in, not copied.
 */
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications
{
    public class TraiterMessagesNotificationRecusEventArgs : EventArgs
    {
        private List<MessageNotificationEventArgs> _listeMessage;

        public TraiterMessagesNotificationRecusEventArgs(List<MessageNotificationEventArgs> liste)
        {
            _listeMessage = liste;
        }

        public List<MessageNotificationEventArgs> ListeMessage { get { return _listeMessage; } }
    }
}

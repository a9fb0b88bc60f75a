/*
 * Relays typed notification messages between managers through a notifier requested with
 * application scope. A producer queues messages with the AjouterMessageAEnvoyer methods and
 * publishes them with EnvoyerMessages. Each subscribed manager receives them in RecevoirMessage,
 * which keeps only the types it listens to and drops the ones it sent itself. Immediat messages
 * are raised through a deferred dispatcher callback. Other messages wait until TraiterMessages
 * hands them over in one batch through OnDemandeTraiterMessagesRecusEvent. Both lists hold at most
 * one message per type.
 */
using System; 
using System.Collections.Generic;
using System.Windows.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications
{
    public sealed class NotificationManager
    {
        /// <summary>
        /// A new id is made for each instance and stamped on outgoing messages as Emetteur, so a
        /// manager can recognise its own broadcasts.
        /// </summary>
        private Guid Id { get; set; }
        /// <summary>
        /// Flags mask: a received message passes only if every bit of its type is also set here.
        /// </summary>
        public TypeMessageNotification TypesMessageAEcouter { get; set; }
        List<MessageNotificationEventArgs> _listeMessageAEnvoyer;
        /// <summary>
        /// Non-urgent received messages waiting for TraiterMessages, with at most one per message
        /// type.
        /// </summary>
        List<MessageNotificationEventArgs> _listeMessageRecu;
        public event EventHandler<TraiterMessagesNotificationRecusEventArgs> OnDemandeTraiterMessagesRecusEvent;

        static ObjectDescription<UINotifier<MessageNotificationEventArgs>> _description;

        public NotificationManager()
        {
            Id = Guid.NewGuid();
            // Subscribing here makes the instance receive notifications from construction on.
            // RetirerNotification detaches the handler; while it stays attached, the notifier
            // keeps a reference to this manager.
            GetUINotifier().Notified += NotificationManager_Notified;
        }

        public void RetirerNotification()
        {
            GetUINotifier().Notified -= NotificationManager_Notified;
        }

        private static ObjectDescription<UINotifier<MessageNotificationEventArgs>> UINotifierDescription
        {
            get
            {
                if (_description == null)
                {
                    _description = new ObjectDescription<UINotifier<MessageNotificationEventArgs>>(ObjectScope.Application);
                }
                return _description;
            }
        }

        private static UINotifier<MessageNotificationEventArgs> GetUINotifier()
        {
            return new ObjectContext(null).InstanceFor(UINotifierDescription);
        }

        private void NotificationManager_Notified(object sender, MessageNotificationEventArgs e)
        {
            RecevoirMessage(e);
        }

        private List<MessageNotificationEventArgs> ListeMessageAEnvoyer
        {
            get
            {
                if (_listeMessageAEnvoyer == null)
                {
                    _listeMessageAEnvoyer = new List<MessageNotificationEventArgs>();
                }
                return _listeMessageAEnvoyer;
            }
        }

        private List<MessageNotificationEventArgs> ListeMessageRecu
        {
            get
            {
                if (_listeMessageRecu == null)
                {
                    _listeMessageRecu = new List<MessageNotificationEventArgs>();
                }
                return _listeMessageRecu;
            }
        }

        public void AjouterMessageAEnvoyer(TypeMessageNotification typeMessage)
        {
            AjouterMessageAEnvoyer(typeMessage, TypeUrgenceMessageNotification.None);
        }

        public void AjouterMessageAEnvoyer(TypeMessageNotification typeMessage, TypeUrgenceMessageNotification typeUrgenceMessage)
        {
            // A second message of a type that is already queued is ignored, including its urgency,
            // so the first call for a type decides what is sent.
            if (!ListeMessageAEnvoyer.Exists(item => item.TypeMessage == typeMessage))
            {
                MessageNotificationEventArgs messageNotificationArgs = new MessageNotificationEventArgs();
                messageNotificationArgs.TypeMessage = typeMessage;
                messageNotificationArgs.Emetteur = this.Id;
                messageNotificationArgs.TypeUrgence = typeUrgenceMessage;
                ListeMessageAEnvoyer.Add(messageNotificationArgs);                
            }
        }

        /// <summary>
        /// Same rule as the plain overload: an earlier queued message of this type keeps its own
        /// context, and this one is dropped.
        /// </summary>
        public void AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification typeMessage, TypeUrgenceMessageNotification typeUrgenceMessage, object contexte)
        {
            if (!ListeMessageAEnvoyer.Exists(item => item.TypeMessage == typeMessage))
            {
                MessageNotificationAvecContexteEventArgs messageNotificationArgs = new MessageNotificationAvecContexteEventArgs();
                messageNotificationArgs.TypeMessage = typeMessage;
                messageNotificationArgs.Emetteur = this.Id;
                messageNotificationArgs.TypeUrgence = typeUrgenceMessage;
                messageNotificationArgs.Contexte = contexte;                
                ListeMessageAEnvoyer.Add(messageNotificationArgs);
            }
        }

        public void EnvoyerMessages()
        {
            UINotifier<MessageNotificationEventArgs> _notifier = GetUINotifier();
            
            if (!EnumerableHelper.IsNullOrEmpty(ListeMessageAEnvoyer))
            {
                foreach (MessageNotificationEventArgs args in ListeMessageAEnvoyer)
                {
                    _notifier.Notify(args);
                }

                // Clearing after the loop means that a later call with no new additions sends
                // nothing.
                SupprimerMessagesAEnvoyer();
            }
        }

        public void SupprimerMessagesAEnvoyer()
        {
            ListeMessageAEnvoyer.Clear();
        }

        public void RecevoirMessage(MessageNotificationEventArgs messageRecu)
        {
            if (EstMessageRecuAPrendreEnCompte(messageRecu))
            {
                // Immediat messages never enter the received list, so they are not deduplicated
                // against it, and each one triggers its own dispatch.
                if (messageRecu.TypeUrgence == TypeUrgenceMessageNotification.Immediat)
                {
                    TraiterMessageUrgent(messageRecu);
                }
                else
                {
                    ListeMessageRecu.Add(messageRecu);
                }
            }
        }

        private bool EstMessageRecuAPrendreEnCompte(MessageNotificationEventArgs messageRecuATester)
        {
            // Example: while a message of type B is pending, another B is rejected here until
            // TraiterMessages clears the list.
            if (!ListeMessageRecu.Exists(item => item.TypeMessage == messageRecuATester.TypeMessage))
            {
                // Example with flags A and B listened to: type B gives (A|B)&B == B and is
                // accepted; type B|C gives B, not B|C, and is rejected. A type with no bits set
                // always passes.
                if ((!Lanlavik.GuidHelper.IsEqual(messageRecuATester.Emetteur, Id)) && ((TypesMessageAEcouter & messageRecuATester.TypeMessage) == messageRecuATester.TypeMessage))
                {
                    return true;
                }
            }

            return false;
        }

        public void TraiterMessages()
        {
            // Nothing happens while the list is empty or EstSessionFermee reports true; in both
            // cases the messages stay pending.
            if (ListeMessageRecu.HasElement() && !Lanlavik.Compta.Common.ApplicationHelper.EstSessionFermee())
            {  
                // The batch is copied and the list is cleared before the event is raised, so
                // messages that arrive during handling form a fresh batch. If no handler is
                // attached, the batch is discarded.
                List<MessageNotificationEventArgs> messagesRecuATraiter = CloneableManager.DeepCopy(ListeMessageRecu);

                ListeMessageRecu.Clear();
                
                // Déclenchement de l'Event "OnDemandeTraiterMessagesRecusEvent"
                if (OnDemandeTraiterMessagesRecusEvent != null)
                {
                    OnDemandeTraiterMessagesRecusEvent(this, new TraiterMessagesNotificationRecusEventArgs(messagesRecuATraiter));
                }

            }

        }

        public void TraiterMessageUrgent(MessageNotificationEventArgs messageRecuUrgent)
        {
            if (messageRecuUrgent.TypeUrgence == TypeUrgenceMessageNotification.Immediat)
            {
                // If no handler is attached at this moment, the urgent message is dropped.
                if (OnDemandeTraiterMessagesRecusEvent != null)
                {
                    // The handler runs later on the current thread's dispatcher at ApplicationIdle
                    // priority, with a batch of one message.
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        List<MessageNotificationEventArgs> messagesRecuATraiter = new List<MessageNotificationEventArgs>();
                        messagesRecuATraiter.Add(messageRecuUrgent);
                        OnDemandeTraiterMessagesRecusEvent(this, new TraiterMessagesNotificationRecusEventArgs(messagesRecuATraiter));
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                }
            }
        }
    }
}

// Stand-in for the client of the bulk messaging web service (Lanlavik.Messaging.BulkMessenger: the
// vendor's service that sends e-mails and text messages in number for the notification senders),
// which is not part of these sources and which no registry serves. The service cannot be reached
// from here: every send is refused with an error, so nothing is reported as sent.
using System;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Envoi de messages en nombre par le service web d'envoi.
    /// </summary>
    public static class BulkMessenger
    {
        /// <summary>
        /// Envoie le message par le canal et avec les identifiants du contexte ; rend le résultat de
        /// l'envoi, toujours une erreur : le service d'envoi n'est pas joignable.
        /// </summary>
        public static BusinessResult Send(Lanlavik.Data.Messaging.Message message, MailingContext context)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.Message.SmtpSendError, "Le service d'envoi de messages en nombre n'est pas joignable : le message n'a pas été envoyé.");
            return result;
        }
    }
}

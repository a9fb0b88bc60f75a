// Stand-in for Limilabs Mail.dll (Limilabs.Client.SMTP.ISendMessageResult), a commercial mail library
// that no package registry serves: what the server answered while a message was sent.
using System.Collections.Generic;

namespace Limilabs.Client.SMTP
{
    /// <summary>Résultat de l'envoi d'un message.</summary>
    public interface ISendMessageResult
    {
        /// <summary>Réponses du serveur aux commandes MAIL, RCPT et DATA, dans l'ordre.</summary>
        IList<SmtpResponse> AllResponses { get; }
    }
}

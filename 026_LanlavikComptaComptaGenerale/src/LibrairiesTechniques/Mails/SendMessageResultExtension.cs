using System.Collections.Generic;
using System.Linq;
using Limilabs.Client.SMTP;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Extensions de lecture des réponses du serveur SMTP après un envoi.
    /// </summary>
    public static class SendMessageResultExtension
    {
        /// <summary>
        /// Indique si au moins une réponse du serveur est une erreur (code 4xx ou 5xx).
        /// </summary>
        /// <param name="reponses">Les réponses du serveur SMTP.</param>
        /// <returns>Vrai si une réponse au moins est une erreur, faux sinon ou sans réponse.</returns>
        public static bool AtLeastOneError(this IList<SmtpResponse> reponses)
        {
            return reponses != null && reponses.Any(reponse => reponse != null && !reponse.IsPositive);
        }

        /// <summary>
        /// Donne le nombre de réponses du serveur en erreur (code 4xx ou 5xx).
        /// </summary>
        /// <param name="reponses">Les réponses du serveur SMTP.</param>
        /// <returns>Le nombre de réponses en erreur, 0 sans réponse.</returns>
        public static int ErrorCount(this IList<SmtpResponse> reponses)
        {
            return reponses == null ? 0 : reponses.Count(reponse => reponse != null && !reponse.IsPositive);
        }
    }
}

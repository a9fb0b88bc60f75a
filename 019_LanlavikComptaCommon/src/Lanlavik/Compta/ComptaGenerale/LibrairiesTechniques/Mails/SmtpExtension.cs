/*
 * Connects the given Smtp client to the server and port from the notification settings, choosing a
 * plain, SSL or STARTTLS connection by security type, then logs in when authentication is
 * required. It returns the same client so calls can be chained.
 */
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Security;
using Limilabs.Client.SMTP;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Extension de traitement pour protocole Smtp.
    /// </summary>
    internal static class SmtpExtension
    {
        /// <summary>
        /// Configure le protocole Smtp.
        /// </summary>
        /// <param name="smtp">Protocole Smtp à configurer.</param>
        /// <param name="parametrageNotification">La paramétrage de notification.</param>
        /// <returns>Protocole Smtp configuré.</returns>
        internal static Smtp ConfigurerProtocoleSmtp(this Smtp smtp, ParametrageNotificationEnvoiMail parametrageNotification)
        {
            // An unknown security type falls to default and opens no connection, yet the login
            // step below still runs if authentication is required.
            switch (parametrageNotification.ParametrageOutils.SecurityType)
            {
                case Data.Messaging.SecurityType.None:
                    smtp.Connect(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    break;
                case Data.Messaging.SecurityType.SSL:
                    smtp.ConnectSSL(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    break;
                // The TLS case connects in clear, then upgrades the session with StartTLS before
                // any credentials are sent.
                case Data.Messaging.SecurityType.TLS:
                    smtp.Connect(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    smtp.StartTLS();
                    break;
                default:
                    break;
            }

            if (parametrageNotification.ParametrageOutils.AuthenticationRequired)
            {
                // The SecureString password is converted to a plain string only for this login
                // call.
                smtp.UseBestLogin(parametrageNotification.ParametrageOutils.UserName, SecureStringHelper.ConvertToString(parametrageNotification.ParametrageOutils.UserPassword));
            }

            return smtp;
        }
    }
}

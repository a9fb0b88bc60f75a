/*
 * Extends the Limilabs Smtp client so it connects and, if needed, logs in from a notification mail
 * setting, then returns the same client so calls can be chained.
 */
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data.Messaging;
using Lanlavik.Security;
using Limilabs.Client.SMTP;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    public static class SmtpExtension
    {
        public static Smtp ConfigurerProtocoleSmtp(this Smtp smtp, ParametrageNotificationEnvoiMail parametrageNotification)
        {
            //Choix du protocole de connection au serveur smtp
            switch (parametrageNotification.ParametrageOutils.SecurityType)
            {
                case SecurityType.None:
                    smtp.Connect(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    break;

                case SecurityType.SSL:
                    smtp.ConnectSSL(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    break;

                // TLS opens a plain connection on the configured port and then upgrades it with
                // StartTLS, whereas SSL is encrypted from the start.
                case SecurityType.TLS:
                    smtp.Connect(parametrageNotification.ParametrageOutils.SmtpServerAddress, parametrageNotification.ParametrageOutils.ServerPort);
                    smtp.StartTLS();
                    break;
            }

            //Choix du protocole d'autentification
            if (parametrageNotification.ParametrageOutils.AuthenticationRequired)
                smtp.UseBestLogin(parametrageNotification.ParametrageOutils.UserName,
                                  SecureStringHelper.ConvertToString(parametrageNotification.ParametrageOutils.UserPassword));

            // When AuthenticationRequired is set, login uses the password converted from
            // SecureString to a plain string.
            return smtp;
        }
    }
}

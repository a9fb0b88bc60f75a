/*
 * Turns stored Internet settings into a MessagingParameter for sending mail. The settings lead to
 * one of two shapes. The MAPI protocol gives a client-driven account with a localized default
 * name. Every other protocol is treated as an SMTP-style account, with server, port, sender
 * address and decoded password. The defaultClient string only matters for MAPI.
 */
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Encode;
using Lanlavik.Security;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Règles métier relative au paramétrage des mails sortant
    /// </summary>
    public static class ParametrageMailRules
    {
        /// <summary>
        /// Convertit un objet Parametrage Internet en messaging perlet de gérer les parametrage d'envoi de mail
        /// </summary>
        public static MessagingParameter ParametrageInternetToMessagingParameterConverter(ParametrageInternet parametre, string defaultClient)
        {
            if (parametre == null)
            {
                throw new ArgumentNullException("parametre");
            }

            var messageParameter = new MessagingParameter();
            // Any protocol other than MAPI maps to the POP3 account type, and the switch below
            // only has branches for these two values.
            messageParameter.AccountType = parametre.ProtocoleInternetId == ProtocoleInternet.MAPI ? AccountType.MAPI : AccountType.POP3;
            messageParameter.AccountName = parametre.SMTPNomExpediteur ?? string.Empty;
            switch (messageParameter.AccountType)
            {
                // cas MAPI
                case AccountType.MAPI:
                    // When MAPI sending is not set to automatic, the messaging window is shown so
                    // the user can act on the mail.
                    messageParameter.DisplayMessagingWindows = !parametre.MAPIAutomatique;
                    // Only an exact, case-sensitive match on this client name keeps it. Any other
                    // value, null included, falls back to "Par défaut".
                    messageParameter.MessagingClient = string.Equals(defaultClient, "Microsoft Outlook", StringComparison.Ordinal) ? "Microsoft Outlook" : "Par défaut";
                    // This replaces the sender name set just above, so for MAPI the configured
                    // SMTP sender name is not used.
                    messageParameter.AccountName = Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Internet.ParametrageMail.DefaultAccountName");
                    break;

                // cas SMTP ou EWS
                case AccountType.POP3:
                    messageParameter.AccountAddress = parametre.SMTPEmailExpediteur ?? string.Empty;
                    // The stored password is decoded once and then reused for both the account
                    // password and the user password below.
                    string password = MimeEncode.MimeDecodeString(parametre.SMTPMotDePasse ?? string.Empty);
                    messageParameter.AccountPassword = SecureStringHelper.ConvertToSecureString(password ?? string.Empty);
                    // A missing port falls back to 25. The security type then depends only on the
                    // port: 25 gives no security, and any other value, for example 587, gives SSL.
                    messageParameter.ServerPort = parametre.SMTPPort == null ? 25 : parametre.SMTPPort.Value;
                    messageParameter.SmtpServerAddress = parametre.SMTPServeur ?? string.Empty;
                    // The sender email doubles as the login name, so authentication always uses
                    // the sender address.
                    messageParameter.UserName = parametre.SMTPEmailExpediteur ?? string.Empty;
                    messageParameter.UserPassword = SecureStringHelper.ConvertToSecureString(password ?? string.Empty);
                    messageParameter.AuthenticationRequired = true;
                    messageParameter.SecurityType = messageParameter.ServerPort == 25 ? SecurityType.None : SecurityType.SSL;

                    messageParameter.MessagingProvider = new Guid("0CAE4C89-FC9C-4744-9610-030B1E8F25F0");
                    break;
            }

            return messageParameter;
        }
    }
}

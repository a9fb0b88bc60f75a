/*
 * Sends notification emails over SMTP with the Limilabs client. EnvoyerMail validates the
 * recipients through MailHelper and builds the message with MailHelper. EnvoyerMail_Execute then
 * sends it. Before each send, BuildParametrageNotificationEnvoiMail turns the public properties
 * into the parameters used to configure the SMTP protocol. Every setting is read at send time, so
 * the properties must be filled before EnvoyerMail is called.
 */
namespace Lanlavik.Compta.Common.EmailsNotification
{
   using Lanlavik.Data.Messaging;
   using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification.EnvoyeurMailNotificationSMTP;
   using System.Collections.Generic;
   using Limilabs.Mail;
   using Limilabs.Client.SMTP;
   using Lanlavik.Data;
   using Lanlavik.Data.Internal;
   using System.Linq;
   using Lanlavik.CFGIP.General.Parametres.Internet;
   using Lanlavik.Security;
   using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;
   using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails;
   using TypeFormatCorpsEmail = Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification.TypeFormatCorpsEmail;
   /// <summary>
   /// Cette classe représente une classe d'envoi d'email via SMTP.
   /// </summary>
   public class EnvoyeurMailNotificationSMTP : EnvoyeurMailNotificationBase
   {
      #region Propriétés

      public string Nom { get; set; }

      public string EMail { get; set; }

      public string ServeurMail { get; set; }

      public string NomUtilisateur { get; set; }

      public string MotDePasse { get; set; }

      /// <summary>
      /// Defaults to 465 unless the caller sets another port.
      /// </summary>
      public int Port { get; set; } = 465;

      public SecurityType TypeSecurite { get; set; }

      /// <summary>
      /// Passed unchanged as Delai in the send parameters; the default is 1000.
      /// </summary>
      public int Delai { get; set; } = 1000;

      #endregion

      #region Méthodes privées
      /// <summary>
      /// A new Smtp client is created for each send and closed in the finally block, even when
      /// configuration or sending throws. Those exceptions are not caught here and reach the caller
      /// of EnvoyerMail.
      /// </summary>
      private BusinessResult EnvoyerMail_Execute(IMail mail)
      {
         BusinessResult businessResult = new BusinessResult();

         using (Smtp smtp = new Smtp())
         {
            try
            {
               ParametrageNotificationEnvoiMail parametrageNotificationMail = BuildParametrageNotificationEnvoiMail();
               ISendMessageResult response = smtp.ConfigurerProtocoleSmtp(parametrageNotificationMail).SendMessage(mail);

               // Server responses with at least one error become a single SmtpSendError whose
               // argument is the error count. A null response adds nothing.
               if (response != null && response.AllResponses.AtLeastOneError())
               {
                  businessResult.AddError(
                     BusinessErrorKinds.Message.SmtpSendError,
                     ResourceTypes.Framework,
                     "Messaging.Common.SMTPSendBadResult",
                     response.AllResponses != null ? response.AllResponses.ErrorCount() : -1);
               }
            }
            finally
            {
               smtp.Close();
            }
         }

         return businessResult;
      }
      private ParametrageNotificationEnvoiMail BuildParametrageNotificationEnvoiMail()
      {
         // ServeurMail must be non-empty and MotDePasse non-null before any parameters are built.
         Requires.NotNullOrEmpty(ServeurMail, nameof(ServeurMail));
         Requires.NotNull(MotDePasse, nameof(MotDePasse));

         // The same password fills both UserPassword and AccountPassword as a SecureString.
         // Authentication is requested only when NomUtilisateur is non-empty: with NomUtilisateur
         // = "", AuthenticationRequired is false.
         ParametrageNotificationEnvoiMail parametrageNotifEnvoiMail = new ParametrageNotificationEnvoiMail
         {
            ParametrageOutils = new MessagingParameter
            {
               AccountName = Nom,
               AccountAddress = EMail,
               SmtpServerAddress = ServeurMail,
               ServerPort = Port,
               UserName = NomUtilisateur,
               UserPassword = SecureStringHelper.ConvertToSecureString(MotDePasse),
               AccountPassword = SecureStringHelper.ConvertToSecureString(MotDePasse),
               SecurityType = TypeSecurite,
               AuthenticationRequired = !string.IsNullOrEmpty(NomUtilisateur)
            },
            Delai = Delai
         };

         return parametrageNotifEnvoiMail;
      }
      #endregion

      #region Méthodes publiques
      public override BusinessResult EnvoyerMail(string sujet, string corps, IEnumerable<string> destinataires, TypeFormatCorpsEmail format, IEnumerable<string> piecesJointes = null)
      {
         Requires.NotNull(destinataires, nameof(destinataires));

         BusinessResult businessResult = new BusinessResult();

         // An empty recipient list returns a successful result without validating or sending
         // anything.
         if (destinataires.Any())
         {
            businessResult.Merge(EnvoyeursMailNotification.EnvoyeurMailNotificationSMTP.MailHelper.VerifierDestinataires(destinataires));

            // The mail is built and sent only if every recipient address passed validation. A
            // single invalid address blocks the whole send.
            if (businessResult.IsSuccess)
            {
               // EMail is used as the sender address. Attachments are filtered and the body is
               // placed by MailHelper according to format.
               MailBuilder mailBuilder = EnvoyeursMailNotification.EnvoyeurMailNotificationSMTP.MailHelper.ObtenirMailBuilder(sujet, corps, EMail, destinataires, piecesJointes, format);
               businessResult.Merge(EnvoyerMail_Execute(mailBuilder.Create()));
            }
         }

         return businessResult;
      }
      #endregion Méthodes publiques
   }
}

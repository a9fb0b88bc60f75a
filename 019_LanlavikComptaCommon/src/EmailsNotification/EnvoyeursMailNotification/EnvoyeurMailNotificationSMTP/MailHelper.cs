/*
 * Helpers for the SMTP sender. ObtenirMailBuilder builds a Limilabs MailBuilder from subject,
 * body, sender, recipients and attachments. ValoriserCorpsMail places the body according to its
 * format. VerifierDestinataires checks each address and collects one error per invalid one.
 */
namespace Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification.EnvoyeurMailNotificationSMTP
{
   using System.IO;
   using System.Collections.Generic;
   using System.Linq;
   using Limilabs.Mail;
   using Limilabs.Mail.Headers;
   using Lanlavik.Data;
   using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;

   internal static class MailHelper
   {
      public static MailBuilder ObtenirMailBuilder(string sujetMail, string corpsMail, string expediteur, IEnumerable<string> destinataires, IEnumerable<string> piecesJointes, TypeFormatCorpsEmail format)
      {
         Requires.NotNull(destinataires, nameof(destinataires));

         MailBuilder mailBuilder = new MailBuilder
         {
            Subject = sujetMail
         };

         ValoriserCorpsMail(mailBuilder, corpsMail, format);

         foreach (string dest in destinataires)
         {
            mailBuilder.To.Add(new MailBox(dest));
         }

         // An empty or null sender leaves From unset.
         if (!string.IsNullOrEmpty(expediteur))
         {
            mailBuilder.From.Add(new MailBox(expediteur));
         }
         if (piecesJointes != null)
         {
            // Only paths that exist when the mail is built are attached; missing files are skipped
            // without an error.
            foreach (string path in piecesJointes.Where(s => File.Exists(s)))
            {
               mailBuilder.AddAttachment(path);
            }
         }

         return mailBuilder;
      }

      public static void ValoriserCorpsMail(MailBuilder mailBuilder, string corpsMail, TypeFormatCorpsEmail format)
      {
         // Only HTML fills the Html body. Every other format value fills the text body.
         if (format == TypeFormatCorpsEmail.HTML)
         {
            mailBuilder.Html = corpsMail;
         }
         else
         {
            mailBuilder.Text = corpsMail;
         }
      }

     public static BusinessResult VerifierDestinataires(IEnumerable<string> destinataires)
      {
         var businessResult = new BusinessResult();

         // brSousJacente is filled anew for each address, so each invalid address is reported with
         // its own message.
         BusinessResult brSousJacente = new BusinessResult();

         foreach (var dest in destinataires)
         {
            BusinessHelper.CheckEmail(dest, out brSousJacente, BusinessViolationLevel.Error, false);
            if (!brSousJacente.IsSuccess)
            {
               businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, $"{brSousJacente.Violations[0].Message} : {dest}");
            }
         }

         return businessResult;
      }
   }
}

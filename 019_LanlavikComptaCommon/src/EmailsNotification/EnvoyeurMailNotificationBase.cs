namespace Lanlavik.Compta.Common.EmailsNotification
{
   using System.Collections.Generic;
   using Lanlavik.Data;
   using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;

   /// <summary>
   /// Cette classe représente une classe d'envoi d'email.
   /// Elle contient les méthodes nécessaires pour construire et envoyer un email.
   /// </summary>
   public abstract class EnvoyeurMailNotificationBase
    {
      /// <summary>
      /// Sends one e-mail; piecesJointes holds file paths and may be null. Returns the send result
      /// instead of throwing on send failures.
      /// </summary>
      public abstract BusinessResult EnvoyerMail(string sujet, string corps, IEnumerable<string> destinataires, TypeFormatCorpsEmail format, IEnumerable<string> piecesJointes = null);

      /// <summary>
      /// Envoie un email dont le corps est en texte brut.
      /// </summary>
      public BusinessResult EnvoyerMail(string sujet, string corps, IEnumerable<string> destinataires)
      {
         return EnvoyerMail(sujet, corps, destinataires, TypeFormatCorpsEmail.TexteBrut);
      }

   }
}

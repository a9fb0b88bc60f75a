/*
 * Sends notification emails through a messaging web service instead of SMTP. EnvoyerMail maps
 * subject, body, recipients and attachments onto a Message, then calls
 * EnvoyerMailNotificationServeurTalsavex. That method gets the web-service user and password by
 * decrypting Base64 resource strings with CryptographyHelper. The resource keys come from the test
 * or production set depending on EstMachineInterne. A decryption failure or a blank credential
 * stops the send with a BusinessResult error. Otherwise BulkMessenger.Send does the sending.
 */
namespace Lanlavik.Compta.Common.EmailsNotification
{
   using System;
   using System.Collections.Generic;
   using Lanlavik.Data;
   using Lanlavik.Data.Messaging;
   using Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification;

   using System.Security.Cryptography;
   using System.Text;
   using Org.BouncyCastle.Crypto.Engines;
   using Org.BouncyCastle.Crypto.Modes;
   using Org.BouncyCastle.Crypto.Parameters;

   internal static class CryptographyHelper
   {
      /// <summary>
      /// Déchiffre une chaîne de caractères chiffrée en AES256 GCM.
      /// </summary>
      /// <param name="chaineChiffree">Chaîne chiffrée</param>
      /// <param name="cleChiffrement">Clé de chiffrement</param>
      /// <returns>Chaîne déchiffrée</returns>
      public static string DechiffrerChaineAES256GCM(byte[] chaineChiffree, string cleChiffrement)
      {
         // Empty ciphertext with a non-empty passphrase returns an empty string without running
         // the cipher.
         if (chaineChiffree.IsNullOrEmpty() && cleChiffrement.IsNotNullOrEmpty())
            return string.Empty;

         byte[] digest = chaineChiffree;

         // The 32-byte SHA-256 digest of the UTF-8 passphrase is the AES-256 key.
         byte[] key;
         using (var sha256 = SHA256.Create())
         {
            key = sha256.ComputeHash(Encoding.UTF8.GetBytes(cleChiffrement));
         }

         // The nonce is the 20-byte SHA-1 digest of the same passphrase, so a given passphrase
         // always yields the same key and nonce.
         byte[] nonce;
         using (var sha1 = SHA1.Create())
         {
            nonce = sha1.ComputeHash(Encoding.UTF8.GetBytes(cleChiffrement));
         }

         var gcm = new GcmBlockCipher(new AesEngine());
         // The tag length is 8 × the AES block size of 16 bytes, so 128 bits. The false passed to
         // Init selects decryption.
         var aeadParameters = new AeadParameters(new KeyParameter(key), 8 * gcm.GetBlockSize(), nonce);
         gcm.Init(false, aeadParameters);

         // For decryption the output size is the input length minus the 16-byte tag: 48 input
         // bytes give a 32-byte plaintext.
         byte[] plaintext = new byte[gcm.GetOutputSize(digest.Length)];
         int len = gcm.ProcessBytes(digest, 0, digest.Length, plaintext, 0);
         // DoFinal checks the authentication tag and throws if it does not match. The catch in
         // EnvoyerMailNotificationServeurTalsavex reports such a failure.
         gcm.DoFinal(plaintext, len);

         return Encoding.UTF8.GetString(plaintext);
      }
   }
   /// <summary>
   /// Cette classe représente une classe d'envoi d'email via le mail serveur Àgiris.
   /// </summary>
   public class EnvoyeurMailNotificationServeurTalsavex : EnvoyeurMailNotificationBase
    {
        #region Propriétés

        public string Nom { get; set; }

        public string EMail { get; set; }

        public bool EstMachineInterne {get;set; }

        #endregion

        #region Méthodes publiques
        public override BusinessResult EnvoyerMail(string sujet, string corps, IEnumerable<string> destinataires, TypeFormatCorpsEmail format, IEnumerable<string> piecesJointes = null)
      {
         // Only the body property that matches the format is set, and the other stays null. The
         // sender takes EMail as its address and Nom as its label.
         var message = new Message()
         {
            Title = sujet,
            ContentText = format == TypeFormatCorpsEmail.TexteBrut ? corps : null,
            ContentHtml = format == TypeFormatCorpsEmail.HTML ? corps : null,
            Sender = new Sender() { EMail = this.EMail, Label = this.Nom }
         };

         foreach (var dest in destinataires)
         {
            message.To.Add(new Receiver() { EMail = dest });
         }

         // A null attachment list means no attachments. Each path is added as given, under the
         // same fixed label.
         foreach (var path in piecesJointes ?? new List<string>())
         {
            message.Attachment.Add(new MessageAttachment()
            {
               Label = "Pièce jointe",
               Path = path
            });
         }

         return EnvoyerMailNotificationServeurTalsavex(message, MailingChannels.Email);
      }

      /// <summary>
      /// Envoi un mail en utilisant le serveur mail Àgiris avec les paramètres donnés.
      /// </summary>
      /// <param name="message">Message à envoyer</param>
      /// <param name="canaux">Canal de communication</param>
      /// <returns>Résultat de l'opération</returns>
      public BusinessResult EnvoyerMailNotificationServeurTalsavex(Message message, MailingChannels canaux)
      {
         BusinessResult businessResult = new BusinessResult();
         var userWebService = string.Empty;
         var pwdWebService = string.Empty;
         // Any exception during decryption, including invalid Base64 or a failed tag check, is
         // reported as a decryption error. The method then returns before the credential checks
         // and the send.
         try
         {
            userWebService = DonneUtilisateurWebServiceServeurTalsavex();
            pwdWebService = DonneMotDePasseWebServiceServeurTalsavex();
         }
         catch (Exception)
         {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.Erreurs.ErreurDechiffrement"));
            return businessResult;
         }

         // Credentials that decrypt to empty or whitespace text are treated as absent, so no send
         // is attempted.
         if (string.IsNullOrWhiteSpace(userWebService) || string.IsNullOrWhiteSpace(pwdWebService))
         {
            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.Erreurs.IdentifiantsAbsents"));
            return businessResult;
         }
         
         MailingContext MailContext = new MailingContext
         {
            ChannelToUse = canaux,
            UserWebService = userWebService,
            PwdWebService = pwdWebService
         };

         // The service's own result is merged into the returned result.
         businessResult.Merge(Lanlavik.Messaging.BulkMessenger.Send(message, MailContext));
         return businessResult;
      }
      
      private string DonneUtilisateurWebServiceServeurTalsavex()
      {
         string csMail;
         // EstMachineInterne chooses between the test and production resource keys. The stored
         // value is Base64 text decrypted with a fixed passphrase.
         csMail = CryptographyHelper.DechiffrerChaineAES256GCM(
            Convert.FromBase64String(this.EstMachineInterne ? ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.DocoonConnexion.UserWebServiceTest") : ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.DocoonConnexion.UserWebServiceProd")),
            "CO");
         return csMail;
      }
      
      private string DonneMotDePasseWebServiceServeurTalsavex()
      {
         string csMail;
         // The password follows the same path as the user name: the resource key is chosen by
         // EstMachineInterne, then Base64-decoded and decrypted.
         csMail = CryptographyHelper.DechiffrerChaineAES256GCM(
            Convert.FromBase64String(this.EstMachineInterne ? ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.DocoonConnexion.PwdWebServiceTest") : ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.DocoonConnexion.PwdWebServiceProd")),
            "CO");
         return csMail;
      }
      #endregion
   }
}

using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Limilabs.Client.SMTP;
using Limilabs.Mail;
using Limilabs.Mail.Headers;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Envoyeur de mails utilisant le composant Limilabs
    /// </summary>
    public class EnvoyeurMail : IEnvoyeurMail
    {
        /// <summary>
        /// Le fournisseur de parametrage
        /// </summary>
        private readonly IFournisseurParametrageNotificationMail _fournisseurParametrageNotification;

        /// <summary>
        /// Cached after the first successful fetch so the provider is queried once per instance; a
        /// failed or null fetch leaves it null and is retried on the next send.
        /// </summary>
        private ParametrageNotificationEnvoiMail _parametrageNotification;

        /// <summary>
        /// Initialise un nouvelle instance de la classe EnvoyeurMail
        /// </summary>
        /// <param name="fournisseurParametrageNotification">le fournisseur de parametrage</param>
        public EnvoyeurMail(IFournisseurParametrageNotificationMail fournisseurParametrageNotification)
        {
            Requires.NotNull(fournisseurParametrageNotification, "fournisseurParametrageNotification");

            _fournisseurParametrageNotification = fournisseurParametrageNotification;
        }

        /// <summary>
        /// Récupère le paramétrage de notification de mails du serveur
        /// </summary>
        /// <returns>Le paramétrage</returns>
        private BusinessResult<ParametrageNotificationEnvoiMail> ObtenirParametrageNotification()
        {
            BusinessResult<ParametrageNotificationEnvoiMail> r = new BusinessResult<ParametrageNotificationEnvoiMail>();

            // Only the first call, or a call after a failed fetch, reaches the provider; later
            // calls reuse the cached settings.
            if (_parametrageNotification == null)
            {
                BusinessResult<ParametrageNotificationEnvoiMail> recupParametrageNotif = _fournisseurParametrageNotification.FournirParametrage();
                r.Merge(recupParametrageNotif);

                // Caching only a successful non-null value keeps a transient failure from being
                // remembered.
                if (recupParametrageNotif.IsSuccessAndNotNull)
                {
                    _parametrageNotification = recupParametrageNotif.Value;
                }
            }

            // On failure Value stays unset, so callers must test the result before using it.
            if (r.IsSuccess)
            {
                r.Value = _parametrageNotification;
            }

            return r;
        }

        /// <summary>
        /// Envoie d'un mail
        /// </summary>
        /// <param name="mail">Le mail à envoyer</param>
        /// <returns>BusinessResult</returns>
        private BusinessResult EnvoyerMail(IMail mail, ParametrageNotificationEnvoiMail parametrageNotification)
        {
            BusinessResult r = new BusinessResult();

            // The client is disposed by using, and Close in finally also runs when configuring or
            // sending throws; such an exception is not caught here and reaches the caller.
            using (Smtp smtp = new Smtp())
            {
                try
                {
                    ISendMessageResult messageResult;
                    messageResult = smtp.ConfigurerProtocoleSmtp(parametrageNotification).SendMessage(mail);
                    // A null result counts as success; only server responses that carry at least
                    // one error turn into SmtpSendError.
                    if (messageResult != null
                        && SendMessageResultExtension.AtLeastOneError(messageResult.AllResponses))
                    {
                        r.AddError(
                            BusinessErrorKinds.Message.SmtpSendError,
                            ResourceTypes.Framework,
                            "Messaging.Common.SMTPSendBadResult",
                            messageResult.AllResponses != null ? SendMessageResultExtension.ErrorCount(messageResult.AllResponses) : -1);
                    }
                }
                finally
                {
                    smtp.Close();
                }
            }

            return r;
        }

        /// <summary>
        /// Envoi un mail
        /// </summary>
        /// <param name="sujet">Sujet du mail</param>
        /// <param name="corps">Corps du mail</param>
        /// <param name="destinataires">Les destinataires</param>
        /// <param name="format">Le format du corps du mail : HTML ou TexteBrut</param>
        /// <param name="piecesJointes">Les pièces jointes du mail</param>
        /// <returns>Le résultat de l'envoi</returns>
        private BusinessResult EnvoyerInterne(string sujet, string corps, IEnumerable<string> destinataires, TypeFormatCorpsEmail format, IEnumerable<string> piecesJointes = null)
        {
            Requires.NotNull(destinataires, "destinataires");
            BusinessResult r = new BusinessResult();

            // An empty recipient list sends nothing and returns an empty success.
            if (destinataires.Any())
            {
                // All recipients are checked before any settings are loaded, so one bad address
                // blocks the whole send.
                r.Merge(MailHelper.VerifierDestinataires(destinataires));

                if (r.IsSuccess)
                {
                    BusinessResult<ParametrageNotificationEnvoiMail> parametragePourNotification = ObtenirParametrageNotification();
                    r.Merge(parametragePourNotification);

                    // A missing SMTP server address skips the send silently and still returns
                    // success.
                    if (parametragePourNotification.IsSuccessAndNotNull && !string.IsNullOrWhiteSpace(parametragePourNotification.Value.ParametrageOutils.SmtpServerAddress))
                    {
                        // The sender is the configured account address; the builder adds no From
                        // when it is empty.
                        MailBuilder mailBuilder = MailHelper.ObtenirMailBuilder(sujet, corps, parametragePourNotification.Value.ParametrageOutils.AccountAddress, destinataires, piecesJointes, format);
                        r.Merge(EnvoyerMail(mailBuilder.Create(), parametragePourNotification.Value));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Envoi un mail
        /// </summary>
        /// <param name="sujet">Sujet du mail</param>
        /// <param name="corps">Corps du mail</param>
        /// <param name="destinataires">Les destinataires</param>
        /// <param name="piecesJointes">Les pièces jointes du mail</param>
        /// <returns>Le résultat de l'envoi</returns>
        public BusinessResult Envoyer(string sujet, string corps, IEnumerable<string> destinataires, IEnumerable<string> piecesJointes = null)
        {
            // The public entry points differ only in body format: plain text here, HTML below.
            return EnvoyerInterne(sujet, corps, destinataires, TypeFormatCorpsEmail.TexteBrut, piecesJointes);
        }

        /// <summary>
        /// Same as Envoyer but the body is set as HTML.
        /// </summary>
        public BusinessResult EnvoyerHtml(string sujet, string corps, IEnumerable<string> destinataires, IEnumerable<string> piecesJointes = null)
        {
            return EnvoyerInterne(sujet, corps, destinataires, TypeFormatCorpsEmail.HTML, piecesJointes);
        }
    }
}

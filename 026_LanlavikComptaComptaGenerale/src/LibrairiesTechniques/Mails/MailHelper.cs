using Lanlavik.Data;
using Limilabs.Mail;
using Limilabs.Mail.Headers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Helper pour la génération de mails
    /// </summary>
    internal static class MailHelper
    {
        /// <summary>
        /// Construit un mail builder de type Limilabs.Mail.MailBuilder
        /// </summary>
        /// <param name="sujetMail">Sujet du mail</param>
        /// <param name="corpsMail">Corps du mail</param>
        /// <param name="expediteur">Expéditeur du mail</param>
        /// <param name="destinataires">Destinataires du mail</param>
        /// <param name="piecesJointes">Pièces jointes du mail</param>
        /// <param name="format">Format du mail : HTML ou text brut</param>
        /// <returns>Un mail builder</returns>
        public static MailBuilder ObtenirMailBuilder(string sujetMail, string corpsMail, string expediteur, IEnumerable<string> destinataires, IEnumerable<string> piecesJointes, TypeFormatCorpsEmail format)
        {
            Requires.NotNull(destinataires, "destinataires");

            MailBuilder builder = new MailBuilder { Subject = sujetMail };

            // The body goes into exactly one of Html or Text, depending on the format.
            ValoriserCorpsMail(builder, corpsMail, format);

            foreach (string destinataire in destinataires)
            {
                // Addresses are added without checking; callers validate them first with
                // VerifierDestinataires.
                builder.To.Add(new MailBox(destinataire));
            }

            // An empty sender is skipped here rather than rejected.
            if (!string.IsNullOrEmpty(expediteur))
            {
                builder.From.Add(new MailBox(expediteur));
            }

            if (piecesJointes != null)
            {
                // Attachment paths that do not exist on disk are dropped silently, so the mail
                // still goes out without them.
                foreach (string fichier in piecesJointes.Where(s => File.Exists(s)))
                {
                    builder.AddAttachment(fichier);
                }
            }

            return builder;
        }

        /// <summary>
        /// Valorise le corps du mail selon l'objet mailBuilder passé en param
        /// </summary>
        /// <param name="mailBuilder">builder du mail</param>
        /// <param name="corpsMail">Corps du mail</param>
        /// <param name="format">format du corps du mail (HTML ou Text Brut)</param>
        public static void ValoriserCorpsMail(MailBuilder mailBuilder, string corpsMail, TypeFormatCorpsEmail format)
        {
            if (format == TypeFormatCorpsEmail.HTML)
            {
                mailBuilder.Html = corpsMail;
            }
            else
            {
                mailBuilder.Text = corpsMail;
            }
        }

        /// <summary>
        /// Validation des destinataires d'un mail
        /// </summary>
        /// <param name="destinataires">Les destinataires d'un mail</param>
        /// <returns>Le résultat de la validation</returns>
        public static BusinessResult VerifierDestinataires(IEnumerable<string> destinataires)
        {
            BusinessResult r = new BusinessResult();
            BusinessResult validation;

            // Every recipient is checked and one error is added per bad address, so the caller
            // sees all failures at once.
            foreach (string destinataire in destinataires)
            {
                BusinessHelper.CheckEmail(destinataire, out validation);
                if (!validation.IsSuccess)
                {
                    r.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                        string.Format(validation.Violations[0].Message + " : {0}", destinataire));
                }
            }

            return r;
        }
    }
}

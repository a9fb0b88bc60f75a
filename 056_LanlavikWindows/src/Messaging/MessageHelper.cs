using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;
using System.Globalization;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Helpers pour la partie messaging (envoi des emails et gestion des messages dans les activités).
    /// </summary>
    internal static class MessageHelper
    {
        #region Fields

        /// <summary>
        /// Html exprimant un espace ( son code associé <c>&amp;nbsp;</c> )
        /// </summary>
        public static readonly string SpaceHtml = "&nbsp;";
        /// <summary>
        /// Html exprimant un saut de ligne par un tag <c>&lt;P&gt;&amp;nbsp;&lt;/P&gt;</c>
        /// </summary>
        public static readonly string HtmlLineJumpWithPTag = string.Format(CultureInfo.CurrentCulture, "<P>{0}</P>", SpaceHtml);
        /// <summary>
        /// Html exprimant un saut de ligne par un tag &lt;BR&gt;
        /// </summary>
        public static readonly string HtmlLineBreakWithBrTag = "<BR>";
        /// <summary>
        /// Html exprimant un saut de ligne entre deux paragraphes avec &lt;BR&gt;
        /// </summary>
        public static readonly string HtmlLineJumpWithBrTag = string.Format(CultureInfo.CurrentCulture, "{0}{0}", HtmlLineBreakWithBrTag);

        #endregion

        #region Function

        /// <summary>
        /// Retourne une valeur indiquant si le changement de format du message peut se faire
        /// C'est à dire savoir si il y a du contenu mis et confirmation pour le changement de format
        /// </summary>
        /// <param name="htmlContent"></param>
        /// <returns></returns>
        public static bool ValidateContentFormatChange(string htmlContent)
        {
            // True by default, so an empty or null content changes format without asking the user.
            bool val = true;
            if (!string.IsNullOrEmpty(htmlContent))
            {
                // Only Cancel blocks the change; any other answer from the confirmation counts as
                // acceptance.
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("Messaging.MessageEditForm.HtmlToTextConfirm")) == System.Windows.MessageBoxResult.Cancel)
                {
                    val = false;
                }
            }
            return val;
        }


        /// <summary>
        /// Méthode pour vérifier le format des emails, ce qui atteigne le <see cref="BusinessHelper.CheckEmail(String, out BusinessResult, BusinessViolationLevel, Boolean)"/>
        /// qui permet de mettre les erreurs mais qui les exprime seul, nous faisant perdre le contexte.
        /// </summary>
        /// <param name="receiversEmailsToCheck">Les emails à vérifier.</param>
        /// <returns>Le <see cref="BusinessResult"/> contenant les éventuelles erreurs de format.</returns>
        public static BusinessResult CheckEmailsFormat(IEnumerable<string> receiversEmailsToCheck, out List<string> emailInErrors )
        {
            // A null list is rejected at once, while an empty list returns a result with no errors
            // and an empty error list.
            Requires.NotNull(receiversEmailsToCheck, nameof(receiversEmailsToCheck));

            emailInErrors = new List<string>();

            BusinessResult mainEmailsCheckBr = new BusinessResult();
            foreach (string email in receiversEmailsToCheck)
            {
                BusinessResult checkBr;
                // Each address is trimmed before the check but stored untrimmed in the error list,
                // so the message shows what the user typed.
                BusinessHelper.CheckEmail(email.Trim(), out checkBr);

                if (checkBr.HasViolations(BusinessErrorKinds.Rule.EmailFormat))
                {
                    emailInErrors.Add(email);
                    // Iterates over a copy, since removing from Violations while enumerating it
                    // directly would throw.
                    foreach (var violation in checkBr.Violations.ToList())
                    {
                        // Per-address format errors are removed so that only one combined format
                        // error is reported below; any other violation kinds are still merged.
                        if (violation.ErrorKind == BusinessErrorKinds.Rule.EmailFormat)
                        {
                            checkBr.Violations.Remove(violation);
                        }
                    }
                }

                mainEmailsCheckBr.Merge(checkBr);
            }

            // Si il reste des emails erreurs, on rajoute un business result avec tous les emails erreurs.
            if (emailInErrors.Any())
            {
                // Builds a comma-separated list, e.g. "a@x, b" for two bad addresses; duplicates
                // appear once per occurrence.
                string errorEmails = null;
                foreach (var mail in emailInErrors)
                {
                    errorEmails = string.IsNullOrEmpty(errorEmails) ? mail : errorEmails + ", " + mail;
                }
                // This single error replaces the per-address format errors, so the whole list
                // shows up in one message.
                mainEmailsCheckBr.AddError(BusinessErrorKinds.Rule.EmailFormat, ResourceTypes.Framework, "Messaging.MessageEditForm.FormatEmailIncorrect", errorEmails);
            }
            return mainEmailsCheckBr;
        }

        #endregion
    }
}

/*
 * After the inherited handling of a successful authentication, the message of its "password will
 * soon expire" violation is replaced by the accounting resource text. The text is localised in the
 * current UI culture, and the violation's first argument is passed into it.
 */
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Windows.Startup.Providers;

namespace Lanlavik.Compta.Common
{
    public class ComptaUIAuthenticationInputProvider : UIAuthenticationInputProvider
    {
        /// <summary>
        /// Exposed as ComptaDescription, with local scope.
        /// </summary>
        public static ObjectDescription<ComptaUIAuthenticationInputProvider> ComptaDescription = new ObjectDescription<ComptaUIAuthenticationInputProvider>(ObjectScope.Local);

        public override void OverloadAuthenticationResult(BusinessResult<AuthenticationResult> authenticationResult)
        {
            base.OverloadAuthenticationResult(authenticationResult);

            // On centralise les messages d'avertissement sur les mots de passe qui expirent bientot
            if (authenticationResult != null && authenticationResult.IsSuccess && authenticationResult.HasViolations(FrameworkBusinessErrorKinds.DomainRef.PasswordWillSoonExpire))
            {
                // When several such violations exist, only the first supplies the argument.
                var violation = authenticationResult.AllViolations(FrameworkBusinessErrorKinds.DomainRef.PasswordWillSoonExpire)[0];
                // With null or empty arguments, an empty string is passed, so the resource text
                // still receives one argument.
                object param = violation.Arguments != null && violation.Arguments.Length > 0 ? violation.Arguments[0] : string.Empty;

                authenticationResult.ReplaceMessage(FrameworkBusinessErrorKinds.DomainRef.PasswordWillSoonExpire, ApplicationResources.Instance.GetStringByLanguage("Common.Transverses.Authentification.MdpExpireBientot", CultureInfo.CurrentUICulture, param));
            }
        }
    }
}

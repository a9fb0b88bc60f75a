/*
 * Runs the interactive sign-in at startup. Authenticate builds the domain list, either from the
 * argument or from the domains provider. It then loops: AskCredentials shows a modal login form,
 * and the input goes to the authentication service. The loop returns on success or on cancel.
 * After a failure it shows a warning and clears only the password, so the login and chosen domain
 * carry over to the next try. The second Authenticate overload unpacks the same result into out
 * parameters, and the virtual OverloadAuthenticationResult hook sees each authentication result
 * before anything reads it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Authentication;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Startup.Providers
{
    /// <summary>
    /// Fournisseur des entrées de l'authentification en mode visuel : l'utilisateur saisit son code, son
    /// mot de passe et choisit le domaine ; la saisie est redemandée tant que l'authentification échoue,
    /// l'abandon annule le démarrage.
    /// </summary>
    public class UIAuthenticationInputProvider : DescriptableObjectContextOwnerBase, IAuthenticationInputProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<UIAuthenticationInputProvider> Description = new ObjectDescription<UIAuthenticationInputProvider>(ObjectScope.Local);

        /// <summary>
        /// Authentifie l'utilisateur à partir de sa saisie ; sans liste donnée, le domaine est choisi parmi ceux
        /// de l'application, lus auprès du fournisseur des domaines.
        /// </summary>
        public BusinessResult<StartupAuthenticationResult> Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel)
        {
            // A null list means the domains are read from the domains provider for the current
            // application info.
            IEnumerable<DomainContextInformation> applicationDomains = currentApplicationDomainsList ?? InstanceFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription).GetApplicationDomainsList(null, InstanceFor<IApplicationInfoProvider>(IProvidersHelper.ApplicationInfoProviderDescription).ApplicationInfo, out BusinessResult domainsBr);
            // A null list becomes an empty one, so AskCredentials always gets a list. With zero
            // domains nothing is selected and the chosen domain comes back null.
            List<DomainContextInformation> domains = applicationDomains == null ? new List<DomainContextInformation>() : applicationDomains.ToList();
            // When the caller passes default info, that same object is filled in with the input on
            // each try. Otherwise DomainId -1 matches no domain, unless one has that id, so the
            // form starts on the first domain.
            ClientAuthenticationInfo saisie = defaultAuthenticationInfo ?? new ClientAuthenticationInfo { DomainId = -1 };

            // Repeats until authentication succeeds or the user cancels, with no limit on the
            // number of tries.
            while (true)
            {
                // A new result is made on each pass, so violations from earlier failed tries are
                // not carried into what is returned.
                BusinessResult<StartupAuthenticationResult> result = new BusinessResult<StartupAuthenticationResult>();

                DomainContextInformation domain;
                if (!AskCredentials(domains, saisie, out domain))
                {
                    result.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Startup.UIInitializationInputProvider.StartupCanceled");
                    return result;
                }

                // domain is null only when nothing is selected. In that case the previous DomainId
                // and ClientId, and the caller's label, are kept.
                if (domain != null)
                {
                    saisie.DomainId = domain.DomainId;
                    saisie.ClientId = domain.ClientId;
                    // Because domainDataSetLabel is passed by ref, the caller keeps the label of
                    // the last domain chosen, even if a later try fails or is cancelled.
                    domainDataSetLabel = domain.DataSetLabel;
                }

                IAuthentication authentication = InstanceFor<IAuthentication>(IProvidersHelper.IAuthenticationDescription);
                BusinessResult<AuthenticationResult> authenticationResult = authentication.Authenticate(saisie, true);
                // The hook is called before Merge and before the messages are read. Any change it
                // makes to the violations therefore reaches both the returned result and the
                // dialogs.
                OverloadAuthenticationResult(authenticationResult);
                result.Merge(authenticationResult);

                // A success with a null value is handled like a failure and goes back round the
                // loop.
                if (authenticationResult.IsSuccess && authenticationResult.Value != null)
                {
                    // Warnings are shown to the user but do not stop the sign-in.
                    if (authenticationResult.HasViolations(BusinessViolationLevel.Warning))
                    {
                        OnWarning(authenticationResult.GetAllViolationMessages());
                    }

                    // ClientId comes from saisie, that is from the chosen domain or else from the
                    // default info. ForcingMode is always None here.
                    result.Value = new StartupAuthenticationResult
                    {
                        AuthnResult = authenticationResult.Value,
                        ClientId = saisie.ClientId,
                        ForcingMode = ForcingMode.None
                    };
                    return result;
                }

                // A failure that carries violations shows their messages. A failure without any
                // shows the generic message about a wrong user code or password.
                if (authenticationResult.HasViolations())
                {
                    OnWarning(authenticationResult.GetAllViolationMessages());
                }
                else
                {
                    OnAuthenticationFail();
                }

                // Only the password is cleared, so the next form is pre-filled with the login and
                // domain but asks for the password again.
                saisie.UserPass = null;
            }
        }

        /// <summary>
        /// Authentifie l'utilisateur à partir de sa saisie ; null si l'utilisateur abandonne.
        /// </summary>
        public User Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, out string clientId, out bool isApplicationDomainInitialized, ref string domainDataSetLabel, out ForcingMode forcingMode, out BusinessResult authenticationBr)
        {
            BusinessResult<StartupAuthenticationResult> result = Authenticate(currentApplicationDomainsList, defaultAuthenticationInfo, ref domainDataSetLabel);
            authenticationBr = result;

            // The loop returns only with a success that has a value, or with a cancel. On cancel
            // the outs are a null user, a null clientId, ForcingMode.None and false, and
            // authenticationBr holds the cancel error.
            StartupAuthenticationResult startupResult = result.IsSuccess ? result.Value : null;
            AuthenticationResult authnResult = startupResult == null ? null : startupResult.AuthnResult;

            clientId = startupResult == null ? null : startupResult.ClientId;
            forcingMode = startupResult == null ? ForcingMode.None : startupResult.ForcingMode;
            isApplicationDomainInitialized = authnResult != null && authnResult.IsApplicationDomainInitialized;

            return authnResult == null ? null : authnResult.User;
        }

        /// <summary>
        /// Permet à l'application d'adapter le résultat de l'authentification (messages des violations)
        /// avant qu'il ne soit présenté à l'utilisateur ; le résultat est présenté tel quel par défaut.
        /// </summary>
        public virtual void OverloadAuthenticationResult(BusinessResult<AuthenticationResult> authenticationResult)
        {
        }

        /// <summary>
        /// Affiche l'avertissement à l'utilisateur.
        /// </summary>
        public void OnWarning(string errorMessage)
        {
            DialogBox.Warning(errorMessage);
        }

        /// <summary>
        /// Prévient l'utilisateur de l'échec de l'authentification.
        /// </summary>
        public void OnAuthenticationFail()
        {
            DialogBox.Warning("Le code utilisateur ou le mot de passe est incorrect.");
        }

        /// <summary>
        /// Fenêtre de saisie du code, du mot de passe et du domaine ; false si l'utilisateur abandonne.
        /// </summary>
        private static bool AskCredentials(List<DomainContextInformation> domains, ClientAuthenticationInfo saisie, out DomainContextInformation domain)
        {
            // The fields are pre-filled from saisie. On OK the input is written back into saisie,
            // which is what carries it between tries.
            TextBox login = new TextBox { Text = saisie.UserLogin ?? string.Empty, Margin = new Thickness(0, 2, 0, 8) };
            PasswordBox password = new PasswordBox { Password = saisie.UserPass ?? string.Empty, Margin = new Thickness(0, 2, 0, 8) };
            ComboBox domainChoice = new ComboBox { ItemsSource = domains, DisplayMemberPath = "CustomLabel", Margin = new Thickness(0, 2, 0, 8) };
            // Preselects the domain whose DomainId matches saisie, or else the first one.
            domainChoice.SelectedItem = domains.FirstOrDefault(d => d.DomainId == saisie.DomainId) ?? domains.FirstOrDefault();

            StackPanel panel = new StackPanel { Margin = new Thickness(8), MinWidth = 300 };
            panel.Children.Add(new TextBlock { Text = "Utilisateur" });
            panel.Children.Add(login);
            panel.Children.Add(new TextBlock { Text = "Mot de passe" });
            panel.Children.Add(password);
            // The domain chooser is shown only when there are two or more domains. With exactly
            // one, the preselected first domain is still returned.
            if (domains.Count > 1)
            {
                panel.Children.Add(new TextBlock { Text = "Domaine" });
                panel.Children.Add(domainChoice);
            }

            using (UIForm form = new UIForm { Title = "Connexion", Content = panel })
            {
                // Any answer other than OK, including closing the window, counts as giving up.
                if (form.ShowDialog(DialogHostButton.OKCancel) != DialogResult.OK)
                {
                    domain = null;
                    return false;
                }
            }

            saisie.UserLogin = login.Text;
            saisie.UserPass = password.Password;
            domain = domainChoice.SelectedItem as DomainContextInformation;
            return true;
        }
    }
}

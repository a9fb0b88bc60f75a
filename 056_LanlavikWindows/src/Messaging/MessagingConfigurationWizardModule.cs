/*
 * Runs the wizard that configures a messaging account as either SMTP or MAPI. The constructor
 * starts on the account-type step and hooks the shared WizardManager's events. Next goes from type
 * selection to the SMTP account step or the MAPI send step, and from the SMTP account step to the
 * SMTP send step once validation passes. Finish is offered only on the two final steps; it
 * validates the item and saves it through Manager.SaveExecutedDefault. The module also sends SMTP
 * or MAPI test mails with the item being edited, caches the provider list, and shows the help
 * video and line-help links when they are configured.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Security;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Represents the Messaging view module.
    /// </summary>
    public class MessagingConfigurationWizardModule : UIItemModule<MessagingParameter, MessagingParameterView>
    {
        /// <summary>
        /// Represents the first wizard step <see cref="WizardStepId"/>.
        /// </summary>
        public static readonly WizardStepId AccountTypeSelection = new WizardStepId(nameof(AccountTypeSelection));

        /// <summary>
        /// Represents the SMTP config <see cref="WizardStepId"/>.
        /// </summary>
        public static readonly WizardStepId SmtpAccountInformations = new WizardStepId("SMTPAccountInformations");

        /// <summary>
        /// Represents the SMTP config <see cref="WizardStepId"/>.
        /// </summary>
        public static readonly WizardStepId SmtpSendParameters = new WizardStepId("SMTPSendParameters");

        /// <summary>
        /// Represents the MAPI config <see cref="WizardStepId"/>.
        /// </summary>
        public static readonly WizardStepId MapiSendParameters = new WizardStepId("MAPISendParameters");

        /// <summary>
        /// Static, so shared by all instances. LaunchHelpVideoButtonVisibility asks it about
        /// MessagingParameterHelpVideoId at most once per module and caches the answer; while it is
        /// null the button stays collapsed.
        /// </summary>
        internal static Func<string, bool> HasHelpVideoFunction;

        /// <summary>
        /// Static action that LaunchHelpVideoCommmand invokes with MessagingParameterHelpVideoId.
        /// </summary>
        internal static Action<string> LaunchHelpVideoAction;

        /// <summary>
        /// Represents the MessagingParameterView help video id.
        /// </summary>
        public static readonly string MessagingParameterHelpVideoId = "MessagingConfigurationWizard";

        private WizardManager _wizardManager = null;
        /// <summary>
        /// Both send-parameter steps end a path, so either one enables Finish and disables Next.
        /// </summary>
        private bool IsLastStep
        {
            get
            {
                return WizardManager.CurrentStep.Id == SmtpSendParameters || WizardManager.CurrentStep.Id == MapiSendParameters;
            }
        }

        /// <summary>
        /// Gets the WizardManager value.
        /// </summary>
        public WizardManager WizardManager
        {
            get
            {
                // Created on first access; the constructor's first line triggers it, so the
                // manager exists before any event is hooked.
                if (_wizardManager == null)
                {
                    _wizardManager = new WizardManager();
                }

                return _wizardManager;
            }
        }

        /// <summary>
        /// Stays null after a failed fetch, so the next read of ProviderList queries the data
        /// provider again.
        /// </summary>
        private System.Collections.Generic.IEnumerable<MessagingProvider> _providerList = null;

        /// <summary>
        /// Gets the ProviderList value.
        /// </summary>
        public System.Collections.Generic.IEnumerable<MessagingProvider> ProviderList
        {
            get
            {
                if (_providerList == null)
                {
                    var res = this.InstanceFor<MessagingProviderDataProvider>(MessagingProviderDataProvider.Description).GetEntities();
                    // Only a result that passes CheckBusinessResult is cached.
                    if (CheckBusinessResult(res))
                    {
                        _providerList = res.Value;
                    }
                }

                return _providerList;
            }
        }

        /// <summary>
        /// Initializes an instance of <see cref="MessagingConfigurationWizardModule"/> class.
        /// </summary>
        public MessagingConfigurationWizardModule()
        {
            // Every new module starts on AccountTypeSelection; the form may then jump ahead with
            // GotoStep.
            WizardManager.GotoStep(AccountTypeSelection);

            WizardManager.NextExecuted += WizardManager_NextExecuted;
            WizardManager.CanNextExecute += WizardManager_CanNextExecute;

            WizardManager.CancelExecuted += WizardManager_CancelExecuted;

            WizardManager.CanFinishExecute += WizardManager_CanFinishExecute;
            WizardManager.FinishExecuted += WizardManager_FinishExecuted;
        }

        /// <summary>
        /// Next moves only from the first two steps. Any account type other than SMTP leads to the
        /// MAPI send step. Next is disabled on the last steps, so they need no branch here.
        /// </summary>
        private void WizardManager_NextExecuted(object sender, EventArgs e)
        {
            if (WizardManager.CurrentStep.Id == AccountTypeSelection)
            {
                if (CurrentItem.AccountType == AccountType.SMTP)
                {
                    WizardManager.GotoStep(SmtpAccountInformations);
                }
                else
                {
                    WizardManager.GotoStep(MapiSendParameters);
                }
            }
            else if (WizardManager.CurrentStep.Id == SmtpAccountInformations)
            {
                var businessResult = ValidateSMTPAccountInformations();
                CheckBusinessResult(businessResult);

                if (!businessResult.IsSuccess)
                {
                    // An invalid account step stays current; the violations were already passed to
                    // CheckBusinessResult.
                    return;
                }

                // Fills the SMTP send step's user name and password from the address and password
                // just entered. ValidateSMTPAccountParameters requires both when
                // AuthenticationRequired is set.
                CurrentItem.UserName = CurrentItem.AccountAddress;
                CurrentItem.UserPassword = CurrentItem.AccountPassword.Copy();

                WizardManager.GotoStep(SmtpSendParameters);
            }
        }

        /// <summary>
        /// On the first step, Next needs an item plus either SMTP with a provider tile chosen (a
        /// non-empty Guid) or MAPI with a default messaging client. For example, SMTP with
        /// MessagingProvider == Guid.Empty keeps Next disabled. On later steps Next is enabled
        /// except on the last ones.
        /// </summary>
        private void WizardManager_CanNextExecute(object sender, WizardCanExecuteEventArgs e)
        {
            if (WizardManager.CurrentStep.Id == AccountTypeSelection)
            {
                bool isValid = CurrentItem != null
                    && ((CurrentItem.AccountType == AccountType.SMTP && !CurrentItem.MessagingProvider.IsEqual(Guid.Empty))
                    || (CurrentItem.AccountType == AccountType.MAPI && !Lanlavik.Messaging.MessagingHelper.DefaultMessagingClient.IsNullOrEmpty()));

                e.CanExecute = isValid;
            }
            else
            {
                e.CanExecute = !IsLastStep;
            }
        }

        private void WizardManager_CancelExecuted(object sender, WizardFinishEventArgs e)
        {
            // Leaving through Cancel discards the pending edits on the item.
            CancelEdit();
        }

        private void WizardManager_CanFinishExecute(object sender, WizardCanExecuteEventArgs e)
        {
            e.CanExecute = IsLastStep;
        }

        /// <summary>
        /// SMTP checks the server step's fields, while MAPI only requires an account name.
        /// e.Success reports the outcome to the WizardManager, and the item is saved only when it
        /// is true.
        /// </summary>
        private void WizardManager_FinishExecuted(object sender, WizardFinishEventArgs e)
        {
            if (CurrentItem.AccountType == AccountType.SMTP)
            {
                var res = ValidateSMTPAccountParameters();
                e.Success = CheckBusinessResult(res);
            }
            else
            {
                var res = new BusinessResult();
                if (string.IsNullOrEmpty(CurrentItem.AccountName))
                {
                    res.AddError(() => CurrentItem.AccountName, 0, FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.AccountNameMandatoryField"));
                }

                e.Success = CheckBusinessResult(res);
            }

            if (e.Success)
            {
                Manager.SaveExecutedDefault(this);
            }
        }

        /// <summary>
        /// Checks the SMTP account step. The name and address are required, and the address must
        /// pass the e-mail check. AuthenticationRequired is set only when every check passes.
        /// </summary>
        private BusinessResult ValidateSMTPAccountInformations()
        {
            var res = new BusinessResult();
            if (string.IsNullOrEmpty(CurrentItem.AccountName))
            {
                res.AddError(() => CurrentItem.AccountName, 0,
                    FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.AccountNameMandatoryField"));
            }

            if (string.IsNullOrEmpty(CurrentItem.AccountAddress))
            {
                res.AddError(() => CurrentItem.AccountAddress, 0,
                    FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.AccountAddressMandatoryField"));
            }
            else
            {
                // CheckEmail reports at Warning level; the loop below moves each violation into
                // res as an error on AccountAddress, so a badly formed address blocks Next.
                BusinessHelper.CheckEmail(CurrentItem.AccountAddress, out var resMail, BusinessViolationLevel.Warning, false);

                if (!resMail.IsSuccess)
                {
                    foreach (var violation in resMail.Violations.ToList())
                    {
                        res.AddError(() => CurrentItem.AccountAddress, violation.ErrorKind, violation.Message);
                        resMail.Violations.Remove(violation);
                    }
                }

                res.Merge(resMail);
            }

            if (res.IsSuccess)
            {
                // Authentication is needed only when a password was entered. For example, a blank
                // password sets AuthenticationRequired to false, and ValidateSMTPAccountParameters
                // then skips the user name and password checks.
                if (string.IsNullOrEmpty(SecureStringHelper.ConvertToString(CurrentItem.AccountPassword)))
                {
                    CurrentItem.AuthenticationRequired = false;
                }
                else
                {
                    CurrentItem.AuthenticationRequired = true;
                }
            }

            return res;
        }

        /// <summary>
        /// Checks the SMTP send step. The server address must be non-empty and ServerPort non-zero;
        /// the user name and password are required only when AuthenticationRequired is true. For
        /// example, port 0 gives an error on ServerPort.
        /// </summary>
        private BusinessResult ValidateSMTPAccountParameters()
        {
            var res = new BusinessResult();
            if (string.IsNullOrEmpty(CurrentItem.SmtpServerAddress))
            {
                res.AddError(() => CurrentItem.SmtpServerAddress, 0, FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.STMPServerAddressMandatoryField"));
            }

            if (CurrentItem.ServerPort == 0)
            {
                res.AddError(() => CurrentItem.ServerPort, 0, FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.ServerPortMandatoryField"));
            }

            if ((string.IsNullOrEmpty(CurrentItem.UserName) && CurrentItem.AuthenticationRequired))
            {
                res.AddError(() => CurrentItem.UserName, 0, FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.UserNameMandatoryField"));
            }

            if ((string.IsNullOrEmpty(SecureStringHelper.ConvertToString(CurrentItem.UserPassword)) && CurrentItem.AuthenticationRequired))
            {
                res.AddError(() => CurrentItem.UserPassword, 0, FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.UserPasswordMandatoryField"));
            }

            return res;
        }

        /// <summary>
        /// Retrieves the Messaging server provider based on Identifier.
        /// </summary>
        /// <param name="id">The provider id.<see cref="Guid"/></param>
        /// <returns>The <see cref="MessagingProvider"/> value.</returns>
        public MessagingProvider ProviderFromId(Guid id)
        {
            // Looks up one provider by key and returns null when the result fails
            // CheckBusinessResult. TileSelector uses this to turn SelectedKey into a SelectedItem.
            var res = this.InstanceFor<MessagingProviderDataProvider>(MessagingProviderDataProvider.Description).KeyToEntity(id);
            if (CheckBusinessResult(res))
            {
                return res.Value;
            }

            return null;
        }

        /// <summary>
        /// Test SMTP Messaging sending command.
        /// </summary>
        public ViewCommand TestSmtpMailCommand
        {
            get { return this.GetValue<ViewCommand>(TestSmtpMailCommandProperty); }
        }

        /// <summary>
        /// Represents the TestSmtpMailCommandProperty value.
        /// </summary>
        public static readonly ViewCommandProperty<MessagingConfigurationWizardModule> TestSmtpMailCommandProperty = new ViewCommandProperty<MessagingConfigurationWizardModule>(
            nameof(TestSmtpMailCommand),
            TestSmtpMailCommandProperty_Execute
        );

        /// <summary>
        /// Builds a test message whose localized subject and body are formatted with the
        /// application's product name. It is addressed to the account's own address, uses UserName
        /// as the recipient's first name, and is sent with the item's UpdatingEntity.
        /// </summary>
        private static void TestSmtpMailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessagingConfigurationWizardModule> e)
        {
            var businessName = ((ApplicationBase)Application.Current).ApplicationProductName;
            string subjectString = FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.TestMessageSubject", businessName);
            string bodyString = FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.TestMessageBody", businessName);

            var messge = new Lanlavik.Data.Messaging.Message(new Lanlavik.Data.Messaging.Sender());

            messge.Title = subjectString;
            messge.ContentText = bodyString;

            messge.To.Add(new Lanlavik.Data.Messaging.Receiver { FirstName = e.EntityView.CurrentItem.UserName, EMail = e.EntityView.CurrentItem.AccountAddress });

            var parameter = e.EntityView.CurrentItem.UpdatingEntity;

            var res = Lanlavik.Messaging.MessageManager.SendMail(messge, parameter);

            e.EntityView.CheckBusinessResult(res);

            // The confirmation box appears only on success; failures go through
            // CheckBusinessResult on the line above.
            if (res.IsSuccess)
            {
                DialogBox.ShowMessage(
                    FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.TestMessageSent"),
                    MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Test MAPI Messaging sending command.
        /// </summary>
        public ViewCommand TestMapiMailCommand
        {
            get { return this.GetValue<ViewCommand>(TestMapiMailCommandProperty); }
        }

        /// <summary>
        /// Represents the TestMapiMailCommandProperty value.
        /// </summary>
        public static readonly ViewCommandProperty<MessagingConfigurationWizardModule> TestMapiMailCommandProperty = new ViewCommandProperty<MessagingConfigurationWizardModule>(
            nameof(TestMapiMailCommand),
            TestMapiMailCommandProperty_Execute
        );

        /// <summary>
        /// Like the SMTP test but with no recipient added. DisplayMessagingWindows is forced to
        /// true for the send only.
        /// </summary>
        private static void TestMapiMailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessagingConfigurationWizardModule> e)
        {
            var businessName = ((ApplicationBase)Application.Current).ApplicationProductName;
            string subjectString = FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.TestMessageSubject", businessName);
            string bodyString = FrameworkResources.Instance.GetString("//Messaging.MessagingConfigurationWizardForm.TestMessageBody", businessName);

            var messge = new Lanlavik.Data.Messaging.Message(new Lanlavik.Data.Messaging.Sender());

            messge.Title = subjectString;
            messge.ContentText = bodyString;

            var parameter = e.EntityView.CurrentItem.UpdatingEntity;
            var previousDisplayMessagingWindows = parameter.DisplayMessagingWindows;
            parameter.DisplayMessagingWindows = true;

            BusinessResult res;
            try
            {
                res = Lanlavik.Messaging.MessageManager.SendMail(messge, parameter);
            }
            finally
            {
                // The finally block restores the item's own setting even when SendMail throws.
                parameter.DisplayMessagingWindows = previousDisplayMessagingWindows;
            }

            e.EntityView.CheckBusinessResult(res);
        }

        /// <summary>
        /// Gets the LaunchHelpVideoButtonVisibility value.
        /// </summary>
        public Visibility LaunchHelpVideoButtonVisibility
        {
            get
            {
                // A null HasHelpVideoFunction returns Collapsed without caching anything, so a
                // function assigned later is still queried on the next read. Once it has been
                // asked, its answer is reused for the life of the module.
                if (!HasMessagingParameterHelpVideo.HasValue)
                {
                    if (HasHelpVideoFunction == null)
                    {
                        return Visibility.Collapsed;
                    }

                    HasMessagingParameterHelpVideo = HasHelpVideoFunction(MessagingParameterHelpVideoId);
                }

                return BoolToVisibility(HasMessagingParameterHelpVideo.Value);
            }
        }

        /// <summary>
        /// Gets the LaunchHelpVideoCommmand command.
        /// </summary>
        public ViewCommand LaunchHelpVideoCommmand
        {
            get { return this.GetValue<ViewCommand>(LaunchHelpVideoCommmandProperty); }
        }

        /// <summary>
        /// Represents the LaunchHelpVideoCommmand command.
        /// </summary>
        public static readonly ViewCommandProperty<MessagingConfigurationWizardModule> LaunchHelpVideoCommmandProperty =
            new ViewCommandProperty<MessagingConfigurationWizardModule>(nameof(LaunchHelpVideoCommmand), LaunchHelpVideoCommmandProperty_Execute);

        private static void LaunchHelpVideoCommmandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessagingConfigurationWizardModule> e)
        {
            LaunchHelpVideoAction(MessagingParameterHelpVideoId);
        }

        /// <summary>
        /// Null means the help-video function has not been asked yet.
        /// </summary>
        private bool? HasMessagingParameterHelpVideo { get; set; }

        /// <summary>
        /// Gets the LaunchLineHelpButtonVisibility value.
        /// </summary>
        public Visibility LaunchLineHelpButtonVisibility => BoolToVisibility(MessagingConfigurationWizardLineHelpUrl != null);

        /// <summary>
        /// Gets or sets the Messaging configuration wizard line help URL value.
        /// </summary>
        public Uri MessagingConfigurationWizardLineHelpUrl { get; set; }

        /// <summary>
        /// Gets the OpenLineHelpUrlCommmand command.
        /// </summary>
        public ViewCommand OpenLineHelpUrlCommmand
        {
            get { return this.GetValue<ViewCommand>(OpenLineHelpUrlCommmandProperty); }
        }

        /// <summary>
        /// Represents the OpenLineHelpUrlCommmand command.
        /// </summary>
        public static readonly ViewCommandProperty<MessagingConfigurationWizardModule> OpenLineHelpUrlCommmandProperty =
            new ViewCommandProperty<MessagingConfigurationWizardModule>(nameof(OpenLineHelpUrlCommmand), OpenLineHelpUrlCommmandProperty_Execute);

        private static void OpenLineHelpUrlCommmandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessagingConfigurationWizardModule> e)
        {
            // Uses the URL that the form copies in from its static property.
            // LaunchLineHelpButtonVisibility shows the button only when this URL is non-null.
            BrowserLauncher.OpenUriWithDefaultBrowser(e.EntityView.MessagingConfigurationWizardLineHelpUrl);
            // Marks the command as processed.
            e.Handled = true;
        }
    }
}

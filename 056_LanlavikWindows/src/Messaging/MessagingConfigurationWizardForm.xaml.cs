/*
 * Hosts the messaging configuration wizard as a dialog. It creates the wizard module and gives the
 * wizard control the module's WizardManager. When the dialog parameter arrives, it loads a copy of
 * the passed parameter or creates a new one, then adjusts the account type and starting step from
 * the optional account-type context. When the wizard ends, the result becomes the dialog's OK or
 * Cancel, and ShowDialog returns the edited entity only after OK.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Data.Messaging;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Linq.Expressions;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Messaging
{
    public partial class MessagingConfigurationWizardForm
    {
        /// <summary>
        /// Gets or sets the Messaging configuration wizard line help URL value.
        /// </summary>
        public static Uri MessagingConfigurationWizardLineHelpUrl { get; set; }

        /// <summary>
        /// Gets or sets the account type context for wizard
        /// </summary>
        public AccountType? WizardAccountTypeContext { get; set; }

        /// <inheritdoc/>
        public override bool DialogHostWithBorder => true;

        /// <summary>
        /// Stores the factory-built module in InternalModule, which the Module property casts back;
        /// it has to run before anything reads Module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<MessagingConfigurationWizardModule>();
        }

        /// <summary>
        /// Gets the module value.
        /// </summary>
        public MessagingConfigurationWizardModule Module
        {
            get
            {
                // The cast holds because InitializeModule stores a
                // MessagingConfigurationWizardModule; any other object in InternalModule would
                // make this throw InvalidCastException.
                return (MessagingConfigurationWizardModule)InternalModule;
            }
        }

        /// <summary>
        /// Initializes an instance of <see cref="MessagingConfigurationWizardForm"/> class.
        /// </summary>
        public MessagingConfigurationWizardForm()
        {
            InitializeModule();
            InitializeComponent();

            // The control and the module's Next/Finish/Cancel handlers now work on the same
            // WizardManager instance.
            xMessagingConfigurationWizard.Manager = Module.WizardManager;
            xMessagingConfigurationWizard.Manager.CanPreviousExecute += Manager_CanPreviousExecute;

            xMessagingConfigurationWizard.Finished += XMessagingConfigurationWizard_Finished;

            // The entity and account type are set up only when a parameter arrives; ShowDialog
            // always passes one, even if it wraps null.
            ParamChanged += MessagingConfigurationWizardForm_ParamChanged;
        }

        /// <summary>
        /// Accepts either a MessagingConfigurationWizardParameter, which carries a parameter plus
        /// an account-type context, or a bare MessagingParameter; a null or unrelated Param leaves
        /// both locals null.
        /// </summary>
        private void MessagingConfigurationWizardForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            var messagingParameter = default(MessagingParameter);
            var wizardAccountTypeContext = default(AccountType?);

            if (e.Param != null)
            {
                if (e.Param is MessagingConfigurationWizardParameter messagingConfigurationWizardParameter)
                {
                    messagingParameter = messagingConfigurationWizardParameter.MessagingParameter;
                    wizardAccountTypeContext = messagingConfigurationWizardParameter.WizardAccountTypeContext;
                }
                else
                {
                    messagingParameter = e.Param as MessagingParameter;
                }
            }

            if (MessagingConfigurationWizardLineHelpUrl != null)
            {
                Module.MessagingConfigurationWizardLineHelpUrl = MessagingConfigurationWizardLineHelpUrl;
            }

            if (messagingParameter != null)
            {
                // The wizard edits the object returned by DeepCopy rather than messagingParameter
                // itself, and ShowDialog later returns Module.CurrentEntity.
                Module.CurrentEntity = Lanlavik.Data.CloneableManager.DeepCopy(messagingParameter);
            }
            else
            {
                // With no parameter, the module's Manager adds a new entity for the wizard to fill
                // in.
                Module.Manager.Add();
            }

            // Kept on the form because Manager_CanPreviousExecute reads it again for every
            // Previous check.
            WizardAccountTypeContext = wizardAccountTypeContext;
            if (WizardAccountTypeContext != null)
            {
                // An SMTP context fixes the account type and hides the type-selection zone. A MAPI
                // context has effect only when a messaging client is already set.
                if (WizardAccountTypeContext == AccountType.SMTP)
                {
                    Module.CurrentItem.BeginEdit();

                    Module.CurrentItem.AccountTypeSelectZoneVisibility = Visibility.Collapsed;
                    Module.CurrentItem.AccountType = AccountType.SMTP;
                }
                else if (WizardAccountTypeContext == AccountType.MAPI && !string.IsNullOrEmpty(Module.CurrentItem.MessagingClient))
                {
                    Module.CurrentItem.BeginEdit();

                    Module.CurrentItem.AccountType = AccountType.MAPI;

                    // Skips the type-selection step. Manager_CanPreviousExecute then disables
                    // Previous on this step, so the user cannot go back to it.
                    Module.WizardManager.GotoStep(MessagingConfigurationWizardModule.MapiSendParameters);
                }
            }
            // Runs whatever the context. A MAPI item on a machine with no default messaging client
            // is switched to SMTP and the selection zone is shown. For example, a saved MAPI
            // parameter opened there starts as SMTP.
            if (Module.CurrentItem.AccountType == AccountType.MAPI
                && Lanlavik.Messaging.MessagingHelper.DefaultMessagingClient.IsNullOrEmpty())
            {
                Module.CurrentItem.BeginEdit();

                Module.CurrentItem.AccountTypeSelectZoneVisibility = Visibility.Visible;
                Module.CurrentItem.AccountType = AccountType.SMTP;
            }
        }

        /// <summary>
        /// Previous is always disabled on the first step. It is disabled on MapiSendParameters only
        /// when the wizard was opened with a MAPI context and a client, because that step was the
        /// entry point. Every other step allows it.
        /// </summary>
        private void Manager_CanPreviousExecute(object sender, WizardCanExecuteEventArgs e)
        {
            var canExecute = true;
            if (Module.WizardManager.CurrentStep.Id == MessagingConfigurationWizardModule.MapiSendParameters)
            {
                if (WizardAccountTypeContext != null && WizardAccountTypeContext == AccountType.MAPI && !string.IsNullOrEmpty(Module.CurrentItem.MessagingClient))
                {
                    canExecute = false;
                }
            }
            else if (Module.WizardManager.CurrentStep.Id == MessagingConfigurationWizardModule.AccountTypeSelection)
            {
                canExecute = false;
            }

            e.CanExecute = canExecute;
        }

        /// <summary>
        /// Turns the end of the wizard into dialog commands; ShowDialog checks for DialogResult.OK
        /// to decide what to return.
        /// </summary>
        private void XMessagingConfigurationWizard_Finished(object sender, WizardFinishedRoutedEventArgs e)
        {
            if (e.IsCanceled)
            {
                UICommands.Cancel.Execute(null, this);
            }
            else
            {
                UICommands.Ok.Execute(null, this);
            }
        }

        /// <summary>
        /// Show dialog.
        /// </summary>
        /// <param name="messagingParameter">The MessagingParameter.</param>
        /// <returns>The selected value.</returns>
        public MessagingParameter ShowDialog(MessagingParameter messagingParameter = null)
        {
            // The wrapper has no account-type context, so ParamChanged leaves
            // WizardAccountTypeContext null.
            var messagingParam = new MessagingConfigurationWizardParameter
            {
                MessagingParameter = messagingParameter
            };

            return ShowDialog(messagingParam);
        }

        /// <summary>
        /// Show dialog.
        /// </summary>
        /// <param name="messagingConfigurationWizardParameter">The MessagingConfigurationWizardParameter.</param>
        /// <returns>The selected value.</returns>
        public MessagingParameter ShowDialog(MessagingConfigurationWizardParameter messagingConfigurationWizardParameter)
        {
            Lanlavik.Requires.NotNull(messagingConfigurationWizardParameter, nameof(messagingConfigurationWizardParameter));

            // The result depends on DialogResult, not on res. OK yields the module's edited
            // entity; any other result yields null.
            var res = ShowDialog(messagingConfigurationWizardParameter, Lanlavik.Windows.Host.DialogHostButton.None);
            return DialogResult == DialogResult.OK ? Module.CurrentEntity : null;
        }
    }
}

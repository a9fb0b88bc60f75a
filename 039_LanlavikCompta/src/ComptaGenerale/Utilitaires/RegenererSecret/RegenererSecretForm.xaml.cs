/*
 * Shows a modal form that collects a validation code and asks the secret-regeneration service to
 * regenerate with it. AfficheModale picks a path by the application's operating mode. In
 * individual mode a secondary licence is refused. In other modes the machine's preference
 * synthesis and the intermediation rules must allow the feature. On either path
 * SavCodeForm.AskSavCode must succeed before ShowDialog runs, and each refused path returns Cancel
 * without opening the form. Once the form is open, pressing OK checks the code, calls the service
 * and reports success or failure in a message box.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;


namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RegenererSecret
{
    /// <summary>
    /// Interaction logic for RegenererSecretForm.xaml
    /// </summary>
    [SuppressMessage("Maintainability", "CA1506:Éviter le couplage de classes excessif", Justification = "Constructeur de la vue")]
    [SuppressMessage("Maintainability", "CA1505:Éviter la maintenabilité non souhaitable du code", Justification = "Constructeur de la vue")]
    public partial class RegenererSecretForm : Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Dependency property behind CodeValidation with a null default. Until the user types, it
        /// stays null, which the OK handler rejects like an empty code.
        /// </summary>
        public static readonly DependencyProperty CodeValidationProperty =
            DependencyProperty.Register("CodeValidation", typeof(string), typeof(RegenererSecretForm), new UIPropertyMetadata(null));

        /// <summary>
        /// Constructeur de la classe <see cref="RegenererSecretForm"/> 
        /// </summary>
        public RegenererSecretForm()
        {
            this.InitializeComponent();
            // Makes the form its own binding source, so the XAML binds directly to CodeValidation.
            this.DataContext = this;
            this.DialogButtonClick += this.RegenererSecretForm_DialogButtonClick;
        }

        /// <summary>
        /// Code de validation
        /// </summary>
        public string CodeValidation
        {
            get => (string)GetValue(CodeValidationProperty);

            set => SetValue(CodeValidationProperty, value);
        }

        /// <summary>
        /// Afficher la form modale
        /// </summary>
        /// <returns>Dialog result</returns>
        public DialogResult AfficheModale()
        {
            DialogResult codeResult;

            // Only Individuel takes the individual path; every other mode goes through the
            // preference and intermediation check.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                codeResult = this.AfficheModaleIndiv();
            }
            else
            {
                codeResult = this.AfficheModalePrest();
            }

            return codeResult;
        }

        /// <summary>
        /// Affiche la vue modale si le mode de gestion est indiv
        /// </summary>
        /// <returns>Dialog Result</returns>
        private DialogResult AfficheModaleIndiv()
        {
            DialogResult codeResult = DialogResult.Cancel;

            // A secondary licence gets an error and the Cancel preset above, without asking for
            // the code.
            if (Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.IsSecondaryLicence)
            {
                DialogBox.Error("ComptaGenerale.Utilitaires.RegenererSecretHmac.ErreurFonctionnaliteInnaccessibleIndiv");
            }
            else
            {
                if (Progiciel.Windows.Controls.SavCodeForm.AskSavCode())
                {
                    codeResult = this.ShowDialog();
                }
            }

            return codeResult;
        }

        /// <summary>
        /// Affiche la vue modale si le mode de gestion est prest
        /// </summary>
        /// <returns>Dialog Result</returns>
        private DialogResult AfficheModalePrest()
        {
            DialogResult codeResult = DialogResult.Cancel;
            // Preferences are loaded for this workstation's machine name. The result carries both
            // the success state and the value the rule below needs.
            var bmResult = ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurPrefService>
                .Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);

            if (bmResult.IsSuccess)
            {
                // The mode is passed again, so the rule decides from both the mode and the loaded
                // preference value.
                if(PlateformeIntermediationRules.EstCreationAutorise(ApplicationHelper.ModeFonctionnement, bmResult.Value))
                {
                    if (Progiciel.Windows.Controls.SavCodeForm.AskSavCode())
                    {
                        codeResult = this.ShowDialog();
                    }
                }
                else
                {
                    DialogBox.Error("ComptaGenerale.Utilitaires.RegenererSecretHmac.ErreurFonctionnaliteInnaccessiblePrest");
                }
            }
            else
            {
                // When loading fails, the violations of the loaded result are shown and the Cancel
                // preset is returned.
                UIBusinessResultHelper.ShowViolations(bmResult, false);
            }

            return codeResult;
        }

        /// <summary>
        /// Méthode incitant à exécuter la régénération des secrets en base suivant les paramètres saisis
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement</param>
        /// <param name="e">Evenement de boutons</param>
        private void RegenererSecretForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Starts empty, so HasViolations below reflects only the service call merged into it.
            BusinessResult result = new BusinessResult();
            if (e.Action == DialogHostFlags.OK)
            {
                // A null, empty or whitespace-only code is refused before the service is called,
                // and the dialog result becomes Cancel instead of OK.
                if (string.IsNullOrWhiteSpace(CodeValidation))
                {
                    DialogBox.Warning("ComptaGenerale.Utilitaires.RegenererSecretHmac.ErreurCodeVide");
                    e.DialogResult = DialogResult.Cancel;
                    return;
                }

                // \W matches any character outside the regex word class, which covers letters,
                // digits and underscore. A code like AB_12 passes, while AB-12 or a code with an
                // inner space is refused. The timeout bounds the match, and exceeding it throws
                // RegexMatchTimeoutException.
                if (System.Text.RegularExpressions.Regex.IsMatch(CodeValidation, @"[\W]+", System.Text.RegularExpressions.RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                {
                    DialogBox.Warning("ComptaGenerale.Utilitaires.RegenererSecretHmac.CaractereInterdit");
                    e.DialogResult = DialogResult.Cancel;
                    return;
                }

                Wait.ShowWaitStatus();
                result.Merge(
                        ServiceModel.ServiceProviderHelper<IRegenererSecretService>
                        .Instance
                        .RegenererSecret(CodeValidation)
                 );

                // On violations only a generic error box is shown, and the dialog result is not
                // changed here.
                if (result.HasViolations())
                {
                    DialogBox.Error("ComptaGenerale.Utilitaires.RegenererSecretHmac.ErreurRegeneration");
                    return;
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Utilitaires.RegenererSecretHmac.MsgOK", MessageBoxButton.OK);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo
{
    /// <summary>
    /// Fiche d'authentification PI par code temporaire
    /// </summary>
    public partial class AuthentificationPIViaCodeTempoForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public AuthentificationPIViaCodeTempoForm()
            : base()
        {
            InitializeComponent();
            DefaultDialogHostButton = DialogHostButton.OKCancel;
            DialogButtonClick += AuthentificationPIViaCodeTempoForm_DialogButtonClick;
            CollerBouton.Click += CollerBouton_Click;
        }
        #endregion

        /// <summary>
        /// Lors d'un clic sur le bouton 'Coller'
        /// </summary>
        private void CollerBouton_Click(object sender, RoutedEventArgs e)
        {
            CodeTextBox.Text = Clipboard.GetText();
        }

        #region Méthodes
        /// <summary>
        /// Méthode pour afficher la fiche
        /// </summary>
        /// <returns>Retourne DialogResult</returns>
        public DialogResult AfficheModale()
        {
            // The authentication dialog opens only if the GC checks below leave this flag true.
            // Outside GC mode, the checks are skipped entirely.
            var reussite = true;

            /**
             * Voir US 25337 - Problématique Co*Profis sur Dossiers GC
             * Voir US 19483 - Contrôle incoérent
             * 28/06/2016 - Ajout d'un test suivant que l'on est dans un contexte GC ou Services.
             */
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.GC)
            {
                // In GC mode, the code is refused while any real client folder exists. The folder
                // list is fetched first.
                var result = ServiceProviderHelper<IDossierService>.Instance.ListerDossiers(null, DossierRules.NiveauContenuMaximum);

                // A failed call and a successful call with a null list are both treated as errors,
                // which blocks access.
                if (result.IsSuccess && result.Value != null)
                {
                    // on retire les dossiers étalons de la liste
                    result.Value.RemoveWhere(dossier => dossier.EstEtalon);

                    // on retire les dossiers ZZ de la liste
                    result.Value.RemoveWhere(dossier => string.Equals(dossier.Code, DossierRules.CodeDossierZZ));

                    if (result.Value.Count > 0)
                    {
                        DialogBox.ShowMessage(
                            "ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.MsgFoncInnaccessiblePresenceDossier",
                            MessageBoxButton.OK);
                        reussite = false;
                    }
                }
                else
                {
                    UIBusinessResultHelper.ShowViolations(result, false);
                    reussite = false;
                }
            }

            if (!reussite)
            {
                // Cancel is returned without showing the form when access is refused.
                return DialogResult.Cancel;
            }

            return ShowDialog(DialogHostButton.OKCancel);
        }
        #endregion

        /// <summary>
        /// Gère les actions sur les boutons du DialogHost
        /// </summary>
        private void AuthentificationPIViaCodeTempoForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only OK triggers authentication, and Help opens the online help. Any other action is
            // left to the dialog host.
            if (e.Action == DialogHostFlags.OK)
            {
                var br = AuthentificationPIViaCodeTempo();
                if (br.IsSuccess)
                {
                    DialogBox.ShowMessage("ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.MsgValidationAuthentification", MessageBoxButton.OK);
                }
                else
                {
                    UIBusinessResultHelper.ShowViolations(br, false);
                    // Marking the event handled with Cancel keeps the dialog open after an error,
                    // so the user can correct the code.
                    e.DialogResult = DialogResult.Cancel;
                    e.Handled = true;
                }
            }
            else if (e.Action == DialogHostFlags.Help)
            {
                UrlHelper.OpenUrl(ApplicationResources.Instance.GetString("AideEnLigne.EnteteAdresseCommune") + ApplicationResources.Instance.GetString("AideEnLigne.Demander_Code_Tempo_PI"));
            }
        }

        /// <summary>
        /// Authentifie au service de PI
        /// </summary>
        /// <returns></returns>
        private BusinessResult AuthentificationPIViaCodeTempo()
        {
            var br = new BusinessResult();
            // An empty code is rejected locally with no server call. Whitespace-only text still
            // passes this test.
            if (string.IsNullOrEmpty(CodeTextBox.Text))
            {
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.ErreurCodeTempo");
            }
            // inutile de revérifier l'aspect tempo PI
            if (br.IsSuccess)
            {
                // The merged result becomes unsuccessful exactly when the server returned
                // violations.
                var br2 = ServiceProviderHelper<IGestionCodeTempoPIService>.Instance.DemanderAuthentificationPIViaCodeTempo(ClientContext.Current.DomainId, CodeTextBox.Text);
                br.Merge(br2);
                if (!br.IsSuccess)
                {
                    // Only the server's violations are passed on, so the shown result is either
                    // those violations or a single generic error.
                    br = GererErreurInattendue(br2);
                }
            }
            return br;
        }

        /// <summary>
        /// S'il l'erreur n'est pas localisée on affiche un message générique et on envoi une trace
        /// </summary>
        /// <param name="br">BR</param>
        /// <returns>BR</returns>
        private static BusinessResult GererErreurInattendue(BusinessResult br)
        {
            // The raw messages are traced and then replaced by a single untranslated-error
            // message, so internal text never reaches the user.
            if (br.Violations.Any(v => v.ErrorKind == COBusinessErrorKinds.Echanges.Plateforme.OtherError))
            {
                //ça veut dire que l'erreur est générique et provient d'une erreur inattendue du code ou traduction introuvable => on affiche un message générique et on envoit une trace
                System.Diagnostics.Trace.Write(string.Join(Environment.NewLine, br.Violations.Select(v => v.Message)));
                br = new BusinessResult();
                br.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, "ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.ErreurInattendue");
            }
            return br;
        }
    }
}

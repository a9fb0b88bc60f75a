using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Visibility = System.Windows.Visibility;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI
{
    /// <summary>
    /// Fiche de demande d'un code temporaire PI 
    /// </summary>
    public partial class DemanderCodeTempoPIForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public DemanderCodeTempoPIForm()
            : base()
        {
            InitializeComponent();
            DefaultDialogHostButton = DialogHostButton.OKCancel;
            DialogButtonClick += DemanderCodeTempoPIForm_DialogButtonClick;
            CopierBouton.Click += CopierBouton_Click;
            ObtenirCodeBouton.Click += ObtenirCodeBouton_Click;
        }
        #endregion

        /// <summary>
        /// Lors d'un clic sur le bouton 'Obtenir'
        /// </summary>
        private void ObtenirCodeBouton_Click(object sender, RoutedEventArgs e)
        {
            // The code is requested for the domain of the current client context.
            var br = ServiceProviderHelper<IGestionCodeTempoPIService>.Instance.DemanderCodeTempoPI(ClientContext.Current.DomainId);
            if (!br.IsSuccess)
            {
                // On failure, GererErreur shows the message and closes the form, so nothing below
                // runs.
                GererErreur(br);
                return;
            }
            // Once a code is shown, the request row is hidden, so only one code can be requested
            // per opening of the form.
            ObtenirCodeRow.Visibility = Visibility.Collapsed;
            CodeTextBox.Text = br.Value.Code;

            CodeRow.Visibility = Visibility.Visible;
            CodeTextBox.Visibility = Visibility.Visible;
            CopierBouton.Visibility = Visibility.Visible;

            // The resource string is a format with one placeholder that receives the validity in
            // minutes. For example, 30 fills it as "30".
            DureeTextBlock.Text =
                string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.DemanderCodeTempoPI.DureeDeValidite"),
                              br.Value.DureeValiditeEnMinutes);
            DureeValiditeRow.Visibility = Visibility.Visible;
            DureeTextBlock.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Gère les erreurs provenantes du serveur
        /// </summary>
        private void GererErreur(BusinessResult br)
        {
            // An OtherError violation means an unexpected or untranslated server error. The user
            // sees a fixed generic message, and the raw messages go only to the trace.
            if (br.Violations.Any(v => v.ErrorKind == COBusinessErrorKinds.Echanges.Plateforme.OtherError))
            {
                //ça veut dire que l'erreur est générique et provient d'une erreur inattendue du code ou traduction introuvable => on affiche un message générique et on envoit une trace
                var res = new BusinessResult();
                res.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, "ComptaGenerale.Utilitaires.DemanderCodeTempoPI.ErreurInattendue");
                Trace.Write(string.Join(Environment.NewLine, br.Violations.Select(v => v.Message)));
                UIBusinessResultHelper.ShowViolations(res, false);
            }
            else
            {
                UIBusinessResultHelper.ShowViolations(br, false); //Demande User Story 21175
            }
            // The form closes after any server error, whichever message was shown.
            Close();
        }

        /// <summary>
        /// Lors d'un clic sur le bouton 'Copier'
        /// </summary>
        private void CopierBouton_Click(object sender, RoutedEventArgs e)
        {
            // This copies the code shown in the text box. If no code has been obtained, that is
            // the text box's current text.
            Clipboard.SetText(CodeTextBox.Text);
        }

        #region Méthodes
        /// <summary>
        /// Méthode pour afficher la fiche
        /// </summary>
        /// <returns>Retourne DialogResult</returns>
        public DialogResult AfficheModale()
        {
            return ShowDialog(DialogHostButton.OKCancel);
        }
        #endregion

        /// <summary>
        /// Gère l'action de l'aide en ligne
        /// </summary>
        private void DemanderCodeTempoPIForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only the Help action is handled here. Other buttons keep the dialog host's default
            // behaviour.
            if (e.Action == DialogHostFlags.Help)
            {
                UrlHelper.OpenUrl(ApplicationResources.Instance.GetString("AideEnLigne.EnteteAdresseCommune") + ApplicationResources.Instance.GetString("AideEnLigne.Demander_Code_Tempo_PI"));
            }
        }
    }
}

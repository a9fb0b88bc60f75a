/*
 * Lets the user reopen the most recent closed declaration of the current dossier; the form's
 * constructor only loads its XAML. The static method refuses to run while the default presenter
 * holds any view, asks the service for the declaration that can be reopened, and asks the user to
 * confirm using its date. On Yes it runs the reopening through DeclotureTVAManager, reports
 * success and requests a data send to the collaborative exchange, then shows any violations
 * gathered along the way.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Logique d'interaction pour DeclotureDeclarationForm.xaml
    /// </summary>
    public partial class DeclotureDeclarationForm : UIForm
    {
        #region Public Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DeclotureDeclarationForm"/>.
        /// </summary>
        public DeclotureDeclarationForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Decloture la derniere déclaration
        /// </summary>
        public static void DecloturerDerniereDeclaration()
        {
            // Any item in the default presenter blocks the operation: a warning is shown and
            // nothing is fetched.
            if (UIManager.DefaultPresenter.Count > 0)
            {
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.TVAs.DeclotureDeclarationForm.MsgAvertissementLancementDecloture");
                return;
            }

            Lanlavik.Data.BusinessResult<DeclarationTVA> br = ServiceProviderHelper<IDeclarationTVAService>.Instance.RecupererDeclarationPourDecloture(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // A successful result with a null Value means there is nothing to reopen, so no
            // question is asked.
            if (br.IsSuccess && br.Value != null)
            {
                MessageBoxResult answer = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.TVAs.DeclotureDeclarationForm.MsgQuestionDecloture", MessageBoxButton.YesNo, br.Value.DateDeclaration.ToShortDateString());
                if (answer == MessageBoxResult.Yes)
                {
                    //lancement d'une décloture
                    Wait.ShowWaitStatus();
                    // Merge folds the reopening result into br, so IsSuccess and the violations
                    // checked below cover both the lookup and the reopening.
                    br.Merge(DeclotureTVAManager.DecloturereDeclaration(br.Value));
                    if (br.IsSuccess)
                    {
                        DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.TVAs.DeclotureDeclarationForm.MessageDeclotureSucces", MessageBoxButton.OK, br.Value.DateDeclaration.ToShortDateString());
                        // The collaborative send is requested only after a successful reopening.
                        EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                    }
                }
            }

            // Reached on every path except the early return, including a No answer, so lookup
            // failures are also shown.
            if (br.HasViolations())
            {
                UIBusinessResultHelper.ShowViolations(br, false);
            }
        }

        #endregion
    }
}

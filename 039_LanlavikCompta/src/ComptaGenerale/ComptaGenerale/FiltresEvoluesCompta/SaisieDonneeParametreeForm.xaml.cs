/*
 * Lets the user type the path of a parametrized data item and accepts it only when it resolves to
 * a boolean. OuvrirModale shows the form with OK and Cancel. On OK, the DialogButtonClick handler
 * checks the path through IUtiliserDonneesService. On any problem it shows a message and sets the
 * dialog result back to None, so the window stays open. The typed path lives in the
 * CheminDonneeParametree dependency property, and the form is its own DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Fenêtre de saisie d'une donnée parametrée
    /// </summary>
    public partial class SaisieDonneeParametreeForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Registered with an empty string default, so the property reads "" rather than null until
        /// a value is set.
        /// </summary>
        public static readonly DependencyProperty CheminDonneeParametreeProperty =
            DependencyProperty.Register("CheminDonneeParametree",
                                        typeof(string),
                                        typeof(SaisieDonneeParametreeForm),
                                        new PropertyMetadata(string.Empty));

        /// <summary>
        /// Donnée paramétrée
        /// </summary>
        public string CheminDonneeParametree
        {
            get
            {
                return (string)GetValue(CheminDonneeParametreeProperty);
            }
            set
            {
                SetValue(CheminDonneeParametreeProperty, value);
            }
        }

        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public SaisieDonneeParametreeForm()
        {
            this.InitializeComponent();
            DialogButtonClick += SaisieDonneeParametreeForm_DialogButtonClick;
            // Making the form its own DataContext lets XAML bindings reach CheminDonneeParametree
            // directly.
            this.DataContext = this;
        }

        /// <summary>
        /// Runs for every dialog button, but only OK is validated, so Cancel closes without any
        /// check.
        /// </summary>
        private void SaisieDonneeParametreeForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.DialogResult == DialogResult.OK)
            {
                if (CheminDonneeParametree.IsNullOrEmpty())
                {
                    DialogBox.Warning("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieDonneeParametreeForm.CheminDonneeNonSaisi");
                    // Setting DialogResult to None cancels the close and keeps the entered path so
                    // the user can correct it.
                    e.DialogResult = DialogResult.None;
                    return;
                }

                // The service parses the expression and returns its definition, and the TypeDonnee
                // of that definition decides whether the path is accepted.
                BusinessResult<DonneeDefinitionPourDescripteur> resExpression = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierExpressionEtObtenirDonneeEnCours(CheminDonneeParametree);

                if (resExpression.IsSuccess)
                {
                    // Only Bool passes: a Decimal or Date data item is rejected, and its path is
                    // shown in the error.
                    if (resExpression.Value.TypeDonnee != EnumTypeDonnee.Bool)
                    {
                        DialogBox.Error("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieDonneeParametreeForm.DonneeNonBooleenne", CheminDonneeParametree);
                        e.DialogResult = DialogResult.None;
                        return;
                    }
                }
                else
                {
                    // When the check fails with violations, their messages are shown. A failure
                    // without violations is reported as a nonexistent data item.
                    if (!resExpression.Violations.IsNullOrEmpty())
                    {
                        DialogBox.Error(resExpression.GetAllViolationMessages());
                        e.DialogResult = DialogResult.None;
                        return;
                    }
                    else
                    {
                        DialogBox.Error("ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieDonneeParametreeForm.DonneeInexistante", CheminDonneeParametree);
                        e.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Affiche une fenêtre de donnée paramétrée
        /// </summary>
        /// <returns>En cas de validation, le chemin de la donnée paramétrée</returns>
        public string OuvrirModale()
        {
            // Returns null on Cancel. On OK the returned path has already passed the checks in the
            // button handler.
            return (this.ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK) ? this.CheminDonneeParametree : null;
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows.Threading;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Logique d'interaction pour SaisiePlanComptableTVAForm.xaml
    /// </summary>
    public partial class SaisiePlanComptableTVAForm : UIForm
    {
        #region Propriétés

        /// <summary>
        /// Module propre à l'écran.
        /// </summary>
        public SaisiePlanComptableTVAModule Module { get { return (SaisiePlanComptableTVAModule)InternalModule; } }

        #endregion

        #region Constructeur(s)

        /// <summary>
        /// Constructeur de la classe SaisiePlanComptable.
        /// </summary>
        public SaisiePlanComptableTVAForm()
        {
            // The components are created before the module, which the bindings then use as their
            // source.
            InitializeComponent();
            InitializeModule();
        }

        #endregion

        #region Méthode(s)

        /// <summary>
        /// Permet de créer le module de la page.
        /// </summary>
        private void InitializeModule()
        {
            // The module comes from the factory, which sets up its manager and contexts; a plain
            // constructor call would skip that set-up.
            InternalModule = UIModuleFactory.CreateModule<SaisiePlanComptableTVAModule>();
        }

        /// <summary>
        /// Quand l'utilisateur tape la touche F7 avec la touche Maj appuyée, rajoute le texte de la cellule supérieure à la
        /// cellule actuelle puis déplace la cellule actuelle en dessous.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void xDataGridCptTVA_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Shift+F7 is handled; F7 with any other modifier, or none, passes to the grid as
            // usual.
            if (e.Key == Key.F7 && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                // The cell above is copied into the current cell, then the cursor moves one row
                // down, so repeated presses fill a column.
                ExtendedDataGridHelper.RecopierCelluleAuDessusEtDeplacerCelluleEnDessous(xDataGridCptTVA);
            }
        }
        #endregion
    }
}

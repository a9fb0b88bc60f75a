using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Classe SaisieEcartLettrageForm
    /// </summary>
    public partial class SaisieEcartLettrageForm
    {
        #region Instanciation

        /// <summary>
        /// Constructeur de SaisieEcartLettrageForm
        /// </summary>
        public SaisieEcartLettrageForm()
        {
            InitializeComponent();

            //Initialisation du module
            InitializeModule();

            // On ajoute un handler à la fin du processed du datagrid EcartEcriture pour un tab'
            // sur la dernière cellule de Ecart Ecriture
            UIFocusManager.AddAfterTabFocusChangingHandler(xEcartEcriture, xEcartEcriture_AfterTabFocusChanging);
        }

        /// <summary>
        /// Événement handler s'occupant de gérer le changement de control focus lorsque
        /// le End du datagrid est atteint
        /// </summary>
        /// <param name="sender">Grid qui a déclenché l'événement</param>
        /// <param name="e">Informations concernant l'événement</param>
        private void xEcartEcriture_AfterTabFocusChanging(object sender, FocusChangingEventArgs e)
        {
            // Si la colonne courante est le libellé de la pièce, le focus passe sur la grille des mouvements.
            if (sender is ExtendedDataGrid)
            {
                // Focus is redirected only when Tab leaves the piece-label column. Tab from any
                // other column keeps the grid's normal order.
                if (xEcartEcriture.CurrentColumn != null && xEcartEcriture.CurrentColumn == xColLibellePiece && xColLibellePiece != null)
                {
                    e.TargetControlDescription = new TargetControlDescription { Control = xEcartMvt };
                    // The first row of the movements grid is selected, so focus arrives on a row
                    // rather than on no selection.
                    xEcartMvt.SelectedIndex = 0;
                    // Marking the event handled keeps the default tab processing from replacing
                    // the target set above.
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region Module

        /// <summary>
        /// Méthode permettant d'initialiser le module associé à la vue.
        /// </summary>
        private void InitializeModule()
        {
            // Module
            InternalModule = (IUIModule)UIModuleFactory.CreateModule<SaisieEcartLettrageModule>();
        }

        /// <summary>
        /// Accesseur du module associé à la vue SaisieEcartLettrageView
        /// </summary>
        public SaisieEcartLettrageModule Module
        {
            get
            {
                return (SaisieEcartLettrageModule)InternalModule;
            }

            set
            {
                InternalModule = (IUIModule)value;
            }
        }

        #endregion

        #region PUBLIC METHODES

        /// <summary>
        /// Ouvre la boîte de dialogue de saisie d'écart de lettrage
        /// </summary>
        /// <param name="contexte">L'écriture à modifier</param>
        /// <returns>L'écriture saisie ou null en cas d'annulation</returns>
        public Ecriture ShowSaisieEcartLettrage(ContexteSaisieEcartLettrageUI contexte)
        {
            // The context must be loaded into the module before ShowDialog, which blocks until the
            // window closes.
            Module.InitialiserContexte(contexte);
            ShowDialog();
            // This is read only after the dialog has closed, so it reflects the final state of the
            // module.
            return Module.EcritureValide;
        }

        #endregion
    }
}

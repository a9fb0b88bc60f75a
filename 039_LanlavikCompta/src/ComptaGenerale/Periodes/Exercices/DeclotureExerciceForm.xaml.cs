/*
 * A modal window for reopening a closed accounting year. The constructor builds the visual tree
 * and then creates its DeclotureExerciceModule through the factory, and the Module property reads
 * it back from InternalModule. OuvrirDeclotureExercice shows the dialog only when the default
 * presenter holds no items; otherwise it shows a warning instead. After the dialog closes, it
 * reads a flag on the module and may ask the collaborative exchange manager to send the data.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Host;

    /// <summary>
    /// Représente la fenêtre utilisée pour le déclôture de l'exercice comptable.
    /// </summary>
    public partial class DeclotureExerciceForm : UIForm
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe DeclotureExerciceForm.
        /// </summary>
        public DeclotureExerciceForm()
        {
            InitializeComponent();
            this.InitializeModule();
        }

        #endregion // Constructeurs

        #region Propriétés

        /// <summary>
        /// Module de l'ecran.
        /// </summary>
        public DeclotureExerciceModule Module
        {
            get
            {
                return (DeclotureExerciceModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = value;
            }
        }

        #endregion // Propriétés

        #region Méthodes publiques

        /// <summary>
        /// Lance l'ouverture de l'écran DeclotureExerciceForm 
        /// </summary>
        public void OuvrirDeclotureExercice()
        {
            // Any item still held by the default presenter blocks the reopening, so the user sees
            // only the warning and the dialog never opens.
            if (UIManager.DefaultPresenter.Count > 0)
            {
                DialogBox.Warning("ComptaGenerale.Periodes.Exercices.DeclotureExerciceForm.MsgAvertissementLancementDecloture");
            }
            else
            {
                this.ShowDialog();

                // This is read only after ShowDialog returns. The module's save handler sets the
                // flag to true only when the reopening's business result passed its checks, so a
                // cancelled or failed reopening sends nothing.
                if (this.Module.EstModificationDemandantSynchro)
                {
                    EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
                }
            }
        }

        #endregion // Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<DeclotureExerciceModule>();
        }
        #endregion // Méthodes privées
    }
}

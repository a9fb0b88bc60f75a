/*
 * Shows a modal OK/Cancel dialog that lets the user enter a movement line and returns it. The
 * caller's parameter is wrapped in a context object and passed to the dialog. On OK, the result
 * comes from the current item of the form's module, which the constructor creates right after the
 * XAML components. The Module property reads and writes the base class's InternalModule.
 */
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
	/// <summary>
	/// Informations du contexte
	/// </summary>
	public class ContexteSaisieMouvementLibre : ContexteInformationBase<ParametreSaisieMouvementLibreUI>
	{ 
		public ContexteSaisieMouvementLibre(ParametreSaisieMouvementLibreUI parametre)
			: base(parametre)
		{
		}
	}

	/// <summary>
	/// Interaction logic for SaisieMouvementLibreGLAnalytiqueForm.xaml
	/// </summary>
	public partial class SaisieMouvementLibreGLAnalytiqueForm : ContexteFormBase
    {
        #region Constructeur

        /// <summary>
        /// Permet d'initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieMouvementLibreGLAnalytiqueModule>();
        }

        /// <summary>
        /// Permet d'accéder au module.
        /// </summary>
        public SaisieMouvementLibreGLAnalytiqueModule Module
        {
            get
            {
                // A null InternalModule gives null here, which ShowModale checks for.
                return (SaisieMouvementLibreGLAnalytiqueModule)this.InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieMouvementLibreGLAnalytiqueForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the module exists before any dialog is shown.
            InitializeModule();
        }

        #endregion Constructeur

        #region Methodes
        /// <summary>
        /// Fonction publique permettant d'afficher l'écran suivant un mode modal
        /// </summary>    
        public LigneConsultationMvtUI ShowModale(ParametreSaisieMouvementLibreUI parametre)
		{     
			ContexteSaisieMouvementLibre contexte = new ContexteSaisieMouvementLibre(parametre);

            // The checks run left to right and stop early, so CurrentItem is read only when Cancel
            // was not chosen and the module is non-null.
            if (this.ShowDialog(contexte, DialogHostButton.OKCancel) == Lanlavik.Windows.DialogResult.OK && Module != null && Module.CurrentItem != null)
            {
                return Module.CurrentItem.UpdatingEntity;
            }

			// Reached on Cancel, on a missing module, or when no item is current.
			return null;
		}        
		#endregion // Méthodes

    }
}

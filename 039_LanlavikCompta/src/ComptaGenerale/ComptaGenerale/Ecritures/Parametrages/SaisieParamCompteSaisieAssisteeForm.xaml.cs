/*
 * Ties the form to its module: the constructor builds the UI, creates the module through the
 * factory, then hooks Closing. On closing, an edit still open that is neither a modification nor
 * an addition is cancelled. Default scrolling is turned off.
 */
using System.ComponentModel;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	public partial class SaisieParamCompteSaisieAssisteeForm : Lanlavik.Progiciel.Windows.UIForm
	{
		#region Private

		/// <summary>
		/// Initialisation du Module.
		/// </summary>
		private void InitializeModule()
		{
			// Module
			this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieParamCompteSaisieAssisteeModule>();
		}

		#endregion
		#region Propriétés

		/// <summary>
		/// Accès au module.
		/// </summary>
		public SaisieParamCompteSaisieAssisteeModule Module
		{
			// The "as" cast yields null when the internal module is of another type.
			get { return (this.InternalModule as SaisieParamCompteSaisieAssisteeModule); }
			set { this.InternalModule = value; }
		}

		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur.
		/// </summary>
		public SaisieParamCompteSaisieAssisteeForm()
		{
			this.InitializeComponent();
			this.InitializeModule();
			this.Closing += new CancelEventHandler(SaisieParamCompteSaisieAssisteeForm_Closing);
		}
		#endregion



        private void SaisieParamCompteSaisieAssisteeForm_Closing(object sender, CancelEventArgs e)
        {
            // Only a plain edit is cancelled; modifying or adding states are left untouched here.
            if (this.Module.IsEditing && !this.Module.IsModifying && !this.Module.IsAdding)
            {
                this.Module.CancelEdit();
            }
        }

        public override bool IsScrollableDefault
        {
            get { return false; }
        }
    }
}

using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>Interaction logic for SelectionVariableRevisionForm.xaml</summary>
	public partial class SelectionVariableRevisionForm : UIForm
	{
		#region Constructor

		/// <summary>Constructor</summary>
		public SelectionVariableRevisionForm()
		{
			InitializeComponent();
			this.InitializeModule();
		}

		#endregion

		#region Properties

		/// <summary>Accès au module métier.</summary>
		public SelectionVariableRevisionModule Module
		{
			get
			{
				return (SelectionVariableRevisionModule) InternalModule;
			}
			set
			{
				InternalModule = value;
			}
		}

		#endregion

		#region Methodes

		#region InitialiserModuleMetier

		/// <summary>Initialiser module métier.</summary>
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<SelectionVariableRevisionModule>();
		}

		#endregion

		#region ShowDialogSelectionVariableRevision

		/// <summary>Permet d'afficher la fenêtre de selection des variables d'un dico vue de la révision avec le contexte</summary>
		/// <param name="contexte">Le paramètre de contexte</param>
		/// <returns>DialogResult</returns>
		public DialogResult ShowDialogSelectionVariableRevision(DictionnaireUI contexte)
		{
			// The context goes into the module before ShowDialog so the window opens on it; the
			// caller then reads the outcome from the returned result.
			Module.InitialiserContexte(contexte);

			return ShowDialog();
		}

		#endregion

		#endregion
	}
}

using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
	/// <summary>Interaction logic for SelectionVariableForm.xaml</summary>
	public partial class SelectionVariableForm : UIForm
	{
		#region Constructor

		/// <summary>Constructor</summary>
		public SelectionVariableForm()
		{
			InitializeComponent();
			this.InitializeModule();

			// The module is only filled once the parameter arrives through this event, not in the
			// constructor.
			this.PrepareParamChanged += this.UIFormBase_ParamChanged;
		}

		#endregion

		#region Properties

		/// <summary>Accès au module métier.</summary>
		public SelectionVariableModule Module
		{
			get
			{
				return (SelectionVariableModule) InternalModule;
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
			InternalModule = UIModuleFactory.CreateModule<SelectionVariableModule>();
		}

		#endregion

		#region GerePrepareParamChanged

		/// <summary>Gère le paramétrage obligatoire</summary>
		/// <param name="sender">La sources de l'évènement.</param>
		/// <param name="e">Les arguments de l'évènement</param>
		private void UIFormBase_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			// A parameter of another type becomes null here, and Initialiser then uses empty
			// settings.
			Module.Initialiser(e.Param as ParamSelectionVariable);
		}
		#endregion
		#endregion
	}
}

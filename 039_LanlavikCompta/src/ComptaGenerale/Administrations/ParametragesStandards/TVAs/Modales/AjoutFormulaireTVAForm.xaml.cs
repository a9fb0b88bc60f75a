/*
 * Sets up a modal dialog for a TVA form that hands its work to an AjoutFormulaireTVAModule. The
 * constructor builds the view, creates the module, adds OK and Cancel buttons, and subscribes two
 * handlers. The ParamChanged handler passes the incoming parameter to the module as its current
 * entity. A click on OK asks the module to validate with the current UI culture.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales.AjoutFormulaireTVA;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows.Baml2006;
using System.Xaml;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;
using Lanlavik.Windows.Host;
using System.Linq.Expressions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.Modales
{
	/// <summary>
	/// Interaction logic for AjoutFormulaireTVAForm.xaml
	/// </summary>
	public partial class AjoutFormulaireTVAForm : UIForm
	{
		/// <summary>
		/// Sert à accéder à la view model spécialisée du composant.
		/// </summary>
		public AjoutFormulaireTVAModule Module
		{
			get
			{
				// This is a hard cast, so it throws if InternalModule holds another module type,
				// and it returns null before InitializeModule runs.
				return ((AjoutFormulaireTVAModule)this.InternalModule);
			}
			set
			{
				this.InternalModule = value;
			}
		}
		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<AjoutFormulaireTVAModule>();
		}
		public AjoutFormulaireTVAForm()
		{
			this.InitializeComponent();
			// The module is created before the handlers are subscribed, so the handlers always
			// find Module set when they call it.
			this.InitializeModule();
			this.CreationSpecificButtons();
			this.ParamChanged += new System.EventHandler<ParamChangeEventArgs>(this.AjoutFormulaireTVAForm_ParamChanged);
			this.DialogButtonClick += new DialogHostButtonClickEventHandler(this.AjoutFormulaireTVAForm_DialogButtonClick);
		}

		private void CreationSpecificButtons()
		{
			this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
			{
				Button = DialogHostFlags.OK,
				IsDefault = true
			});
			this.SpecificButtonDescriptions.Add(new DialogButtonDescription()
			{
				Button = DialogHostFlags.Cancel,
			});
		}

		private void AjoutFormulaireTVAForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			DialogHostFlags buttonType = (DialogHostFlags)e.Action;
			// Only OK does something here; Cancel and any other action fall through with no effect
			// in this handler.
			switch (buttonType)
			{
				case DialogHostFlags.OK:
					this.Module.Validate(System.Globalization.CultureInfo.CurrentUICulture);

					break;
			}
		}

		private void AjoutFormulaireTVAForm_ParamChanged(object sender, ParamChangeEventArgs e)
		{
			// Because of the "as" cast, a null parameter or one of another type sets the module's
			// current entity to null.
			this.Module.MetAJourContexte(e.Param as FormulaireTVAModaleUI);
		}
	}
}

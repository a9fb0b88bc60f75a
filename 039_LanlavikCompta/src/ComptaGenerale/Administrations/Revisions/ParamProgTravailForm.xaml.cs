/*
 * Code-behind for the work programme settings form. It creates its ParamProgTravailModule through
 * the factory and turns off the F5 tool key binding. It also sends business results raised by the
 * programme navigator to the module, which checks them.
 */
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIControls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Logique d'interaction pour ParamProgTravailForm.xaml
	/// </summary>
	public partial class ParamProgTravailForm : ContexteFormBase
	{
		private void InitializeModule()
		{
			this.Module = UIModuleFactory.CreateModule<ParamProgTravailModule>();
		}

		/// <summary>
		/// Typed view of the base class's InternalModule; the getter casts, so anything other than
		/// a ParamProgTravailModule stored there fails on read.
		/// </summary>
		public ParamProgTravailModule Module
		{
			get { return (ParamProgTravailModule)InternalModule; }
			set { InternalModule = value; }
		}

		public ParamProgTravailForm()
		{
			this.InitializeComponent();
			// InitializeComponent must run first, because it creates the named navigator control
			// that is subscribed to below.
			this.InitializeModule();
			BindingHelperCO.DesactiverKeyBindingF5Outils(this.InputBindings);
			//permet d'afficher le message dans le formulaire en cas de probleme.
			xNavigateurProgTrv.VerifierBusinessResult += xNavigateurProgTrv_VerifierBusinessResult;
		}

		void xNavigateurProgTrv_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
		{
			// The navigator's result is checked by the module, so a problem it reports is shown in
			// this form.
			this.Module.CheckBusinessResult(e.businessResult);
		}
	}
}

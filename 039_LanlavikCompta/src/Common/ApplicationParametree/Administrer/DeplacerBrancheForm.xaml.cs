using System.Windows.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Prototype;
using ApplicationResources = Lanlavik.ApplicationResources;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Logique d'interaction pour DeplacerBrancheForm.xaml
	/// </summary>
	public partial class DeplacerBrancheForm : UIForm
	{
		/// <summary>
		/// Initialise le module de la vue DeplacerBranche.
		/// </summary>
		private void InitializeModule()
		{
			Module = new DeplacerBrancheModule();
		}

		/// <summary>
		/// Accesseur sur le module associé à la vue.
		/// </summary>
		public new DeplacerBrancheModule Module
		{
			get
			{
				return (DeplacerBrancheModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		/// <summary>
		/// Constructeur de la vue DeplacerBrancheForm.
		/// </summary>
		public DeplacerBrancheForm()
		{
			InitializeComponent();
			InitializeModule();
			// The module must exist before this handler can run, since the handler forwards the
			// parameter to Module.Initialiser.
			base.PrepareParamChanged += DeplacerBrancheForm_PrepareParamChanged;
		}

		private void DeplacerBrancheForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			// A parameter of another type becomes null here, which Initialiser rejects unless
			// TestUiFormProxy is set.
			Module.Initialiser(e.Param as ParamDeplacerBrancheForm);
		}

		/// <summary>
		/// Méthode d'appel au UIFormProxy en mode Test.
		/// </summary>
		/// <returns>Result.</returns>
		[UIFormProxyOpenerInitializeMethod()]
		public BusinessResult UIFormProxyOpenerTest()
		{
			BusinessResult businessResult = new BusinessResult();
			// Initialiser then accepts a null parameter and builds an empty branch instead of
			// throwing.
			Module.TestUiFormProxy = true;
			return businessResult;
		}
	}
}

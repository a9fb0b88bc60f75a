using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Prototype;
using Application = System.Windows.Application;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Logique d'interaction pour DupliquerBrancheForm.xaml.
	/// </summary>
	public partial class DupliquerBrancheForm : UIForm
	{
		/// <summary>
		/// Initialise le module associé à la vue DupliquerBrancheForm.
		/// </summary>
		private void InitializeModule()
		{
			Module = new DupliquerBrancheModule();
			// The handler is attached once the module exists, since it calls Module.Initialiser.
			base.PrepareParamChanged += DupliquerBrancheForm_PrepareParamChanged;
		}

		/// <summary>
		/// Initialiser la modale en mode Dupliquer.
		/// </summary>
		/// <param name="sender">sender.</param>
		/// <param name="e">ParamChangeEventArgs.</param>
		private void DupliquerBrancheForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			// A direct cast, so a parameter of another type throws InvalidCastException while a
			// null is passed on to Initialiser.
			Module.Initialiser((ParamDupliquerBrancheForm)e.Param);
		}

		/// <summary>
		/// Accesseur du module.
		/// </summary>
		public new DupliquerBrancheModule Module
		{
			get
			{
				return (DupliquerBrancheModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		/// <summary>
		/// Constructeur de la vue DupliquerBrancheForm.
		/// </summary>
		public DupliquerBrancheForm()
		{
			InitializeComponent();
            InitializeModule();
		}

		/// <summary>
		/// Méthode d'appel au UIFormProxy en mode Test.
		/// </summary>
		/// <returns>Result.</returns>
		[UIFormProxyOpenerInitializeMethod()]
		public BusinessResult UIFormProxyOpenerTest()
		{
			BusinessResult businessResult = new BusinessResult();
			// This flag lets the form open from a UIFormProxy test without the usual duplication
			// parameter.
			Module.TestUiFormProxy = true;
			return businessResult;
		}
	}
}

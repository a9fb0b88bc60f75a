/*
 * Hosts the closing-process troubleshooting module in a WPF form. The constructor loads the XAML
 * and then creates a ClotureEtatProcessusSAVModule, which the Module property reads back. The
 * static OuvrirFenetre asks the user to confirm, and only then shows the dialog through its proxy.
 */
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Utilitaires.ClotureEtatProcessusSAV;

using Lanlavik.Compta.ComptaGenerale.Common;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

using Lanlavik.Data;

using Lanlavik.Data.Process;

using Lanlavik.Data.PropertyDescription;


using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;

using Lanlavik.Windows.Data.PropertyDescription;



using Lanlavik.Windows.Host;

using Lanlavik.Windows.Input;

using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
	/// <summary> Logique d'interaction pour ClotureEtatProcessusSAVForm.xaml </summary>
	public partial class ClotureEtatProcessusSAVForm : UIForm
	{
		private void InitializeModule()
		{
			// Module casts InternalModule back to ClotureEtatProcessusSAVModule, so any other
			// module type assigned here makes that getter throw InvalidCastException.
			InternalModule = UIModuleFactory.CreateModule<ClotureEtatProcessusSAVModule>();
		}

		public ClotureEtatProcessusSAVModule Module
		{
			get { return (ClotureEtatProcessusSAVModule)InternalModule; }
			set { InternalModule = value; }
		}
 
		#region Construction -----------------------------------------------------------

		public ClotureEtatProcessusSAVForm()
		{
			InitializeComponent();

			InitializeModule();
		}
		#endregion

		#region Methodes statiques -----------------------------------------------------

		public static void OuvrirFenetre()
		{
			// Any answer other than OK leaves the method without opening the window.
			var messageResult = DialogBox.Confirm("ComptaGenerale.Utilitaires.ClotureEtatProcessusSAVForm.MessageConfirmation");

			if (messageResult == System.Windows.MessageBoxResult.OK)
			{
				// The dialog is shown modally through the proxy's shared instance, with
				// DialogHostButton.OK as its button set.
				ClotureEtatProcessusSAVFormProxy.Instance.ShowDialog(DialogHostButton.OK);
			}
		}
		#endregion

	}
}

/*
 * Modal dialog over the versions of one ParamEtat. OuvrirModale hands the ParamEtat to
 * ListeVersionEtatModule, shows the form with a Cancel button and returns whether the module
 * recorded a successful save. The DialogButtonClick handler closes the form when Cancel is
 * pressed.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// ListeVersionEtatForm interaction logic
	/// </summary>
	public partial class ListeVersionEtatForm : UIForm
	{
		private void InitializeModule()
		{
			InternalModule = UIModuleFactory.CreateModule<ListeVersionEtatModule>();
		}

		// property generated
		public ListeVersionEtatModule Module
		{
			get { return (ListeVersionEtatModule) InternalModule; }
		}

		public ListeVersionEtatForm()
		{
			// Required to initialize variables
			InitializeComponent();
			InitializeModule();
			// Only the cancel button closes the form; other dialog results leave it open.
			DialogButtonClick += ListeVersionEtatForm_DialogButtonClick;
		}

		private void ListeVersionEtatForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			if(e.DialogResult == DialogResult.Cancel)
			{
				Close();
			}
		}

		public bool OuvrirModale(ParamEtat etat)
		{
			Module.InitialiserContexte(etat);
			ShowDialog(DialogHostButton.Cancel);
			// This is read after ShowDialog returns, so it covers every save made while the dialog
			// was open, and InitialiserContexte has reset it to false beforehand.
			return Module.EstListeVersionModifiee;
		}
	}
}

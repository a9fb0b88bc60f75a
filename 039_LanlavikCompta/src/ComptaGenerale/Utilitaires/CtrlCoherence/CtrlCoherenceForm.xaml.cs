/*
 * Hosts the consistency-check module in a dialog form. The constructor builds the XAML content,
 * creates the module and subscribes to dialog button clicks, and an OK click runs the module's
 * check over dossiers the user picks.
 */
using System;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
	/// <summary>
	/// Logique d'interaction pour CtrlCoherenceForm.xaml
	/// </summary>
	public partial class CtrlCoherenceForm : UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<CtrlCoherenceModule>();
		}

		public CtrlCoherenceModule Module
		{
			get { return (CtrlCoherenceModule)this.InternalModule; }
		}

		public CtrlCoherenceForm()
		{
			InitializeComponent();
			// This runs before the handler is attached, so the handler can reach the module
			// through Module, which casts InternalModule.
			InitializeModule();

			this.DialogButtonClick +=
				this.CtrlCoherenceForm_DialogButtonClick;
		}

		private void CtrlCoherenceForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			// Any other dialog action closes without running a check.
			if (e.Action == DialogHostFlags.OK)
			{
				this.Module.ControlerListeDossier();
			}
		}
	}
}

/*
 * Shows a modal dialog that lists the buffered operations of one bank account. The dialog's data
 * and title come from a list module created in the constructor. Callers create the form and then
 * call OuvrirModaleConsultationOperationTampon, which sets the module's context before the dialog
 * opens.
 */
using System;

using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	/// <summary>
	/// Interaction logic for ConsultationTamponOperationReleveBancaireForm.xaml
	/// </summary>
	public partial class ConsultationTamponOperationReleveBancaireForm : UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<ConsultationTamponOperationReleveBancaireModule>();
		}

		public ConsultationTamponOperationReleveBancaireModule Module
		{
			get
			{
				return (ConsultationTamponOperationReleveBancaireModule)this.InternalModule;
			}
		}

		public ConsultationTamponOperationReleveBancaireForm()
		{
			InitializeComponent();
			// Module only casts InternalModule, so it can be used only after this call assigns it.
			InitializeModule();
		}

		/// <summary>
		/// Ouvrir modale consultation tampon
		/// </summary>
		/// <param name="compteBancaireId"></param>
		/// <param name="numeroCompteBancaire"></param>
		public DialogResult OuvrirModaleConsultationOperationTampon(Guid compteBancaireId, string numeroCompteBancaire, FiltreReleveBancaireTampon filtre)
		{
			this.Module.InitialiserContexte(compteBancaireId, numeroCompteBancaire, filtre);

			// The context is set, and so the first load is triggered, before ShowDialog blocks.
			// The dialog is shown with DialogHostButton.Cancel and its result is cast to
			// DialogResult.
			return (DialogResult)this.ShowDialog(DialogHostButton.Cancel);
		}
	}
}

/*
 * Shows a modal dialog for consulting rapprochements, with a ConsultationRapprochementModule bound
 * to the form's navigator grid. The caller passes a context in, and gets back the selected
 * Rapprochement and the deleted rapprochement dates.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochement;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    public partial class ConsultationRapprochementForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
			this.Module = new ConsultationRapprochementModule(this.xNavigatorGrid);
        }

		/// <summary>
		/// Typed view over base.InternalModule; the cast throws if another module type was stored.
		/// </summary>
		public new ConsultationRapprochementModule Module
		{
			get
			{
				return (ConsultationRapprochementModule)base.InternalModule;
			}
			set
			{
				base.InternalModule = value;
			}
		}

		public ConsultationRapprochementForm() : 
			base()
		{
            this.InitializeComponent();
			// Runs after InitializeComponent because the module needs xNavigatorGrid to exist.
			this.InitializeModule();
		}

		public DialogResult OuvrirConsultationRapprochement(out Rapprochement rapprochement, out List<DateTime> listeRapprochementSupprime, ContexteRapprochement contexte)
		{
			ContexteInformationRapprochement monContexte = new ContexteInformationRapprochement(contexte);
			// The context is set before ShowDialog so the module can use it while the dialog is
			// open.
			this.Module.InitialiserContexte(monContexte);
			DialogResult dr = this.ShowDialog();
			// Defaults to an empty Rapprochement, so on cancel or with no current item the out
			// value is still not null.
			rapprochement = new Rapprochement();
			if (dr.Equals(DialogResult.OK) && this.Module.CurrentItems.CurrentItem != null)
			{
				rapprochement = (Rapprochement)this.Module.CurrentItems.CurrentItem.Entity;
			}
			// Filled whatever the dialog result, so deletions are reported even on cancel.
			listeRapprochementSupprime = this.Module.listeRapprochementSupprime;
			return dr;
		}
	}
}

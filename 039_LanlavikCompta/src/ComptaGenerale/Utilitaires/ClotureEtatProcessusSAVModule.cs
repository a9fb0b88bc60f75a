using System;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

using Lanlavik.Data;

using Lanlavik.Data.Process;


using Lanlavik.ServiceModel;

using Lanlavik.Windows;

using Lanlavik.Windows.Data;

using Lanlavik.Windows.Data.Internal;

using Lanlavik.Windows.Data.PropertyDescription;


using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

using Lanlavik.Compta.ComptaGenerale.Utilitaires.ClotureEtatProcessusSAV;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
	public class ClotureEtatProcessusSAVModule : UIListModule<ClotureEtatProcessus, ClotureEtatProcessusView>
	{
		#region Construction -------------------------------------------

		public ClotureEtatProcessusSAVModule()
		{
			// Refresh reloads the whole list from the service rather than keeping edits held in
			// memory.
			Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
		}
		
		#endregion

		#region Gestion du Module --------------------------------------

		public override void OnInitialized()
		{
			base.OnInitialized();
			
			ChargerListeProcessus();
		}
		
		void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
		{
			ChargerListeProcessus();
		}

		#endregion
		
		#region ViewCommand RAZProcessusCommand ------------------------

		/// <summary>
		/// Déclaration de la propriété <see cref="RAZProcessusCommand" />.
		/// </summary>
		public static readonly ViewCommandProperty<ClotureEtatProcessusSAVModule> RAZProcessusCommandProperty =
			new ViewCommandProperty<ClotureEtatProcessusSAVModule>("RAZProcessusCommand", RAZProcessusCommandProperty_Execute, RAZProcessusCommandProperty_CanExecute);

		/// <summary>
		/// Méthode de définition de l'état d'activation de la ViewCommande Commande RAZProcessusCommand.
		/// </summary>
		/// <param name="sender">Objet source (contenant la propriété).</param>
		/// <param name="e">Argument de mise en œuvre de la fonction.</param>
		private static void RAZProcessusCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ClotureEtatProcessusSAVModule> e)
		{
			// Both commands need a selected row, because Execute reads CurrentItem without a null
			// check.
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null;
		}

		/// <summary>
		/// Méthode de traitement de la ViewCommande RAZProcessusCommand.
		/// </summary>
		/// <param name="sender">Objet source (contenant la propriété).</param>
		/// <param name="e">Argument de mise en œuvre de la fonction.</param>
		private static void RAZProcessusCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClotureEtatProcessusSAVModule> e)
		{
			var messageResult = DialogBox.Confirm("ComptaGenerale.Utilitaires.ClotureEtatProcessusSAVForm.ConfirmerDeblocageRAZ");

			if (messageResult == System.Windows.MessageBoxResult.OK)
			{
				var entity = e.EntityView.CurrentItems.CurrentItem.Entity;
				// Clearing the in-progress flag unblocks a process left flagged as running. A
				// process in Finished is put back to Newed so it can be run again; other states are
				// kept.
				entity.EstTraitementEnCours = false;

				if (entity.Etat == WorkStateProcessus.Finished)
					entity.Etat = WorkStateProcessus.Newed;
					
				// Violations are shown through the module, but the list is reloaded in any case so
				// the grid matches the stored state.
				e.EntityView.CheckBusinessResult(ServiceProviderHelper<IClotureService>.Instance.MettreAJourEtatProcessus(entity));

				e.EntityView.ChargerListeProcessus();
			}
		}

		/// <summary>
		/// Obtient la ViewCommande RAZProcessusCommand.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand RAZProcessusCommand
		{
			get { return GetValue(RAZProcessusCommandProperty); }
		}
		#endregion

		#region ViewCommand SupprimerProcessusCommand ------------------

		/// <summary>
		/// Déclaration de la propriété <see cref="SupprimerProcessusCommand" />.
		/// </summary>
		public static readonly ViewCommandProperty<ClotureEtatProcessusSAVModule> SupprimerProcessusCommandProperty =
			new ViewCommandProperty<ClotureEtatProcessusSAVModule>("SupprimerProcessusCommand", SupprimerProcessusCommandProperty_Execute, SupprimerProcessusCommandProperty_CanExecute);

		/// <summary>
		/// Méthode de définition de l'état d'activation de la ViewCommande Commande SupprimerProcessusCommand.
		/// </summary>
		/// <param name="sender">Objet source (contenant la propriété).</param>
		/// <param name="e">Argument de mise en œuvre de la fonction.</param>
		private static void SupprimerProcessusCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ClotureEtatProcessusSAVModule> e)
		{
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null;
		}

		/// <summary>
		/// Méthode de traitement de la ViewCommande SupprimerProcessusCommand.
		/// </summary>
		/// <param name="sender">Objet source (contenant la propriété).</param>
		/// <param name="e">Argument de mise en œuvre de la fonction.</param>
		private static void SupprimerProcessusCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClotureEtatProcessusSAVModule> e)
		{
			var messageResult = DialogBox.Confirm("ComptaGenerale.Utilitaires.ClotureEtatProcessusSAVForm.ConfirmerSupressionProcessus");

			if (messageResult == System.Windows.MessageBoxResult.OK)
			{
				// The closing state is deleted by file and fiscal year ids, not by the row entity.
				e.EntityView.CheckBusinessResult(ServiceProviderHelper<IClotureService>.Instance.SupprimerEtatProcessusCloture(
					e.EntityView.CurrentItems.CurrentItem.DossierId,
					e.EntityView.CurrentItems.CurrentItem.ExerciceId));

				e.EntityView.ChargerListeProcessus();
			}
		}

		/// <summary>
		/// Obtient la ViewCommande SupprimerProcessusCommand.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand SupprimerProcessusCommand
		{
			get { return GetValue(SupprimerProcessusCommandProperty); }
		}
		#endregion
		
		#region Méthode privées
		/// <summary>
		/// On failure the current rows are kept and only the violations are shown.
		/// </summary>
		private void ChargerListeProcessus()
		{
			var brListeProcessus = ServiceProviderHelper<IClotureService>.Instance.ChargerListeEtatProcessusCloture();
			if (CheckBusinessResult(brListeProcessus))
			{
				CurrentEntities.LoadFrom(brListeProcessus.Value);
			}
			
		}
		#endregion
	}
}

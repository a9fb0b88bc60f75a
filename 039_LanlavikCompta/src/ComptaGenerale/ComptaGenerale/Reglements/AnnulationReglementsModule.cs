/*
 * Lists the payment lots of one folder in a read-only list and cancels the selected lot once the
 * user confirms. InitialiserContexte stores the folder id and tiers type, then starts the load
 * through the manager. Manager_LoadExecuted builds a filter from those two values, asks
 * IReglementService for the lots and fills the list, whose view gets its default sorts when
 * created. AnnulationReglementsForm calls AnnulerReglements when it closes with OK, and a false
 * return makes the form switch its result to Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
	#region AnnulationReglementsModule

	public class AnnulationReglementsModule : UIListModule<ReglementTiersLot, ReglementTiersLotView>, IContexteInitialiseur<ParamAnnulationReglementTiers>
	{
		#region Champs privés

		/// <summary>
		/// Identifiant du dossier
		/// </summary>
		private Guid DossierId
		{
			// Set only by InitialiserContexte; it is both the folder in the load filter and the
			// folder passed when a lot is cancelled.
			get;
			set;
		}

		/// <summary>
		/// Type du tier cible des règlements
		/// A utiliser pour les services uniquement - les objets ReglementTiersLot retournés peuvent avoir
		/// des types différents
		/// </summary>
		private ReglementTypeTiers TypeTiersCible
		{
			get;
			set;
		}

		/// <summary>
		/// flag proprety used for testing object in IHM
		/// </summary>
		private bool _testUiFormProxy = false;
		/// <summary>
		/// Obtient ou définit si on teste l'IHM
		/// </summary>
		public bool TestUiFormProxy
		{
			// AnnulationReglementsForm.UIFormProxyOpenerTest sets this to true, which lets
			// InitialiserContexte run with a null context.
			get
			{
				return _testUiFormProxy;
			}
			set
			{
				_testUiFormProxy = value;
			}
		}
		#endregion Champs privés

		#region Constructeur

		/// <summary>
		/// The base options make the list read-only with no editing notifications; the two handlers
		/// give the view its default sorts and perform the load.
		/// </summary>
		public AnnulationReglementsModule()
			: base(UIModuleBaseOptions.NotNotifyEditing, UIModuleBaseOptions.ReadOnly)
		{
			// Events
			CurrentItemsProperty.Created += new EventHandler<ListPropertyEventArgs<ReglementTiersLotView>>(CurrentItemsProperty_Created);
			Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
		}

		#endregion Constructeur

		#region Méthodes privées
		/// <Summary>
		/// Evenement pour mettre les tris par défaut
		/// </Summary>
		private void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<ReglementTiersLotView> e)
		{
			e.ListView.SortDescriptions.AddRange(ReglementTiersLotView.DonnerTris());
		}

		/// <summary>
		/// Evenement chargement du view
		/// </summary>
		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			FiltreReglementTiersLot filtre = new FiltreReglementTiersLot();
			filtre.DossierId = DossierId;
			filtre.TypeTiersCible = TypeTiersCible;

			BusinessResult<List<ReglementTiersLot>> result = ServiceProviderHelper<IReglementService>.Instance.ChargerListeReglementTiersLot(filtre);
			if (CheckBusinessResult(result))
			{
				// A successful call that returns a null or empty list reports a mandatory-data
				// error and returns before LoadFrom, so the list is not filled.
				if (result.Value.IsNullOrEmpty())
				{
					CheckBusinessError(COBusinessErrorKinds.DonneeObligatoire,
						ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.AucunLotReglementTrouve"));
					return;
				}
				CurrentEntities.LoadFrom(result.Value);
				// Selecting the first lot gives AnnulerReglements a current item even if the user
				// never clicks a row.
				CurrentItems.MoveCurrentToFirst();
			}
		}
		#endregion Méthodes privées

		#region Méthodes publiques

		/// <summary>
		/// Permet d'annuler le lot de règlements pour un dossier
		/// </summary>
		public bool AnnulerReglements()
		{
			// No list, no selected lot, or any answer other than OK to the first confirmation ends
			// here with false.
			if ((CurrentItems != null) && (CurrentItems.CurrentItem != null) &&
				DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Reglements.AnnulationReglementsForm.ConfirmationAnnulation").Equals(System.Windows.MessageBoxResult.OK))
			{
				bool annulationValidee = true;

				// Lots with status Regle need a second confirmation; only a Cancel answer there
				// skips the service call.
				if ((CurrentItems.CurrentItem.StatutReglement == StatutReglementEcheance.Regle) &&
					(DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Reglements.AnnulationReglementsForm.ConfirmationStatutRegle").Equals(System.Windows.MessageBoxResult.Cancel)))
				{
					annulationValidee = false;
				}

				if (annulationValidee)
				{
					// The service outcome goes through CheckBusinessResult, and that boolean is
					// what the form's Closed handler tests.
					return CheckBusinessResult(ServiceProviderHelper<IReglementService>.Instance.AnnulerReglement(DossierId, CurrentItems.CurrentItem.Id));
				}
			}
			return false;
		}
		#endregion Méthodes publiques

		#region Méthodes de l'interface
		public void InitialiserContexte(ParamAnnulationReglementTiers contexte)
		{
			// A null context is replaced by a default ParamAnnulationReglementTiers only in UI
			// proxy test mode; otherwise an ArgumentNullException is thrown.
			if (contexte == null)
			{
				if (TestUiFormProxy == true)
				{
					contexte = new ParamAnnulationReglementTiers();
				}
				else
				{
					throw new ArgumentNullException("contexte", "AnnulationReglementModule.InitialiserContexte : contexte est null");
				}
			}
			DossierId = contexte.DossierId;
			TypeTiersCible = contexte.TypeTiersCible;
			// Both fields are assigned before the load starts because Manager_LoadExecuted builds
			// its filter from them.
			Manager.LoadExecutedDefault(this);
		}
		#endregion
	}
	#endregion AnnulationReglementsModule

}

using System;
using Lanlavik.ComponentModel;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using IU = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
	/// <summary>Donnée de l'emprunt</summary>
	public partial class EmpruntConsultationVisuelView : EntityViewBase<EmpruntConsultationVisuel>, IGedInterop
	{ 
		/// <summary>
		/// Constructeur de la class
		/// </summary>
		public EmpruntConsultationVisuelView()
		{
			// These handlers are attached to shared property descriptors. Each one finds its loan
			// through the row's parent view rather than through this instance.
			EmpruntConsultationVisuelView.EntiteObjetProperty.Changed += this.EntiteObjetProperty_Changed;
			EmpruntConsultationVisuelView.CompteProperty.Changing += this.CompteProperty_Changing;
			EmpruntConsultationVisuelView.NumeroProperty.Changing += this.NumeroProperty_Changing;
			EmpruntConsultationVisuelView.CapitalRestantDuSaisiProperty.Changed += this.CapitalRestantDuSaisiProperty_Changed;
			DetailEcheanceConsultationVisuelView.MontantCapitalProperty.Changed += this.MontantCapitalProperty_Changed;
			DetailEcheanceConsultationVisuelView.RestantDuProperty.Changed += this.RestantDuProperty_Changed;
			DetailEcheanceConsultationVisuelView.MontantTotalProperty.Changed += this.MontantTotalProperty_Changed;
			DetailEcheanceConsultationVisuelView.MontantInteretsProperty.Changed += this.MontantInteretsProperty_Changed;
			DetailEcheanceConsultationVisuelView.MontantAssurancesProperty.Changed += this.MontantAssurancesProperty_Changed;
			DetailEcheanceConsultationVisuelView.MontantAutresFraisProperty.Changed += this.MontantAutresFraisProperty_Changed;
		}

		private static void EmpruntConsultationVisuelView_Lookup_CompteBanqueInitialize(object sender, InitializeLookupModuleEventArgs<IU.CompteLookupParams> e)
		{
			if (sender != null)
			{
				EmpruntConsultationVisuelView me = sender as EmpruntConsultationVisuelView;

				// The bank account lookup is limited to the current file and to the default year
				// of that file.
				e.Params.Filtres.FiltreCompte.DossierId = me.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
				e.Params.Filtres.FiltreCompte.ExerciceId = me.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

				e.Params.ActiverGestionEtalon = true;
				e.Params.AutoriseCreationAutomatique = true;
				e.Params.AutoriseCreationManuelle = true;
				// An account is required, and it may be created automatically or by hand from the
				// lookup.
				e.Params.EstCompteObligatoire = true;
				e.Params.Filtres.ListeIntervalleComptes = new System.Collections.Generic.List<Int16>();
				// Only accounts in the bank-account range may be chosen. The list is rebuilt on
				// each lookup, so ranges are never carried over from a previous lookup.
				e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_27_ComptesDeBanque);
			}
		}

		private static void EmpruntConsultationVisuelView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteEmpruntLookupParams> e)
		{
			// This lets the loan account lookup create a new loan account.
			e.Params.GererCreationCompteEmprunt = true;
		}

		private void CapitalRestantDuSaisiProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntConsultationVisuel, EmpruntConsultationVisuelView, Nullable<System.Decimal>> e)
		{
			// The typed capital goes straight onto the first row's entity. That skips the row's
			// view, so Refresh is needed for the screen to show it.
			e.EntityView.Entity.Echeances[0].RestantDu = e.EntityView.CapitalRestantDuSaisi;
			e.EntityView.Echeances[0].Refresh();
		}

		#region Calcul automatique
		/// <summary>
		/// Action lors de la modification d'un montant autre frais d'une échéance
		/// </summary>
		/// <remarks>
		/// Si la première ou la deuxième échéance est modifiée, le montant autres frais de la dernière 
		/// échéance est réévalué
		/// </remarks>
		public void MontantAutresFraisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, System.Decimal> e)
		{
			EmpruntConsultationVisuelView parent = (EmpruntConsultationVisuelView)e.EntityView.ParentView;
			int idx = parent.Echeances.IndexOf(e.EntityView);

			// Ne recalcule pas quand c'est l'échéance finale qui est modifiée
			if (idx != 0 && idx != 1)
				return;

			// These handlers assume at least three schedule rows. Index 2 is treated as the final
			// gap line.
			DetailEcheanceConsultationVisuelView firstEcheance = parent.Echeances[0];
			DetailEcheanceConsultationVisuelView secondEcheance = parent.Echeances[1];
			DetailEcheanceConsultationVisuelView thirdEcheance = parent.Echeances[2];

			thirdEcheance.BeginEdit();

			// The final row holds the gap between the first two rows, rounded to the file's amount
			// precision.
			thirdEcheance.MontantAutresFrais = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
																					  firstEcheance.MontantAutresFrais, secondEcheance.MontantAutresFrais);
			//Calcul du total d'échéance
			if (idx == 1)
			{
				short nbDecimals = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

				secondEcheance.BeginEdit();
				// Only a change on the second row moves that row's total, by the rounded
				// difference between the new and previous amount.
				secondEcheance.MontantTotal += secondEcheance.MontantAutresFrais.ArrondirMontant((int)nbDecimals) - e.OldValue.ArrondirMontant((int)nbDecimals);
			}
		}

		/// <summary>
		/// Action lors de la modification d'un montant assurance d'une échéance
		/// </summary>
		/// <remarks>
		/// Si la première ou la deuxième échéance est modifiée, le montant assurance de la dernière 
		/// échéance est réévalué
		/// </remarks>
		public void MontantAssurancesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, System.Decimal> e)
		{
			EmpruntConsultationVisuelView parent = (EmpruntConsultationVisuelView)e.EntityView.ParentView;
			int idx = parent.Echeances.IndexOf(e.EntityView);

			// Ne recalcule pas quand c'est l'échéance finale qui est modifiée
			if (idx != 0 && idx != 1)
				return;

			DetailEcheanceConsultationVisuelView firstEcheance = parent.Echeances[0];
			DetailEcheanceConsultationVisuelView secondEcheance = parent.Echeances[1];
			DetailEcheanceConsultationVisuelView thirdEcheance = parent.Echeances[2];

			thirdEcheance.BeginEdit();

			thirdEcheance.MontantAssurances = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
																					 firstEcheance.MontantAssurances, secondEcheance.MontantAssurances);
			//Calcul du total d'échéance
			if (idx == 1)
			{
				short nbDecimals = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
				secondEcheance.BeginEdit();
				// For example, with two decimals, insurance going from 12.00 to 15.50 adds 3.50 to
				// the second row's total. Adding to the total fires the total handler, which then
				// recomputes the final row's total.
				secondEcheance.MontantTotal += secondEcheance.MontantAssurances.ArrondirMontant((int)nbDecimals) - e.OldValue.ArrondirMontant((int)nbDecimals);
			}
		}

		/// <summary>
		/// Action lors de la modification d'un montant intérêt d'une échéance
		/// </summary>
		/// <remarks>
		/// Si la première ou la deuxième échéance est modifiée, le montant intérêt de la dernière 
		/// échéance est réévalué
		/// </remarks>
		public void MontantInteretsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, System.Decimal> e)
		{
			EmpruntConsultationVisuelView parent = (EmpruntConsultationVisuelView)e.EntityView.ParentView;
			int idx = parent.Echeances.IndexOf(e.EntityView);

			// Ne recalcule pas quand c'est l'échéance finale qui est modifiée
			if (idx != 0 && idx != 1)
				return;

			DetailEcheanceConsultationVisuelView firstEcheance = parent.Echeances[0];
			DetailEcheanceConsultationVisuelView secondEcheance = parent.Echeances[1];
			DetailEcheanceConsultationVisuelView thirdEcheance = parent.Echeances[2];

			thirdEcheance.BeginEdit();

			thirdEcheance.MontantInterets = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
																				   firstEcheance.MontantInterets, secondEcheance.MontantInterets);
			//Calcul du total d'échéance
			if (idx == 1)
			{
				short nbDecimals = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
				secondEcheance.BeginEdit();
				// This is the same adjustment as for insurance: the total moves by the rounded
				// difference between the new interest and the old interest.
				secondEcheance.MontantTotal += secondEcheance.MontantInterets.ArrondirMontant((int)nbDecimals) - e.OldValue.ArrondirMontant((int)nbDecimals);
			}
		}

		/// <summary>
		/// Action lors de la modification du montant total d'une échéance
		/// </summary>
		/// <remarks>
		/// Si la première ou la deuxième échéance est modifiée, le montant total de la dernière échéance 
		/// est réévalué
		/// </remarks>
		public void MontantTotalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, System.Decimal> e)
		{
			EmpruntConsultationVisuelView parent = (EmpruntConsultationVisuelView)e.EntityView.ParentView;
			int idx = parent.Echeances.IndexOf(e.EntityView);

			// Ne recalcule pas quand c'est l'échéance finale qui est modifiée
			if (idx != 0 && idx != 1)
				return;

			DetailEcheanceConsultationVisuelView firstEcheance = parent.Echeances[0];
			DetailEcheanceConsultationVisuelView secondEcheance = parent.Echeances[1];
			DetailEcheanceConsultationVisuelView thirdEcheance = parent.Echeances[2];

			thirdEcheance.BeginEdit();

			// This sets the final row's total directly. This handler does not touch the detail
			// amounts, so totals can be entered independently of their parts.
			thirdEcheance.MontantTotal = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
																				firstEcheance.MontantTotal, secondEcheance.MontantTotal);
		}

		/// <summary>
		/// Action lors de la modification d'un montant capital d'une échéance
		/// </summary>
		/// <remarks>
		/// Si la première ou la deuxième échéance est modifiée, le montant capital de la dernière 
		/// échéance est réévalué
		/// </remarks>
		public void MontantCapitalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, System.Decimal> e)
		{
			EmpruntConsultationVisuelView parent = (EmpruntConsultationVisuelView)e.EntityView.ParentView;
			int parentIndex = parent.Echeances.IndexOf(e.EntityView);

			// The rows are fetched by fixed position before the index is checked, so the schedule
			// must always hold at least three rows, even when the final row is the one being
			// edited.
			DetailEcheanceConsultationVisuelView firstDetail = parent.Echeances[0];
			DetailEcheanceConsultationVisuelView secondDetail = parent.Echeances[1];
			DetailEcheanceConsultationVisuelView lastDetail = parent.Echeances[2];

			// Ne recalcule pas le total quand c'est l'échéance finale modifiée par l'utilisateur
			if (parentIndex == 0 || parentIndex == 1)
			{
				lastDetail.BeginEdit();
				// The final row takes the gap between the first two rows' capital, rounded to the
				// file's number of decimals. It is only recomputed when row 0 or row 1 changes, so
				// a value typed into the final row is kept.
				lastDetail.MontantCapital = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
																				  firstDetail.MontantCapital, secondDetail.MontantCapital);
			}

			// Calcul du total d'échéance
			if (parentIndex == 1)
			{
				short nbDecimals = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
				decimal ecart;

				// The gap is old minus new, each rounded to the file's amount precision. For
				// example, 500.00 changed to 450.00 gives 50.00. The schedule total then drops by
				// the same 50.00 and the first row's remaining capital rises by it.
				ecart = (e.OldValue.ArrondirMontant((int)nbDecimals) - e.CurrentValue.ArrondirMontant((int)nbDecimals)).ArrondirMontant((int)nbDecimals);
				firstDetail.BeginEdit();
				// This reads the entity value, not the view value. When the first row has no
				// remaining capital yet, it is derived from the second row's remaining capital
				// plus the gap.
				if (!firstDetail.Entity.RestantDu.HasValue)
				{
					firstDetail.RestantDu = secondDetail.RestantDu.ArrondirMontant((int)nbDecimals) + ecart;
				}
				else if (firstDetail.RestantDu.HasValue)
				{
					firstDetail.RestantDu = firstDetail.Entity.RestantDu.GetValueOrDefault().ArrondirMontant((int)nbDecimals) + ecart;
				}
				secondDetail.BeginEdit();
				// This keeps the second row's total in step with its capital. The total moves by
				// the same rounded amount the capital moved.
				secondDetail.MontantTotal -= ecart;
			}
		}
		#endregion Calcul automatique
	}
}

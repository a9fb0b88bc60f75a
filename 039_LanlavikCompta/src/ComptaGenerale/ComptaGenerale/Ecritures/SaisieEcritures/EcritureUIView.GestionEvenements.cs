/*
 * Handles property-change events on the movement rows of an accounting entry being entered. Each
 * Changing handler works out the entry state with EcritureStrategieBase.DonnerEtatEcriture and
 * passes the proposed value to a matching EcritureStrategieBase control method. The row view's
 * CheckBusinessResult then receives that result. CompteIdProperty_Changed does the heavier work
 * after an account change: it finds a default VAT code from a shared account cache and gets the
 * currency precision. When the entry is being modified, it also reloads the stored entry. It then
 * applies the change and pushes the updated entry and row back into both views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
	/// <summary>
	/// Classe EcritureUIView de présentation spécifique
	/// </summary>
	public partial class EcritureUIView : EntityViewBase<EcritureUI>
	{
		#region Gestion des évènements
		/// <summary>
		/// Validates a proposed account before the row accepts it, using the entry state and the
		/// row state.
		/// </summary>
		private void CompteIdProperty_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Guid> e )
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			// Starts as Ajout, and only a row that is editing but not adding switches to
			// Modification.
			EtatMouvement etatMouvement = EtatMouvement.Ajout;
			if (e.EntityView.IsEditing && !e.EntityView.IsAdding)
				etatMouvement = EtatMouvement.Modification;
			if (e.EntityView.IsAdding)
				etatMouvement = EtatMouvement.Ajout;
			// The account number length comes from the current folder context, which is fetched
			// from this view's module.
			var businessResult = EcritureStrategieBase.ControlerCompte(e.EntityView.UpdatingEntity, UpdatingEntity, e.ProposedValue, etatEcriture, ProvenanceEcriture, etatMouvement, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		/// <summary>
		/// Runs after a row's account has changed.
		/// </summary>
		private void CompteIdProperty_Changed( Object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, Guid> e )
		{
			EcritureUI ecriture = UpdatingEntity;
			MouvementUI mouvement = e.EntityView.UpdatingEntity;
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			// Any row not being added counts as a modification here, whether or not it is editing.
			Boolean isModification = !e.EntityView.IsAdding;			
			Guid tvaIdPar = Guid.Empty;			

			// For a new row whose amount the user has not touched, data tied to the previous
			// account is cleared first. EstMontantModifie is reset to false at the end of this
			// handler on every path.
			if (e.EntityView.IsAdding && !e.EntityView.EstMontantModifie)
			{
				EcritureStrategieBase.EffacerDonneesSuiteChangementCpte(mouvement);
			}
			// This cache of account lookups is keyed by the account's Guid.
			var cacheCompte = Module.InstanceFor<Cache<Guid, RechercheCompte>>(CompteLookupModuleBase<CompteLookupModule, Guid>.RechercheCompteCacheDescription);						
			// Chargement du compte pour savoir si il a une TVA par defaut
			if (!GuidHelper.IsNullOrEmpty(e.CurrentValue))
			{
				RechercheCompte infoCompte = null;
				// Only a cache hit whose search mode is CompteDonneDetail can supply a VAT id. In
				// every other case tvaIdPar stays Guid.Empty.
				if (cacheCompte.TryGetByTechnicalKey(e.CurrentValue, out infoCompte) && infoCompte.ModeRecherche == ModeRechercheCompte.CompteDonneDetail)
				{
					var businessResultTVAid = EcritureStrategieBase.DonnerTVAId(infoCompte.Critere, ecriture);
					// A failed VAT lookup is reported on the row and leaves tvaIdPar empty.
					if (e.EntityView.CheckBusinessResult(businessResultTVAid))
					{
						tvaIdPar = businessResultTVAid.Value;
					}
				}
			}
			// Collects the results of each later step, so a failure in any of them prevents the
			// views from being updated.
			var businessResultEcr = new BusinessResult();
			// The precision value is passed on to MajChangementCompteMvtId below.
			var businessResultPrecision = EcritureStrategieBase.DonnerPrecisionDevise(ecriture.DeviseId);
			businessResultEcr.Merge(businessResultPrecision);

			if (businessResultEcr.IsSuccess)
			{
				//Récupero la valeur de Libelle de Mouvement Info de saisie en cache avant modif
				Boolean modificationEntiteMouvementInfoSaisieOK = false;
				// When the entry is being modified, the stored entry is reloaded with the default
				// content levels. This shows whether the saved copy of this row already has a
				// non-empty entry label. The resulting flag is passed to MajChangementCompteMvtId.
				if (etatEcriture == EtatEcriture.EnModification)
				{
					var contexteNiveauContenuEcriture = EcritureRules.DonnerNiveauContenuEcritureParDefaut();
					var contexteNiveauContenuMouvement = MouvementRules.DonnerNiveauContenuMouvementParDefaut();
					var businessResultEcrCharge = Module.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).ChargerEcriture(DossierId, Id, contexteNiveauContenuEcriture, contexteNiveauContenuMouvement);
					businessResultEcr.Merge(businessResultEcrCharge);
					if( businessResultEcrCharge.IsSuccess && ( null != businessResultEcrCharge.Value ) && (businessResultEcrCharge.Value.ListeMouvement != null ) )
					{
						// The saved movement is matched to the row through the row view's Id.
						var zeMouvement = businessResultEcrCharge.Value.ListeMouvement.FirstOrDefault(m => GuidHelper.IsEqual(m.Id, e.EntityView.Id));
						if( (zeMouvement != null ) && (zeMouvement.MvtInfosSaisie != null ) && ( (!String.IsNullOrEmpty(zeMouvement.MvtInfosSaisie.Libelle) )))		
						{
							modificationEntiteMouvementInfoSaisieOK = true;
						}
					}
				}
				// Applies the account change to the entry and the movement using the VAT id,
				// precision, label flag and the row's current VAT code and rate. Its result is
				// merged so that any failure stops the view refresh.
				businessResultEcr.Merge(EcritureStrategieBase.MajChangementCompteMvtId(tvaIdPar, etatEcriture, isModification, SupprimerColMtTVA, ecriture, mouvement, businessResultPrecision.Value, modificationEntiteMouvementInfoSaisieOK, e.EntityView.TVAId, e.EntityView.TauxTVA));
			}

			if (businessResultEcr.IsSuccess)
			{
				if( isModification)
				{
					// Only for rows not being added: when the VAT recap should be shown, the
					// view's recap list is reset, refilled from the entity and the totals are
					// reinitialised.
					var businessResultEstAfficheRecapTVA = EcritureStrategieBase.EstRecapTvaAAfficherSelonParamEtEcriture(ecriture, etatEcriture == EtatEcriture.EnModification);
					businessResultEcr.Merge(businessResultEstAfficheRecapTVA);
					if( businessResultEstAfficheRecapTVA.IsSuccess && businessResultEstAfficheRecapTVA.Value)
					{
						ListeEcritureRecapTVA.SetValues(new List<EcritureRecapTVA>(), false);
						ListeEcritureRecapTVA.SetValues(ecriture.ListeEcritureRecapTVA, false);
						InitialisationDataTotal(false);
					}
				}
				// Pushes the updated entry back into this view. The row view then enters edit mode
				// and receives the updated movement.
				base.SetValues(ecriture, false);
				e.EntityView.BeginEdit();
				e.EntityView.SetValues(mouvement, true);

				#region Violations
				// Effacer les warnings s'il n'y a pas d'erreur
				if (e.EntityView.HasPropertiesViolation() && !e.EntityView.HasPropertiesViolation(BusinessViolationLevel.Error))
				{
					// When the row has violations but none of them is an error, the warnings on
					// the debit and credit amounts are cleared.
					MouvementUIView.MontantCreditProperty.ClearViolations(e.EntityView);
					MouvementUIView.MontantDebitProperty.ClearViolations(e.EntityView);
				}
				#endregion 

				// Even when the result succeeded, any violations it still carries are displayed.
				if (businessResultEcr.HasViolations())
				{
					UIBusinessResultHelper.ShowViolations(businessResultEcr, false);
				}
			}
			else
			{
				// On failure, neither view receives the changed entities and the failure is
				// reported on the row.
				e.EntityView.CheckBusinessResult(businessResultEcr);
			}
			e.EntityView.EstMontantModifie = false;		
		}

		/// <summary>
		/// Validates a proposed VAT code. The folder context here comes from the row view's module.
		/// </summary>
		private void TVAIdProperty_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Guid?> e )
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			var businessResult = EcritureStrategieBase.ControlerCodeTVA(UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture, e.ProposedValue, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		/// <summary>
		/// Validates a proposed VAT rate against the row, the entry and the entry state.
		/// </summary>
		private void TauxTVAProperty_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Decimal?> e )
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			var businessResult = EcritureStrategieBase.ControlerTauxTVA(e.EntityView.UpdatingEntity, UpdatingEntity, e.ProposedValue, etatEcriture);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		/// <summary>
		/// Validates a proposed day for the row within the entry.
		/// </summary>
		private void JourProperty_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Int32?> e )
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			var businessResult = EcritureStrategieBase.ControlerJourMouvement(UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture, e.ProposedValue);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		private void NoPieceProperty_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, String> e )
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(this);
			var businessResult = EcritureStrategieBase.ControlerNoPieceMouvement(UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		private void Date1Property_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, DateTime?> e )
		{
			// Checks the proposed first date together with the row's current second date, its
			// account and both date labels.
			e.EntityView.CheckBusinessResult(EcritureStrategieBase.ControlerDate1Date2Mouvement(UpdatingEntity, e.EntityView.UpdatingEntity, EcritureStrategieBase.DonnerEtatEcriture(this),	e.EntityView.CompteId, e.ProposedValue, e.EntityView.Date2, MouvementLibelleDate1, MouvementLibelleDate2));
		}

		private void Date2Property_Changing( Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, DateTime?> e )
		{
			// Mirrors the first-date check: the current first date is paired with the proposed
			// second date.
			e.EntityView.CheckBusinessResult(EcritureStrategieBase.ControlerDate1Date2Mouvement(UpdatingEntity, e.EntityView.UpdatingEntity, EcritureStrategieBase.DonnerEtatEcriture(this), e.EntityView.CompteId, e.EntityView.Date1, e.ProposedValue, MouvementLibelleDate1, MouvementLibelleDate2));
		}

		private void Quantite1Property_Changing(Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Decimal?> e)
		{
			ControlerModificationQuantiteMvt(e);
		}

		private void Quantite2Property_Changing(Object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Decimal?> e)
		{
			ControlerModificationQuantiteMvt(e);
		}

		/// <summary>
		/// Shared by both quantity handlers. The entry state here is computed from the row view
		/// rather than from this entry view.
		/// </summary>
		private void ControlerModificationQuantiteMvt(UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, Decimal?> e)
		{
			var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
			var businessResult = EcritureStrategieBase.ControlerModificationExtraComptaMvt(UpdatingEntity, e.EntityView.UpdatingEntity, etatEcriture);
			e.EntityView.CheckBusinessResult(businessResult);
		}

		#endregion
	}
}

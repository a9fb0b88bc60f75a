#region Summary
/***********************************************************************************
 * Classe de base pour la gestion d'écritures comptables.
 * Peut s'utiliser en saisie ou en consultation.
 ***********************************************************************************/
#endregion

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>,
		 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.ISaisieEcrituresModule,
		 Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
	{
		#region CreerModeleEcritureCommand

		/// <summary>
		/// Commande de création d'un modèle d'écriture en cours de saisie.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.IsEditing")]
		[DependOn("CurrentItems.CurrentItem.IsModified")]
		public ViewCommand CreerModeleEcritureCommand
		{
			get { return GetValue(CreerModeleEcritureCommandProperty); }
		}

		/// <summary>
		/// Exécution de la commande de création d'un modèle d'écriture en cours de saisie.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e"><see cref="ViewCommandExecutedEventArgs"/>.</param>
		static void CreerModeleEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// An entry opened in Modification mode and flagged read-only cannot be turned into a
			// template: the user gets an information message and nothing else runs.
			if (e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modification && e.EntityView.ContexteSaisieCourant.EnLectureSeule)
			{
				DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceModuleErrors.MsgModificationImpossible"));
				return;
			}

			// on crée le modèle à partir de l'écriture courante
			EcritureUI ecritureModifiee = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;

			// Complétion du montant de TVA dans la liste des ecritures si besoin...
			if (!EnumerableHelper.IsNullOrEmpty(ecritureModifiee.ListeMouvement) && !EnumerableHelper.IsNullOrEmpty(ecritureModifiee.ListeEcritureRecapTVA))
			{
				// When the entry has both movements and a VAT recap, the VAT amounts are first
				// added to the movement list so the template carries them; AjoutFinListe is true
				// only when the last movement is not a counterpart one, and labels are generated.
				ParamGenerationMvtUIDepuisRecapTVA paramGenerationMvtUIDepuisRecapTVA = new ParamGenerationMvtUIDepuisRecapTVA()
				{
					AjoutFinListe = !e.EntityView.EcritureStrategieBase.EstDernierMvtDeContrepartie(ecritureModifiee),
					GenerationLibelle = true
				};
				// Errors from the completion are reported but do not stop the command; the
				// conversion below still runs.
				e.EntityView.CheckBusinessResult(e.EntityView.CompleterListeMouvementAvecRecapTVA(ecritureModifiee, paramGenerationMvtUIDepuisRecapTVA));
			}

			// Two-stage conversion: the UI entry becomes a business entry under the strategy's UI
			// and business rules, then that entry becomes a template. Each stage is reported, and
			// the chain stops at the first failure or null value.
			var resultS1 = EcritureUITransformation.EcritureUIVersEcriture(ecritureModifiee, e.EntityView.FournisseurDonneesEcriture,
				 e.EntityView.EcritureStrategieBase.SaisieEcrituresUIRulesBase, e.EntityView.EcritureStrategieBase.SaisieEcrituresRulesBase, false);
			e.EntityView.CheckBusinessResult(resultS1);

			if (resultS1.IsSuccess && resultS1.Value != null)
			{
				var resultS2 = EcritureModeleTransformation.EcritureVersEcritureModele(resultS1.Value,
					 e.EntityView.InstanceFor<FournisseurDonneesEcritureModele>(FournisseurDonneesEcritureModele.DefaultDescription));
				e.EntityView.CheckBusinessResult(resultS2);

				if (resultS2.IsSuccess && resultS2.Value != null)
				{
					// The template form is shown modally with the converted template; a null
					// return means nothing is saved.
					var nouveauModele = UIFormProxy<CreationEcritureModeleFormProxy>.Instance.AfficherModale(resultS2.Value, true);

					if (nouveauModele != null)
					{
						EcritureModeleDescDataProvider fournisseurDonneesModele =
							 e.EntityView.InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description);

						// The current dossier's templates are loaded so a template with the same
						// Code can be found; string.Equals compares codes ordinally, so case
						// matters.
						var listResult = fournisseurDonneesModele.DonneListeModeleEcri(EntreeComptaUIContext.DefaultContext.DossierId);
						e.EntityView.CheckBusinessResult(listResult);

						if ((listResult.IsSuccess) && (listResult.Value != null))
						{
							// The save service takes separate lists of new, overwritten and
							// deleted templates; exactly one of the first two receives the
							// template and the deletion list passed is always empty.
							List<EcritureModeleDescription> nouveauxModeles = new List<EcritureModeleDescription>();
							List<EcritureModeleDescription> modelesAEcraser = new List<EcritureModeleDescription>();

							var modeleExistant = listResult.Value.Where(m => string.Equals(m.Code, nouveauModele.Code)).FirstOrDefault();
							// On a code clash the user must confirm the overwrite; any answer
							// other than OK leaves without saving. On OK the template takes the
							// existing Id, so the service receives it as an overwrite of that
							// record.
							if (modeleExistant != null)
							{
								// Demander si l'on écrase
								if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ConfirmEcraserModele", CultureInfo.CurrentCulture, nouveauModele.Code), MessageBoxButton.OKCancel) != MessageBoxResult.OK)
								{
									return;
								}

								nouveauModele.Id = modeleExistant.Id;
								modelesAEcraser.Add(nouveauModele);
							}
							else
							{
								nouveauxModeles.Add(nouveauModele);
							}

							// Set after the clash check, so for an overwrite the linked entry
							// points at the existing template Id; for a new template it takes
							// whatever Id nouveauModele already holds.
							nouveauModele.EcritureLiee.DescriptionId = nouveauModele.Id;

							var result = ServiceProviderHelper<IModeleEcritureService>.Instance.EnregistrerModificationsModeleEcritureDescription(EntreeComptaUIContext.DefaultContext.DossierId,
								nouveauxModeles, modelesAEcraser, new List<EcritureModeleDescription>());
							e.EntityView.CheckBusinessResult(result);

							if (result.IsSuccess)
							{
								// Only after a successful save is the template added to the local
								// provider, so the displayed list does not show unsaved templates.
								fournisseurDonneesModele.AjouterModeleEcri(nouveauModele); // pour la mise à jour de l'interface
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// CanExecute Création du modèle à partir de l'écriture courante
		/// </summary>
		/// <param name="sender">L'élément de l'interface.</param>
		/// <param name="e"><see cref="ViewCommandCanExecuteEventArgs"/>.</param>
		static void CreerModeleEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Enabled only when default commands are allowed and a current entry exists that is
			// not being edited, added or modified; the null check comes first so the state reads
			// never run on a null item.
			e.CanExecute = (e.EntityView.CommandesAccessiblesParDefaut &&
				(e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.EditState == EditState.None &&
				!e.EntityView.CurrentItems.CurrentItem.IsAdding && !e.EntityView.CurrentItems.CurrentItem.IsModified));
			// si l'écriture courante n'est pas en saisie ou en modif, on accepte
		}

		#endregion

		#region ChargerModeleEcritureCommand

		/// <summary>
		/// Commande de chargement d'un modèle d'écriture en cours de saisie.
		/// </summary>
		[DependOn("DroitGlobalSaisie")]
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand ChargerModeleEcritureCommand
		{
			get { return GetValue(ChargerModeleEcritureCommandProperty); }
		}

		/// <summary>
		/// Exécution de la commande de chargement d'un modèle d'écriture en cours de saisie.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e"><see cref="ViewCommandExecutedEventArgs"/>.</param>
		static void ChargerModeleEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// A single-selection lookup of templates is built for each execution, and the module's
			// Initialize handler is attached to this lookup's events before it opens.
			LookupHelper lookupHelper = new LookupHelper();
			lookupHelper.KindId = "CO.Ecritures.ModeleEcriLookupKind";
			lookupHelper.IsMultiSelection = false;

			ModeleEcriLookupModule.LookupEvents[lookupHelper].Initialize += e.EntityView.SaisieEcrituresModuleBase_Initialize;

			if (lookupHelper.ShowDialog() == DialogResult.OK)
			{
				// SelectedKeys is cast to List<Guid>; with an empty selection FirstOrDefault
				// yields Guid.Empty, which is passed on unchanged.
				Guid selectedModeleEcritureId = ((List<Guid>)lookupHelper.SelectedKeys).FirstOrDefault();

				e.EntityView.ChargerEcritureDepuisModele(selectedModeleEcritureId, false);
			}
		}

		#endregion

		/// <summary>
		/// Splits the current movement through the repartition form: the initial movement is
		/// rewritten, an optional VAT movement and one movement per detail line are inserted after
		/// it, then the following movements are renumbered. Nothing runs unless the current entry
		/// has at least one movement.
		/// </summary>
		static void ChargesPriveCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
				&& e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 0)
			{
				//vérification que l'ecriture n'est pas en consultation
				if (!e.EntityView.ControlerModificationPossibleEcriture(e.EntityView.CurrentItems.CurrentItem))
				{
					// Stops when the entry cannot be modified, leaving the movement list
					// untouched.
					return;
				}

				//MAJ des ecritures en cours de saisie
				if (!BindingHelper.UpdateSourceFromFocusedElement())
				{
					// Pushes the value being typed in the focused control to its source; if that
					// fails the command stops rather than split stale values.
					return;
				}

				// Collects the errors of every step; it is reported once at the end, even when the
				// form is cancelled.
				BusinessResult result = new BusinessResult();

				// The working copy of the current movement is edited in place and copied back
				// later with SetValues.
				MouvementUI mvtInitial = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

				//On récupère le compte d'exploitant par défaut (celui de la racine de l'arbre)
				ParamMvtRepartition ParamMvtRepartition = new ParamMvtRepartition();
				ParamMvtRepartition.MontantCreditContrepartie = e.EntityView.CurrentItems.CurrentItem.MontantCredit;
				ParamMvtRepartition.MouvementInitial = mvtInitial;

				// The default account is only stored when the merged result is still a success;
				// otherwise CompteIdParDefaut stays unset and the form opens without it.
				BusinessResult<Guid?> ResultCompteParDefaut = e.EntityView.EcritureStrategieBase.DonnerCptIdExploitantDefaut(
					mvtInitial.DossierId, mvtInitial.ExerciceId);
				result.Merge(ResultCompteParDefaut);

				if (result.IsSuccess)
				{
					ParamMvtRepartition.CompteIdParDefaut = ResultCompteParDefaut.Value;
				}



				EcritureUI ecriture = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;

				// Currency precision is narrowed to Int16 for rounding; Convert.ToInt16 throws
				// OverflowException for a value outside the Int16 range.
				ParamMvtRepartition.NbDecimalArrondi = Convert.ToInt16(e.EntityView.CurrentItems.CurrentItem.PrecisionDevise);

				// A null return means no split: nothing is inserted, but the collected result is
				// still reported.
				MvtRepartitionMaitre result2 = UIFormProxy<SaisieMvtRepartitionFormProxy>.Instance.ShowModal(ParamMvtRepartition);

				if (result2 != null)
				{
					// Position saved before any insertion so renumbering starts at the first
					// inserted row. The distributor gets the total HT plus VAT, a missing VAT
					// counting as 0: HT 100 with VAT 20 gives 120, HT 100 with no VAT gives 100.
					int pos = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;

					//Récupération du montant
					RepartiteurMontant repartiteurMontant = new RepartiteurMontant(
						result2.MontantHT + (result2.MontantTVA.HasValue ? result2.MontantTVA.Value : 0),
						(byte)e.EntityView.InstanceFor<ContextDossierCourant>(
						ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

					// Mise à jour du mvt initial du bloc (montant TTC, libellé auto TVA, ...)
					bool isMvtTVA;
					decimal? montantTVA;

					// Queried only when the initial movement has a VAT id; otherwise this freshly
					// built result is what gets passed to the transformation below.
					BusinessResult<bool> estTVADichargeOrRatacheAutoLiquidation = new BusinessResult<bool>();

					// Verifier que la TVA n'est pas DR ou RAC-AUTO-LIQ du dossier courant
					if (GuidHelper.IsNullOrEmpty(mvtInitial.TVAId) == false)
					{
						estTVADichargeOrRatacheAutoLiquidation = e.EntityView.EcritureStrategieBase.EstTVARatacheAutoLiquidation(
							mvtInitial.DossierId, (Guid)mvtInitial.TVAId);
						result.Merge(estTVADichargeOrRatacheAutoLiquidation);
					}

					// A failure on the default account or the VAT check skips the whole rewrite
					// and insertion step; the errors are still shown at the end.
					if (result.IsSuccess)
					{
						// Rewrites mvtInitial from the form's result and returns through out
						// parameters whether a VAT movement is needed and its amount.
						MvtRepartitionTransformation.MvtRepartitionVersMouvementUI(result2, mvtInitial, e.EntityView.EstColonneMontantTVAVisible,
							estTVADichargeOrRatacheAutoLiquidation.Value, out isMvtTVA, out montantTVA, repartiteurMontant, ParamMvtRepartition.NbDecimalArrondi);

						//En attendant la mise à jour de mvt initial on annule les edittasks sur le mouvement pour eviter la confirmation
						e.EntityView.MettreEcritureCouranteEnEdition();

						// Copies the rewritten working copy back into the current movement, after
						// the entry has been put in edit mode.
						e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mvtInitial, false);

						bool inclureMvtTVA = false;

						// Balance is tested after the initial movement is updated but before any
						// insertion; the flag is passed to InitialiserMouvement for every new
						// movement.
						if (e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView.CurrentItems.CurrentItem) == EtatEcriture.Equilibree)
						{
							inclureMvtTVA = true;
						}

						if (isMvtTVA)
						{
							// The VAT movement goes in as a debit just after the current position,
							// ahead of the detail movements.
							var mvtTVA = e.EntityView.InsererMouvementTVA(ecriture, mvtInitial, montantTVA.Value, SensMontant.Debit, false,
								e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1, repartiteurMontant, false);
							result.Merge(mvtTVA);
						}

						// One new movement per detail line, each initialised against the previous
						// entry; consultationPiecePrec is true when that previous entry exists but
						// its Id is not among the loaded entries.
						foreach (MvtRepartitionDetail detail in result2.ListeMvtRepartitionDetail)
						{
							MouvementUI nouveau = new MouvementUI();
							EcritureUI ecriturePrecedente = e.EntityView.RecuperationEcriturePrecedente();
							bool consultationPiecePrec =
								 ecriturePrecedente != null && !e.EntityView._listeEcrituresChargeesId.Contains(ecriturePrecedente.Id);

							result.Merge(e.EntityView.EcritureStrategieBase.InitialiserMouvement(nouveau, mvtInitial.Jour, ecriture,
								e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
								 inclureMvtTVA, true, ecriturePrecedente, consultationPiecePrec, e.EntityView.ContexteLibelleAuto));

							// Mise à jour des infos générales du nouveau mouvement et du bloc
							MvtRepartitionTransformation.MvtRepartitionDetailVersMouvementUI(detail, nouveau, mvtInitial.Libelle,
								 result2.MontantTVA.HasValue ? result2.MontantTVA.Value : 0, repartiteurMontant, ParamMvtRepartition.NbDecimalArrondi);

							// The automatic-add state is active only around the insertion; the
							// finally block removes it even when InsertEntity throws, and only if
							// it is still active.
							e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
							try
							{
								// Inserted just after the current position with an add state
								// chosen from whether the VAT recap is shown and the new
								// movement's VAT type.
								e.EntityView.CurrentItems.CurrentItem.ListeMouvement.InsertEntity(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1, nouveau,
									DonnerEtatAjoutMouvement(e.EntityView.EstRecapTVAAAfficher, nouveau.TypeMouvementTVA));
							}
							finally
							{
								if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
									e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
							}
						}

						//on numérote les mouvements s'il y a eu des insertions
						e.EntityView.RenumeroterMouvementsSuiteInsertion(pos + 1);
					}
				}
				// Reports every error merged above in one place, whether or not movements were
				// inserted.
				e.EntityView.CheckBusinessResult(result);
			}
		}

		static void ChargesPriveCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			// When default movement commands are not accessible the command is disabled without
			// consulting the strategy.
			if (!e.EntityView.CommandesMvtAccessiblesParDefaut)
			{
				e.CanExecute = false;
				return;
			}

			//si l'écriture ou si le mouvement n'est pas en consultation on autorise le traitement de charges prives
			if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
				&& e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 0
				&& e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
			{
				// Availability is decided by the strategy from the dossier, exercise and account
				// of the current movement, so it can change as the cursor moves between movements.
				var result = e.EntityView.EcritureStrategieBase.EstChargesPriveAccessible(
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.DossierId,
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ExerciceId, e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId);

				// The boolean returned by CheckBusinessResult decides: a failed lookup disables
				// the command rather than using result.Value.
				if (e.EntityView.CheckBusinessResult(result))
				{
					e.CanExecute = result.Value;
				}
				else
				{
					e.CanExecute = false;
				}
			}
			else
			{
				// No current entry, no movement or no current movement leaves the command
				// disabled.
				e.CanExecute = false;
			}
		}

	}
}

/*
 * Handles four commands of the bank statement entry screen: copying a column down the rows,
 * sending selected operations to collaborative mode, taking collaborative lines back, and filling
 * the current operation from an entry model. Each command has a static CanExecute/Execute pair
 * that delegates to instance methods on the module passed as EntityView. Collaborative sending and
 * taking back both load the collaborative settings first and pick their confirmation message from
 * EstBaseDediee. Applying a model runs in a fixed order: load the model (falling back to an etalon
 * model), reset the current entry, build one movement per model line, attach them, then possibly
 * split the amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using GuidHelper = Lanlavik.GuidHelper;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice {

	#region Commandes

    #region RecopieColonneCommand
    /// <summary>
    /// Gère les valeurs des propriétés pour la commande <see cref="RecopieColonneCommand"/>.
    /// </summary>
    /// <param name="e">Paramètres de l'événement.</param>
    private static void RecopieColonneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e) {

        // Nothing happens unless a current row exists, so every later step may use CurrentItem
        // without further checks.
        if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null) {
			FocusColonneEventArgs args = new FocusColonneEventArgs();
			// FocusColonne must run first because ColonneFocus, read on the next line, decides
			// whether the copy is allowed at all.
			e.EntityView.FocusColonne(e.EntityView, args);
            if (e.EntityView.ColonneFocus != NomColonneFocus.MauvaiseColonne) {
                // Copying down needs at least one row below the current one: with 5 rows and the
                // cursor on position 4 (the last), the command does nothing and shows no message.
                if (e.EntityView.CurrentItems.HasMoreOneElement() && e.EntityView.CurrentItems.CurrentPosition < (e.EntityView.CurrentItems.Count - 1)) {
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.RecopieColonneConfirm")) == MessageBoxResult.OK) {
                        // RecopieVersLeBasPropEtat is active only while RecopieVersLeBas runs; the
                        // finally block clears it even when the copy throws, so the module never
                        // stays stuck in that state.
                        e.EntityView.States.Include(e.EntityView.RecopieVersLeBasPropEtat);
                        try {
                            e.EntityView.RecopieVersLeBas();
                        } finally {
                            e.EntityView.States.Exclude(e.EntityView.RecopieVersLeBasPropEtat);
                        }
                    }
                }

            } else {
                // A focused column that cannot be copied only shows a message; no row is changed.
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MauvaiseColonne"), MessageBoxButton.OK);
            }
        }
    }
    #endregion

    #region RenvoiAuCollaboratifCommand

    /// <summary>
    /// Obtient la commande du binding RenvoiAuCollaboratifCommand.
    /// </summary>
    [DependOn("CurrentItems[AnyItems].IsSelected")]
    public Lanlavik.Windows.Input.ViewCommand RenvoiAuCollaboratifCommand {
      get {
        return this.GetValue<Lanlavik.Windows.Input.ViewCommand>(SaisieReleveBancaireModule.RenvoiAuCollaboratifCommandProperty);
      }
    }

    /// <summary>
    /// Gère les valeurs des propriétés pour la commande <see cref="RenvoiAuCollaboratifCommand"/>.
    /// </summary>
    /// <param name="e">Paramètres de l'événement.</param>
    private static void RenvoiAuCollaboratifCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e) {
      // True as soon as at least one row is selected; the DependOn on IsSelected makes the binding
      // re-evaluate when the selection changes.
      e.CanExecute = (e.EntityView.CurrentItems != null) && (e.EntityView.CurrentItems.SelectedItems != null) && (e.EntityView.CurrentItems.SelectedItems.Any());
    }
    
    /// <summary>
    /// Gère les valeurs des propriétés pour la commande <see cref="RenvoiAuCollaboratifCommand"/>.
    /// </summary>
    private static void RenvoiAuCollaboratifCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e) {
      // One read-only row among the selection stops the whole operation before any row is touched,
      // so a mixed selection is never half sent.
      if (e.EntityView.CurrentItems.SelectedItems.Any(ev => ev.IsReadOnly)) {
        DialogBox.Warning("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageRenvoiCollaboratifImpossible");
        return;
      }
      e.EntityView.AffecterSelectionEtatMiseDispoCollaboratif();
    }

    /// <summary>
    /// Marks every selected operation as available to collaborative mode, locks it and saves, after
    /// a Yes on a confirmation whose text depends on whether the collaborative base is dedicated.
    /// </summary>
    private void AffecterSelectionEtatMiseDispoCollaboratif() {
			BusinessResult<ParamCollaboratif> result = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
			// If loading the settings fails or returns no value, the method stops after
			// CheckBusinessResult reports it, and no row changes.
			if (CheckBusinessResult(result) && result.Value != null) {
				string message = string.Empty;
				if (result.Value.EstBaseDediee) {
					message = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageConfirmeRenvoiCollaboratifDoubleBaseUnique");
				} else {
					message = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageConfirmeRenvoiCollaboratifBaseUnique");
				}
				if(DialogBox.ShowMessage(message, MessageBoxButton.YesNo) == MessageBoxResult.Yes){
					Wait.ShowWaitStatus();
					foreach (EcritureUIView ecritureUIView in this.CurrentItems.SelectedItems) {
						// The statement info is opened for editing and the row's EndEdit is called
						// after setting the state and the current time as availability date.
						ecritureUIView.InfosReleveBancaire.BeginEdit();
						ecritureUIView.InfosReleveBancaire.Etat = EtatOperationReleveBancaire.DisponibleCollaboratif;
						ecritureUIView.InfosReleveBancaire.DateDispoCollaboratif = DateTime.Now;
						ecritureUIView.EndEdit();
						// Locking happens after EndEdit; these rows now fail the read-only check
						// of the Execute handler, so they cannot be sent twice.
						ecritureUIView.IsReadOnly = true;
					}				
					
					// TraitementSansMajRecoAuto is active only for the save, and the finally block
					// removes it even if saving throws.
					this.States.Include(TraitementSansMajRecoAuto);
					try {
						if (this.Manager.SaveExecutedDefault(this)) {
							// The selection is cleared only when the save succeeds; after a failed
							// save the rows stay selected, although they are already marked and
							// locked in memory.
							this.CurrentItems.UnselectAll();
						}
					} finally {
						this.States.Exclude(TraitementSansMajRecoAuto);
					}
				}
			}
		}


		#endregion

		#region RecupererLignesCollaboratifCommand
		/// <summary>
		/// Obtient la commande du binding RecupererLignesCollaboratifCommand.
		/// </summary>
		[DependOn("CurrentItems.IsEmpty")]
		[DependOn("CompteIdCourant")]
		[DependOn("CurrentItems[AnyItems].InfosReleveBancaire.Etat")]
		public Lanlavik.Windows.Input.ViewCommand RecupererLignesCollaboratifCommand {
			get {
				return this.GetValue<Lanlavik.Windows.Input.ViewCommand>(SaisieReleveBancaireModule.RecupererLignesCollaboratifCommandProperty);
			}
		}
	
		/// <summary>
		/// Gère les valeurs des propriétés pour la commande <see cref="RecupererLignesCollaboratifCommand"/>.
		/// </summary>
		/// <param name="e">Paramètres de l'événement.</param>
		private static void RecupererLignesCollaboratifCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e) {
			// Enabled when at least one row in the list, selected or not, is in the
			// DisponibleCollaboratif state; the loop stops at the first match, and a null list
			// disables the command.
			if (e.EntityView.CurrentItems != null) {
				Boolean test = false;
				foreach (EcritureUIView ecritureUIView in e.EntityView.CurrentItems) {
					if (ecritureUIView.InfosReleveBancaire.Etat == EtatOperationReleveBancaire.DisponibleCollaboratif) {
						test = true;
						break;
						}
					}
				e.CanExecute = test;
			} else {
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// Gère les valeurs des propriétés pour la commande <see cref="RecupererLignesCollaboratifCommand"/>.
		/// </summary>
		private static void RecupererLignesCollaboratifCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e) {
			// The same settings load as for sending; the dedicated-base flag only changes which
			// confirmation text is shown.
			BusinessResult<ParamCollaboratif> resultParam = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
			if (e.EntityView.CheckBusinessResult(resultParam) && resultParam.Value != null) {
				string message = string.Empty;
				if (resultParam.Value.EstBaseDediee) {
					message = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageConfirmationDeverouillerLignesBaseCollaborative");
				} else {
					message = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageConfirmationDeverouillerLignesBaseProduction");
				}
				if (DialogBox.ShowMessage(message, MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
					// The service is called only if SauvegardeAvantTraitement returns true, and
					// the filter is reapplied afterwards so the list reflects the new states.
					if (e.EntityView.SauvegardeAvantTraitement()) {
						// All current rows are passed, not only the selected ones;
						// LancerRecupererLignesCollaboratif keeps those in the collaborative
						// state.
						e.EntityView.CheckBusinessResult(SaisieReleveBancaireModule.LancerRecupererLignesCollaboratif(e.EntityView.DossierCourant.Id, e.EntityView.CurrentItems.ToList()));
						e.EntityView.AppliquerFiltreCommand.Execute(null);
					}
				}
			}
		}

		/// <summary>
		/// Collects the ids of operations in the DisponibleCollaboratif state and sends them in one
		/// service call. Example: three rows with one in that state give a one-id list. With no
		/// matching row the service is not called and an empty new BusinessResult is returned.
		/// </summary>
		private static BusinessResult LancerRecupererLignesCollaboratif(Guid dossierCourantId, List<EcritureUIView> listeOperations) {
			BusinessResult result = new BusinessResult();

			List<Guid> listeOperationsId = new List<Guid>();

			foreach (EcritureUIView ecritureView in listeOperations) {
				if (ecritureView.InfosReleveBancaire.Etat == EtatOperationReleveBancaire.DisponibleCollaboratif) {
					listeOperationsId.Add(ecritureView.Id);
				}
			}

			if (!listeOperationsId.IsEmpty()) {
				result = ServiceProviderHelper<IReleveBancaireService>.Instance.EnregistrerOperationsReleveBancaireEtatDateMiseADispoComptable(dossierCourantId, listeOperationsId);
			}

			return result;
		}
		#endregion

		#region UtiliserModeleEcritureCommand

		/// <summary>
		/// Obtient la commande du binding UtiliserModeleEcritureCommand.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.IsReadOnly")]
		public Lanlavik.Windows.Input.ViewCommand UtiliserModeleEcritureCommand {
			get {
				return this.GetValue<Lanlavik.Windows.Input.ViewCommand>(SaisieReleveBancaireModule.UtiliserModeleEcritureCommandProperty);
			}
		}

		/// <summary>
		/// Gère les valeurs des propriétés pour la commande <see cref="UtiliserModeleEcritureCommand"/>.
		/// </summary>
		/// <param name="e">Paramètres de l'événement.</param>
		private static void UtiliserModeleEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e) {
			// Availability is fully delegated to DonneAutorisationModifierMouvement; the DependOn
			// attributes re-query it when the current row or its read-only flag changes.
			e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
		}

		/// <summary>
		/// Gère les valeurs des propriétés pour la commande <see cref="UtiliserModeleEcritureCommand"/>.
		/// </summary>
		/// <param name="e">Paramètres de l'événement.</param>
		private static void UtiliserModeleEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e) {
			// on affiche la Lookup pour passer en paramètres le codejournal, exercice prioritaire
			LookupHelper lookupHelper = new LookupHelper {
					KindId = "CO.Ecritures.ModeleEcriLookupKind",
					IsMultiSelection = false
			};

			// The Initialize handler is attached to this lookup instance before ShowDialog, so it
			// can set up the lookup before the list is shown.
			ModeleEcriLookupModule.LookupEvents[lookupHelper].Initialize += SaisieReleveBancaireModule_Initialize;

			if (lookupHelper.ShowDialog() == DialogResult.OK) {
				// The lookup is single-selection, so only the first key matters; FirstOrDefault
				// gives Guid.Empty when nothing is selected, which RemplirEcritureDepuisModele
				// ignores.
				Guid modeleSelectionne = ((List<Guid>)lookupHelper.SelectedKeys).FirstOrDefault();

				e.EntityView.RemplirEcritureDepuisModele(modeleSelectionne);
			}
		}

		/// <summary>
		/// Loads the chosen model, rebuilds the current entry's header and movements from it, and
		/// keeps the InjectionModele state active on both the module and the current row's movement
		/// module during the rebuild.
		/// </summary>
		private void RemplirEcritureDepuisModele(Guid modeleSelectionne) {
			// An empty id returns before the try block, so the finally cleanup is not reached and
			// no state is touched.
			if (GuidHelper.IsNullOrEmpty(modeleSelectionne)) {
				return;
			}
			try {
				BusinessResult<EcritureModeleDescription> resultChargerEcritureModele;
				// Charger écriture modele
				Boolean estModeleEtalon;
				// estModeleEtalon is set by ChargerModeleEcriture and tells the later movement
				// building whether the model came from the etalon source.
				resultChargerEcritureModele = ChargerModeleEcriture(modeleSelectionne, out estModeleEtalon);

				this.CheckBusinessResult(resultChargerEcritureModele);
				// The entry is rebuilt only when loading succeeded and the model has a linked
				// entry; otherwise the current entry is left unchanged.
				if (resultChargerEcritureModele.IsSuccess && resultChargerEcritureModele.Value != null && resultChargerEcritureModele.Value.EcritureLiee != null) {
					// InjectionModele is included on two modules; the finally block checks
					// IsActive on each before excluding, because neither inclusion happens when
					// the condition above fails.
					States.Include(SaisieEcrituresModuleBase.InjectionModele);
					CurrentItems.CurrentItem.ListeMouvement.Module.States.Include(SaisieEcrituresModuleBase.InjectionModele);
					EcritureModeleDescription modeleDesc = resultChargerEcritureModele.Value;
					EcritureUIView ecritureUIViewCourante = CurrentItems.CurrentItem;
					// This clears the existing movements of the current entry, so from here on the
					// old lines are lost even if later steps fail.
					EcritureUI ecritureCourante = CompleteEcritureCouranteAvecModele(modeleDesc, ecritureUIViewCourante);

					RepresentationEcritureUI representationEcriture = new RepresentationEcritureUI();
					representationEcriture.InitialiserRepresentationEcritureUI(ecritureCourante);
					// The entry class depends on dossier, fiscal year and journal; it is read once
					// and stamped on every movement built from the model.
					BusinessResult<ClasseEcriture> resultClasseEcri = EcritureStrategieBase.DonnerClasseEcritureJournal(ecritureCourante.DossierId, ecritureUIViewCourante.Entity.ExerciceId, ecritureCourante.JournalId);
					CheckBusinessResult(resultClasseEcri);
					if (resultClasseEcri.IsSuccess) {
						InitialiserMouvementsEtMontants(modeleSelectionne, estModeleEtalon, modeleDesc, ecritureUIViewCourante, ecritureCourante, representationEcriture, resultClasseEcri.Value);
					}
				}
			} finally {
				if (States.IsActive(SaisieEcrituresModuleBase.InjectionModele)) {
					States.Exclude(SaisieEcrituresModuleBase.InjectionModele);
				}
				if (CurrentItems.CurrentItem.ListeMouvement.Module.States.IsActive(SaisieEcrituresModuleBase.InjectionModele)) {
					CurrentItems.CurrentItem.ListeMouvement.Module.States.Exclude(SaisieEcrituresModuleBase.InjectionModele);
				}
			}
		}

		/// <summary>
		/// Builds the movements, adjusts them with their counterpart, and attaches them only if the
		/// result is a success with no ModeleEcriParamsIncorrects violation; then decides whether
		/// to split the amount.
		/// </summary>
		private void InitialiserMouvementsEtMontants(Guid modeleSelectionne, Boolean estModeleEtalon, EcritureModeleDescription modeleDesc, EcritureUIView ecritureUIViewCourante, EcritureUI ecritureCourante, RepresentationEcritureUI representationEcriture, ClasseEcriture classeEcri) {
			BusinessResult result = new BusinessResult();
			// These two sorted lists are filled while movements are built and then passed to
			// GererMouvementEtContrepartie together with the full list.
			SortedList<int, MouvementUI> mouvementsIntervalle27_28 = new SortedList<int, MouvementUI>();
			SortedList<int, MouvementUI> mouvementsIntervalle62 = new SortedList<int, MouvementUI>();
			List<MouvementUI> mouvements = new List<MouvementUI>();
			result.Merge(InitialiserMouvementsUi(estModeleEtalon, modeleDesc, ecritureUIViewCourante, ecritureCourante, mouvements, representationEcriture, classeEcri, mouvementsIntervalle27_28, mouvementsIntervalle62));
			GererMouvementEtContrepartie(mouvements, mouvementsIntervalle27_28, mouvementsIntervalle62, ecritureCourante);
			// Duplicate warnings gathered over the per-movement merges are removed before
			// CheckBusinessResult displays the result, so a repeated warning is shown only once.
			Lanlavik.Data.BusinessResultHelperCompta.ClearDuplicatesWarnings(ref result);
			
			CheckBusinessResult(result);
			if (result.IsSuccess && !result.HasViolations(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects)) {
				GererEcritureUI(modeleSelectionne, ecritureUIViewCourante, ecritureCourante, mouvements);
			}
			// Value is true when the model produced the entry with zero amounts.
			BusinessResult<Boolean> resultMontantNuls = ReleveBancaireEcritureUIRules.CalculerSiEcritureGenereDepuisModeleAvecMontantZero(ecritureCourante, FournisseurDonneesEcriture);
			// Splitting runs only when amounts are non-zero, the model does not carry its own
			// amounts (RepriseMontants false) and the command is currently enabled.
			if (CheckBusinessResult(resultMontantNuls) && !resultMontantNuls.Value && !modeleDesc.RepriseMontants && EclaterMontantCommand.CanExecute(this)) {
				EclaterMontantCommand.Execute(this);
			} 
			if (resultMontantNuls.Value) {
				// A zero-amount entry is marked as not coming from an entry.
				DepuisEcriture = false;
			}
		}
		
		/// <summary>
		/// Works on the row's UpdatingEntity in place and returns that same object: label, invoice
		/// number and document type come from the model, and all existing movements are removed.
		/// </summary>
		private static EcritureUI CompleteEcritureCouranteAvecModele(EcritureModeleDescription modeleDesc, EcritureUIView ecritureUIViewCourante) {
			EcritureUI ecritureCourante = ecritureUIViewCourante.UpdatingEntity;
			ecritureCourante.Libelle = modeleDesc.EcritureLiee.Libelle;
			ecritureCourante.NoFacture = modeleDesc.EcritureLiee.NoFacture;
			ecritureCourante.TypeDocument = modeleDesc.EcritureLiee.TypeDocument;
			ecritureCourante.ListeMouvement.Clear();
			return ecritureCourante;
		}

		/// <summary>
		/// Looks for the model in the dossier first; only when that call succeeds with no value
		/// does it search the etalon models of the default context's dossier for a matching
		/// ModeleEcritureDescEtalonId. When one matches it is loaded from its own domain and
		/// dossier and estModeleEtalon becomes true.
		/// </summary>
		private BusinessResult<EcritureModeleDescription> ChargerModeleEcriture(Guid modeleSelectionne, out Boolean estModeleEtalon) {
			estModeleEtalon = false;
			BusinessResult<EcritureModeleDescription> resultChargerEcritureModele = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).DonneModeleEcri(SaisieEcrituresModuleBase.DossierId, modeleSelectionne);
			CheckBusinessResult(resultChargerEcritureModele);
			if (resultChargerEcritureModele.IsSuccess && resultChargerEcritureModele.Value == null) {
				BusinessResult<IEnumerable<EcritureModeleEtalon>> resultChargerModeleEtalon = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).DonneListeModeleEcriEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
				// The etalon list messages are merged into the result, but when a match is found
				// the result is replaced, so those messages are kept only when no etalon matches.
				resultChargerEcritureModele.Merge(resultChargerModeleEtalon);
				if(CheckBusinessResult(resultChargerModeleEtalon) && resultChargerModeleEtalon.Value != null) {
					EcritureModeleEtalon modeleEtalonSelectionne = resultChargerModeleEtalon.Value.FirstOrDefault(modele => modele.ModeleEcritureDescEtalonId.IsEqual(modeleSelectionne));
					if(modeleEtalonSelectionne != null) {
						resultChargerEcritureModele = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).ChargerModeleEcritureDescriptionEtalon(modeleEtalonSelectionne.DomaineEtalonId, modeleEtalonSelectionne.DossierEtalonId, modeleEtalonSelectionne.ModeleEcritureDescEtalonId);
						CheckBusinessResult(resultChargerEcritureModele);
						estModeleEtalon = true;
					}
				}
				
			}
			return resultChargerEcritureModele;
		}

		/// <summary>
		/// Appends the built movements and marks the entry as split when it has more than one line:
		/// a three-line model gives true, a one-line model false. The values are then pushed to the
		/// view, and the model id is recorded on the row.
		/// </summary>
		private static void GererEcritureUI(Guid modeleSelectionne, EcritureUIView ecritureUIViewCourante, EcritureUI ecritureCourante, List<MouvementUI> mouvements) {
			ecritureCourante.ListeMouvement.AddRange(mouvements);
			ecritureCourante.InfosReleveBancaire.EstVentilee = ecritureCourante.ListeMouvement.Count > 1;
			ecritureUIViewCourante.SetValues(ecritureCourante, true);
			ecritureUIViewCourante.SupprimerColMtTVA = true;
			ecritureUIViewCourante.ModeleLieId = modeleSelectionne;
			// A model without lines leaves no first movement to record, so the assignment and
			// cursor move are skipped.
			if (ecritureUIViewCourante.ListeMouvement != null && ecritureUIViewCourante.ListeMouvement.Count > 0) {
				ecritureUIViewCourante.InfosReleveBancaire.PremierMouvement = ecritureUIViewCourante.ListeMouvement[0];
				ecritureUIViewCourante.ListeMouvement.MoveCurrentToFirst();
			}
		}

		/// <summary>
		/// Creates one movement per model line, in the model's order, and appends each to the
		/// caller's list. Each movement is initialised by the strategy, completed from the model
		/// line, stamped with the entry class and sorted into the interval lists. Errors from every
		/// step are merged into one result instead of stopping the loop.
		/// </summary>
		private BusinessResult InitialiserMouvementsUi(Boolean estModeleEtalon, EcritureModeleDescription modeleDesc, EcritureUIView ecritureUIViewCourante, EcritureUI ecritureCourante, List<MouvementUI> mouvements, RepresentationEcritureUI representationEcriture, ClasseEcriture classeEcriture, SortedList<int, MouvementUI> mouvementsIntervalle27_28, SortedList<int, MouvementUI> mouvementsIntervalle62) {
			BusinessResult result = new BusinessResult();
			foreach (MouvementModele mouvementModele in modeleDesc.EcritureLiee.ListeMouvementModele) {
				MouvementUI mouvementUi = new MouvementUI();
				// The previous entry is fetched again for every model line and given to the
				// strategy's initialisation.
				EcritureUI ecritureUiPrecedente = RecuperationEcriturePrecedente();
				result.Merge(EcritureStrategieBase.InitialiserMouvement(mouvementUi, null, ecritureCourante, TailleNoCompte, false, true, ecritureUiPrecedente, false, ContexteLibelleAuto));
				RepresentationMvtUI representationMouvement = new RepresentationMvtUI();
				representationMouvement.InitialiserRepresentationMvtUI(mouvementUi);
				result.Merge(EcritureStrategieBase.SaisieEcrituresUIRulesBase.CompleterMouvementUIDepuisModele(ecritureCourante, mouvementUi, mouvementModele, modeleDesc, ecritureUIViewCourante.Entity.ExerciceId, new FournisseurDonneesEcritureModele(), estModeleEtalon, this, EcritureStrategieBase.SaisieEcrituresRulesBase, representationEcriture, representationMouvement, FournisseurDonneesEcriture));
				mouvementUi.ClasseEcriture = classeEcriture;
				GererMvtsAvecCptDansIntervalle(mouvementUi, mouvementsIntervalle27_28, mouvementsIntervalle62, ecritureCourante, mouvementModele);
				// Each movement gets new statement info with an empty recognition record.
				mouvementUi.InfosReleveBancaire = new MvtUiInfosReleveBancaire { ElementsReconnus = new MvtUiInfosReconnaissanceReleveBancaire() };
				mouvements.Add(mouvementUi);
			}

			return result;
		}
		#endregion

		#endregion
	}
}

/*
 * Numbers the operations of a bank statement being entered, finds duplicate operations and turns
 * the current operation into an automatic-label suggestion. The increment command takes the number
 * of the row above, or for the first row the last piece number of the journal linked to the
 * current account, and increments it. The generate command proposes a starting number from the
 * journal or the fiscal year, lets the user edit it in a modal form, then numbers the eligible
 * rows one after another. Duplicate detection replaces the current selection with the rows whose
 * ids the rules return. Label transfer fills a LibelleAutomatiqueUI from the current operation and
 * its first movement before opening the creation dialog.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using Lanlavik;
	using Lanlavik.CFGIP.General.Contracts;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Data;
	using Lanlavik.Progiciel.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Input;

	/// <summary>
	/// Un module de saisie de relevé bancaire qui sert d'intermédiaire entre la vue et le
	/// service de données correspondant.
	/// </summary>
	public partial class SaisieReleveBancaireModule 
		: ReleveBancaireModuleBase
		, IFournisseurDonneesExercice
	{
		#region Obtenir / définir les valeurs des propriétés

		#region Incrementer le N° Piece

		/// <summary>
		/// Incrémente le N° pièce de l'opération courante à partir de celui de l'opération
		/// précédente ou, en l'absence d'opération précédente, du dernier N° pièce du journal
		/// associé au compte bancaire.
		/// </summary>
		private static void IncrementerNoPieceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
		{
			EcritureUIView currentOperation = e.EntityView.CurrentItems.CurrentItem;
			// Null when the current row is the first one, so only the first row falls back to the
			// journal's last number.
			EcritureUIView precedenteOperation = e.EntityView.OperationPrecedente();
			// Collects the errors of every lookup through Merge and carries the number to
			// increment. If no source supplies a Value, the current operation is left unchanged.
			BusinessResult<string> brDernierNoEcritureJournal = new BusinessResult<string>();
			if (precedenteOperation == null)
			{
				Guid dossierId = UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView).DossierId;
				BusinessResult<LienCompteCompteBancaire> brLienCompteCB =
					e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(
						dossierId, e.EntityView.ExerciceId, e.EntityView.CompteIdCourant);

				// The link result is merged even when it succeeds, so that a failure surfaces in
				// the single check further down.
				brDernierNoEcritureJournal.Merge(brLienCompteCB);
				if (brLienCompteCB.IsSuccess && brLienCompteCB.Value != null)
				{
					if (brLienCompteCB.Value.JournalId.HasValue)
					{
						BusinessResult<string> brDernierNoEcritureJournal2 = e.EntityView.FournisseurDonneesEcriture.DonnerDernierNoPieceJournal(dossierId, e.EntityView.ExerciceId, brLienCompteCB.Value.JournalId.Value);
						brDernierNoEcritureJournal.Merge(brDernierNoEcritureJournal2);

						// The number is copied only on success; on failure the merged errors make
						// the later check fail.
						if (brDernierNoEcritureJournal2.IsSuccess)
						{
							brDernierNoEcritureJournal.Value = brDernierNoEcritureJournal2.Value;
						}
					}
				}
			}
			else if (!string.IsNullOrEmpty(precedenteOperation.NoPiece))
			{
				brDernierNoEcritureJournal.Value = precedenteOperation.NoPiece;
			}

			if (e.EntityView.CheckBusinessResult(brDernierNoEcritureJournal))
			{
				// Skips empty or blank values, so an empty journal gives no number rather than a
				// NumeroPiece built from nothing.
				if (!string.IsNullOrWhiteSpace(brDernierNoEcritureJournal.Value))
				{
					NumeroPiece newNo = new NumeroPiece(brDernierNoEcritureJournal.Value);
					// The assignment is wrapped in BeginEdit/EndEdit like the other edits of
					// EcritureUIView in this file.
					currentOperation.BeginEdit();
					currentOperation.NoPiece = newNo.IncrementerAutoNoPiece();
					currentOperation.EndEdit();
				}
			}
		}

		private EcritureUIView OperationPrecedente()
		{
			// The null-conditional turns a missing list into a null comparison, which is false, so
			// the result is null. For example, CurrentPosition 3 returns the row at index 2, and
			// position 0 returns null.
			return this.CurrentItems ?.CurrentPosition >= 1 ? this.CurrentItems.GetItemView(this.CurrentItems.CurrentPosition - 1) : null;
		}

		private static void GenererNoPieceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
		{
			// With a closed session the handler returns without touching CanExecute.
			if (ApplicationHelper.EstSessionFermee())
			{
				return;
			}
			BusinessResult<Exercice> brExercice =
				e.EntityView.InstanceFor<ExerciceDataProvider>().ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, e.EntityView.ExerciceId);

			// A closed fiscal year always disables the command, whatever rights the user has.
			if (e.EntityView.CheckBusinessResult(brExercice)
				&& brExercice.Value != null
				&& (brExercice.Value.EtatExerciceId == EtatExercice.Ferme))
			{
				e.CanExecute = false;
			}
			else if (e.EntityView.SaisieNumeroPieceRightType != Lanlavik.Rights.RightType.None)
			{
				e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
			}
		}

		#endregion

		#region Générer N° piece

		/// <summary>
		/// Command de Generer numero piece.
		/// </summary>
		public ViewCommand GenererNoPieceCommand
		{
			get
			{
				return this.GetValue<ViewCommand>(GenererNoPieceCommandProperty);
			}
		}

		private static void GenererNoPieceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
		{
			BusinessResult<LienCompteCompteBancaire> brLienCompteCB = e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(
																		UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
																		e.EntityView.ExerciceId,
																		e.EntityView.CompteIdCourant);
			// Errors are reported here, but the method stops silently unless a link exists that
			// has both a bank account id and a journal id.
			e.EntityView.CheckBusinessResult(brLienCompteCB);
			if (!brLienCompteCB.IsSuccess || brLienCompteCB.Value == null || GuidHelper.IsNullOrEmpty(brLienCompteCB.Value.CompteBancaireId)
				|| GuidHelper.IsNullOrEmpty(brLienCompteCB.Value.JournalId))
			{
				return;
			}

			BusinessResult<Journal> brJournal = e.EntityView.InstanceFor<JournalDataProvider>().ChargerJournal(
													UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.EntityView.ExerciceId, brLienCompteCB.Value.JournalId.Value);
			e.EntityView.CheckBusinessResult(brJournal);
			FournisseurDonneesEcriture fournisseurDonneesEcritureProvider = e.EntityView.FournisseurDonneesEcriture;

			// The proposal stays empty when the journal does not auto-increment, the parameters
			// are missing or no previous number exists. The modal form then opens with an empty
			// value.
			string premierNo = string.Empty;
			if (brJournal.IsSuccess && brJournal.Value != null && brJournal.Value.EstIncrementNoPiece)
			{
				BusinessResult<ParamSaisieReleveBancaire> brParamSaisie = fournisseurDonneesEcritureProvider.DonnerParamReleveBancaire();
				e.EntityView.CheckBusinessResult(brParamSaisie);
				if (brParamSaisie.IsSuccess && (brParamSaisie.Value != null))
				{
					BusinessResult<string> brLastNoPiece = new BusinessResult<string>();
					// The counter comes from the journal or from the whole fiscal year, depending
					// on the statement-entry parameter. Any other value keeps the fresh result
					// created just above, with no Value.
					switch (brParamSaisie.Value.TypeIncrementAutoNoPiece)
					{
						case TypeIncrementAutoNoPiece.Journal:
							brLastNoPiece = ServiceProviderHelper<IEcritureService>.Instance.DonnerDernierNoPieceJournal(
												UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
												e.EntityView.ExerciceId,
												brJournal.Value.Id);
							break;
						case TypeIncrementAutoNoPiece.Exercice:
							brLastNoPiece = fournisseurDonneesEcritureProvider.DonnerDernierNoPieceExercice(
										UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
										e.EntityView.ExerciceId);
							break;
					}

					e.EntityView.CheckBusinessResult(brLastNoPiece);
					if (brLastNoPiece.IsSuccess && !brLastNoPiece.Value.IsNullOrEmpty())
					{
						premierNo = new NumeroPiece(brLastNoPiece.Value).IncrementerAutoNoPiece();
					}
				}
			}

			// Whatever the user confirms in the modal form replaces the proposal and becomes the
			// first number assigned.
			premierNo = UIFormProxy<SaisieGenNoPieceReleveBancaireFormProxy>.Instance.AfficherModale(premierNo);

			NumeroPiece no = new NumeroPiece(premierNo);
			// Rows are walked by view position up to FilteredCount, so numbering follows the
			// displayed order.
			for (int index = 0; index < e.EntityView.CurrentItems.FilteredCount; index++)
			{
				EcritureUIView op = e.EntityView.CurrentItems.GetItemView(index);
				// Once the current number no longer passes the auto-increment check, numbering
				// stops for all remaining rows.
				if (!no.VerifierIncrementationAuto())
				{
					break;
				}

				// Only rows that are not validated, have no number and are editable receive one.
				// Other rows keep their value and do not consume a number, so rows [empty, "X",
				// empty] get N and the next number after N.
				if (!EtatOperationReleveBancaireHelper.EstValide(op.InfosReleveBancaire.Etat) && op.NoPiece.IsNullOrEmpty() && !op.IsReadOnly)
				{
					op.BeginEdit();
					// Assigns the current number as prefix plus numeric suffix, then advances to
					// the next one for the following eligible row.
					op.NoPiece = no.PrefixeAlpha + no.SuffixeNumerique;
					no = new NumeroPiece(no.IncrementerAutoNoPiece());
					op.EndEdit();
				}
			}
		}
		#endregion

		#region Detecter doublons

		/// <summary>
		/// Command de Detecter doublons.
		/// </summary>
		public ViewCommand DetecterDoublonsCommand
		{
			get
			{
				return this.GetValue(DetecterDoublonsCommandProperty);
			}
		}

		/// <summary>
		/// Conditions d'execution de la command Detecter doublons.
		/// </summary>
		private static void DetecterDoublonsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
		{
			// Available only while the filter warning block is hidden.
			e.CanExecute = e.EntityView.AfficherAvertissementFiltres == DataInformationBlockDisplayMode.None;
		}

		/// <summary>
		/// Execution de la command Detecter doublons.
		/// </summary>
		private static void DetecterDoublonsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
		{
			if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.DetecterBoublonsConfirm")) == MessageBoxResult.OK)
			{
				// With two or more rows selected, a second confirmation is required, because the
				// selection is about to be cleared. Refusing it aborts before anything is changed.
				if (e.EntityView.CurrentItems.Where(op => op.IsSelected).Count() > 1 &&
					DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.DeselectionOperationsConfirm")) != MessageBoxResult.OK)
				{
					return;
				}

				// Clearing every selection first makes the final selection show exactly the
				// duplicates found.
				foreach (EcritureUIView ecritureUI in e.EntityView.CurrentItems)
				{
					ecritureUI.IsSelected = false;
				}

				// The rules receive every row of the list and return the ids of the rows
				// considered duplicates.
				List<Guid> idsEcrituresDoublons = ReleveBancaireEcritureUIRules.DetecterDoublons(e.EntityView.CurrentItems.ToList());
				if (idsEcrituresDoublons.IsNullOrEmpty())
				{
					DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.PasDeDoublons"), MessageBoxButton.OK);
				}
				else
				{
					// Counts the duplicates that are already validated; this count goes into the
					// result message next to the total.
					int operationsDejaValideesTrouveesCount = 0;
					foreach (EcritureUIView ecritureUI in e.EntityView.CurrentItems)
					{
						if (idsEcrituresDoublons.Contains(ecritureUI.Id))
						{
							ecritureUI.IsSelected = true;
							if (EtatOperationReleveBancaireHelper.EstValide(ecritureUI.InfosReleveBancaire.Etat))
							{
								operationsDejaValideesTrouveesCount++;
							}
						}
					}

					// Chooses the singular or plural resource key: one id gives "DoublonTrouve",
					// three give "DoublonsTrouves". Both counts are passed as format arguments.
					string suffixComptageOperationsTrouves = idsEcrituresDoublons.Count > 1 ? "DoublonsTrouves" : "DoublonTrouve";
					DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm." + suffixComptageOperationsTrouves, idsEcrituresDoublons.Count, operationsDejaValideesTrouveesCount), MessageBoxButton.OK);
				}
			}
		}
		#endregion

		#endregion

		#region Transfert libellé

		protected override void TransfertLibelleAutomatique()
		{
			EcritureUIView currentItem = this.CurrentItems.CurrentItem;
			// Does nothing unless there is a current operation with at least one movement; the
			// first movement is read further down.
			if (currentItem != null && !currentItem.ListeMouvement.IsNullOrEmpty())
			{
				ListView<MouvementUIView> listeMouvements = currentItem.ListeMouvement;

				LibelleAutomatiqueUI libelleAutomatique = new LibelleAutomatiqueUI
				{
					EstCritereReconnaissance = true,
					EstLibelleSaisie = false,
				};

				Guid exerciceId = currentItem.ExerciceId;

				libelleAutomatique.LibellePiece = currentItem.Libelle;
				// A non-null debit makes the label a debit one. Otherwise it is a credit one, and
				// a null credit becomes 0 through GetValueOrDefault.
				if (currentItem.MontantDebit != null)
				{
					libelleAutomatique.SensSaisie = TypeSoldeLibAuto.Debiteur;
					libelleAutomatique.MontantMini = currentItem.MontantDebit.GetValueOrDefault();
				}
				else
				{
					libelleAutomatique.SensSaisie = TypeSoldeLibAuto.Crediteur;
					libelleAutomatique.MontantMini = currentItem.MontantCredit.GetValueOrDefault();
				}

				// Minimum and maximum are equal, so the suggested label matches only this exact
				// amount. For example, a debit of 120.50 gives a range of 120.50 to 120.50.
				libelleAutomatique.MontantMaxi = libelleAutomatique.MontantMini;
				libelleAutomatique.CodeOperation = currentItem.InfosReleveBancaire.TypeOperationBancaireCode;
				libelleAutomatique.CodeOperationSEPA = null;

				// The category is copied as both the fed and the detected category only if it
				// still exists and is not deleted.
				if (!GuidHelper.IsNullOrEmpty(currentItem.InfosReleveBancaire.LibelleCategorieId))
				{
					BusinessResult<Categorie> brCategorie =
						this.InstanceFor<CategorieDataProviderDossierCourant>().ObtenirCategorie(
							ClientContext.Current.DomainId,
							SaisieEcrituresModuleBase.DossierId,
							currentItem.InfosReleveBancaire.LibelleCategorieId.Value);

					if (this.CheckBusinessResult(brCategorie) && brCategorie.Value != null && !brCategorie.Value.EstSupprime)
					{
						libelleAutomatique.CategorieAlimenteeId = currentItem.InfosReleveBancaire.LibelleCategorieId;
						libelleAutomatique.CategorieDetecteeId = currentItem.InfosReleveBancaire.LibelleCategorieId;
					}
				}

				BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> brDossier =
					this.InstanceFor<DossierDataProvider>().ChargerDossierCourant(
						UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

				// The bank code is added only when the current file loads and has an enterprise
				// attached.
				if (this.CheckBusinessResult(brDossier)
					&& brDossier.Value?.DossierEntreprise != null)
				{
					RenseignerInfoDossierLibelleAuto(libelleAutomatique, brDossier.Value.DossierEntreprise);
				}

				// Never null here, because the list was checked as non-empty above.
				MouvementUIView mvt = listeMouvements.FirstOrDefault();
				libelleAutomatique.LibelleReconnaissance = mvt.Libelle;
				libelleAutomatique.LibelleMouvement = mvt.Libelle;
				libelleAutomatique.NumeroMouvement = mvt.Numero;
				libelleAutomatique.CodeCptTresorerie = mvt.CompteNumero;
				libelleAutomatique.CompteEngagement = mvt.CompteNumero;
				libelleAutomatique.NumeroOperation = mvt.Numero;

				// Recognition text, treasury account, commitment account, other-journal account
				// and movement number are enabled as matching criteria. Feeding the entry comment
				// is disabled.
				libelleAutomatique.EstLibReconnaissanceActif = true;
				libelleAutomatique.EstCodeCptTresorerieActif = true;
				libelleAutomatique.EstCompteEngagementActif = true;
				libelleAutomatique.EstCodeCptAutresJournauxActif = true;
				libelleAutomatique.EstNumeroMouvementActif = true;

				libelleAutomatique.EstAlimentationCommentaireEcritureActif = false;

				libelleAutomatique.EstTypeLibelleActif = true;
				// The label type is set to disbursement whatever the direction chosen above.
				libelleAutomatique.TypeLibelle = TypeLibelleAuto.Decaissement;

				ParamCreationLibelleAutomatiqueUI param =
					new ParamCreationLibelleAutomatiqueUI
					{
						parentModule = this,
						ModeUtilisationForm = ModeCreationLibelleAutomatique.ModeSuggestionLibelleAuto,
						LibelleAutomatique = libelleAutomatique,
						ExerciceId = exerciceId,
					};

				// Opens the creation form in suggestion mode with this module as parent, passing
				// the prepared label and the operation's fiscal year.
				UIFormProxy<CreationLibelleAutomatiqueFormProxy>.ShowDialogCommand.Execute(param);
			}
		}

		/// <summary>
		/// Loads the enterprise's bank accounts and picks the one matching the bank account linked
		/// to the current account in this fiscal year. Its bank code becomes CodeEtablissement. If
		/// any step fails or no account matches, the field is left as it was.
		/// </summary>
		private void RenseignerInfoDossierLibelleAuto(LibelleAutomatiqueUI libAuto, DossierEntreprise dossierEntreprise)
		{
			var brComptesBancaire = this.InstanceFor<CompteBancaireQueryDataProvider>().GetEntities(new CompteBancaireFiltreQuery
			{
				TiersId = dossierEntreprise.EntrepriseId,
			});

			if (this.CheckBusinessResult(brComptesBancaire) && brComptesBancaire.Value != null)
			{
				var brLienCompte =
					this.InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(
						UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.ExerciceId, this.CompteIdCourant);
				if (this.CheckBusinessResult(brLienCompte) && brLienCompte.Value != null && !GuidHelper.IsNullOrEmpty(brLienCompte.Value.CompteBancaireId))
				{
					var compteBancaireCourant = brComptesBancaire.Value.Where(cptBancaire =>
						GuidHelper.IsEqual(cptBancaire.Id, brLienCompte.Value.CompteBancaireId)).FirstOrDefault();
					if (compteBancaireCourant != null)
					{
						libAuto.CodeEtablissement = compteBancaireCourant.CodeBanque;
					}
				}
			}
		}

		protected override bool TransfertLibelleAutoCanExecute()
		{
			// Requires a list with at least one selected row and a current row, the row that
			// TransfertLibelleAutomatique reads.
			return this.CurrentItems != null && this.CurrentItems.SelectionState != ListSelectionState.None
					&& this.CurrentItems.CurrentItem != null;
		}
		#endregion

	}
}

/*
 * Prepares the current accounting entry for F11 validation and hosts several movement command
 * handlers. MajEcritureAvantValidationF11 first pushes the focused control's pending value to its
 * source and asks EcritureStrategieBase whether the entry uses monthly input. Outside automatic
 * validation, it drops an account-less current line and lets the strategy decide whether to
 * complete that line, insert a VAT line through InsererMouvementTVA, or fill or append a
 * counterpart line. It then asks the user to confirm when no counterpart account is present, and
 * returns whether validation may continue. The AjoutMouvementAutoEnCours and
 * AjoutMouvementContrepartieEnCours states are raised only while lines are added automatically.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
	
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
	
	using Lanlavik.Windows.Data.PropertyDescription;
	
	using Lanlavik.Windows.Input;
	
	using Lanlavik.Rights;

	public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
	{
		/// <summary>
		/// Returns false when a business check fails or the user cancels, otherwise the continue
		/// decision. Errors from every step are merged into one result, which is reported at the
		/// end.
		/// </summary>
		private bool MajEcritureAvantValidationF11()
		{
			var result = new BusinessResult();
			bool continuerValidation = true;
			if (this.CurrentItems != null
			    && this.CurrentItems.CurrentItem != null
			    && this.CurrentItems.CurrentItem.ListeMouvement != null
			    && this.CurrentItems.CurrentItem.ListeMouvement.Count > 0)
			{
				// Commits the value still being typed in the focused control, so the amounts and
				// accounts read below are current.
				Lanlavik.Windows.Data.BindingHelper.UpdateSourceFromFocusedElement();
				bool notifierUtilisateurSiAlimMvtTVA = true;
				bool annulerModeAutoValidationTouteCree = false;
				// The day of the current line is captured before that line may be removed, and is
				// reused to initialise any counterpart line.
				int? jourSaisie = null;
				if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
				{
					jourSaisie = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Jour;
				}
				// The monthly-input flag is passed to the strategy and also disables the final
				// counterpart confirmation.
				var estSaisieMensuelleResult = EcritureStrategieBase.EstSaisieMensuelle(CurrentItems.CurrentItem.ProvenanceEcriture, CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
				result.Merge(estSaisieMensuelleResult);
				if (!CheckBusinessResult(result))
				{
					return false;
				}

				// During automatic validation, line completion is skipped and only the counterpart
				// confirmation below can run.
				if (!States.IsActive(ValidationAutoEnCours))
				{
					// A current line with no account is treated as an empty row and removed. The
					// cursor steps back unless it is already at the first row.
					if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null || GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId))
					{
						CurrentItems.CurrentItem.ListeMouvement.RemoveCurrentItem();
						if (CurrentItems.CurrentItem.ListeMouvement.CurrentPosition > 0)
						{
							CurrentItems.CurrentItem.ListeMouvement.MoveCurrentToPrevious();
						}
					}

					// The count is checked again because the removal above may have emptied the
					// list.
					if (CurrentItems.CurrentItem.ListeMouvement.Count > 0)
					{
						EcritureUI ecriture = CurrentItems.CurrentItem.UpdatingEntity;
						var cptMarguerite = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
						// The amounts are kept from before the strategy call, so a change from
						// empty to filled can be detected afterwards.
						decimal? cptMargueriteMontantDebitVerif = null;
						decimal? cptMargueriteMontantCreditVerif = null;
						if (cptMarguerite != null)
						{
							cptMargueriteMontantDebitVerif = cptMarguerite.MontantDebit;
							cptMargueriteMontantCreditVerif = cptMarguerite.MontantCredit;
						}

						bool AfficherMsgSuiteContreindicationRegroupement = false;

						// With several lines and a zero balance the entry is already balanced; the
						// strategy is not called. For example, debit 100 and credit 100 give
						// balance 0.
						if (CurrentItems.CurrentItem.ListeMouvement.Count > 1 && CurrentItems.CurrentItem.SoldeEcriture == 0)
						{
							AfficherMsgSuiteContreindicationRegroupement = true;
						}
						else
						{
							// The strategy's answer drives the rest of the step: Valider,
							// AlimenterMouvement, GenererTVA with MontantTVA and SensMontant, and
							// GenererContrepartie.
							var majEcritureAvantValiderResult = EcritureStrategieBase.MajEcritureAvantValidationF11(ecriture, cptMarguerite, this.CurrentItems.CurrentItem.SoldeEcriture, this.CurrentItems.CurrentItem.TypeSoldeEcriture, this.EstColonneMontantTVAVisible, estSaisieMensuelleResult.Value);
							result.Merge(majEcritureAvantValiderResult);
							if (!CheckBusinessResult(result))
							{
								return false;
							}
							continuerValidation = majEcritureAvantValiderResult.Value.Valider;
							if (!continuerValidation)
							{
								AfficherMsgSuiteContreindicationRegroupement = true;
							}
							else if (majEcritureAvantValiderResult.Value.AlimenterMouvement)
							{
								// The entry enters edit mode before the strategy's changes are
								// copied back into the view objects.
								MettreEcritureCouranteEnEdition();
								// A line that carries due-date rows counts as guided input, and
								// those rows are copied into the view as well.
								bool saisieMouvementsGuide = cptMarguerite.ListeEcheanceMouvement != null && cptMarguerite.ListeEcheanceMouvement.Count > 0;
								CurrentItems.CurrentItem.SetValues(ecriture, false);

								CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(cptMarguerite, false);
								if (saisieMouvementsGuide)
								{
									if (cptMarguerite.ListeEcheanceMouvement != null && cptMarguerite.ListeEcheanceMouvement.Count > 0)
									{
										CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ListeEcheanceMouvement.SetValues(cptMarguerite.ListeEcheanceMouvement, false);
									}
								}
								// Flags the line when the strategy filled a debit or credit that
								// was empty before. For example, a null debit that became 250 sets
								// the flag.
								if ((cptMargueriteMontantDebitVerif == null && cptMarguerite.MontantDebit != null) || (cptMargueriteMontantCreditVerif == null && cptMarguerite.MontantCredit != null))
								{
									CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = true;
								}
								if (majEcritureAvantValiderResult.Value.GenererTVA)
								{
									// The position is taken before the VAT line is inserted just
									// after the current line, at position + 1.
									var cible = CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;
									// The splitter uses the VAT amount and the dossier's rounding
									// decimal count. Renumbering from the inserted position and
									// reloading the entry happen only if the insertion result
									// passes the check.
									if (CheckBusinessResult(InsererMouvementTVA(ecriture, cptMarguerite, majEcritureAvantValiderResult.Value.MontantTVA.Value, majEcritureAvantValiderResult.Value.SensMontant, false, CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1,
									                                            new RepartiteurMontant(majEcritureAvantValiderResult.Value.MontantTVA.Value, (byte)this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant)
									                                            , true)))
									{
										RenumeroterMouvementsSuiteInsertion(cible + 1);
										ecriture = CurrentItems.CurrentItem.UpdatingEntity;
									}
								}
							}
							// When the VAT recap is configured and no VAT line was generated, a
							// current line that validates causes the entry snapshot to be
							// refreshed.
							if (!AfficherMsgSuiteContreindicationRegroupement && (!majEcritureAvantValiderResult.Value.GenererTVA && EstRecapTVAParametre && (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Validate(CultureInfo.CurrentUICulture))))
							{
								ecriture = CurrentItems.CurrentItem.UpdatingEntity;
							}
							if (!AfficherMsgSuiteContreindicationRegroupement && (majEcritureAvantValiderResult.Value.GenererContrepartie))
							{
								// The counterpart is looked for on the last line. If that line
								// already has the counterpart account and no amount, it is filled
								// in place instead of adding a row.
								var dernierMouvement = CurrentItems.CurrentItem.ListeMouvement.Last().UpdatingEntity;
								bool contrepartieAlimentee = false;
								if (GuidHelper.IsEqual(dernierMouvement.CompteId, ecriture.CompteContrepartieId))
								{
									if (!dernierMouvement.MontantDebit.HasValue && !dernierMouvement.MontantCredit.HasValue)
									{
										// The counterpart takes the opposite side of the balance.
										// For example, a debit balance of 150 puts 150 in credit,
										// and a credit balance puts it in debit.
										if (this.CurrentItems.CurrentItem.TypeSoldeEcriture == TypeSolde.Debit)
										{
											dernierMouvement.MontantCredit = this.CurrentItems.CurrentItem.SoldeEcriture;
										}
										else
										{
											dernierMouvement.MontantDebit = this.CurrentItems.CurrentItem.SoldeEcriture;
										}
										this.CurrentItems.CurrentItem.ListeMouvement.Last().SetValues(dernierMouvement, false);
										contrepartieAlimentee = true;
									}
								}
								// Both states stay active while the counterpart line is built and
								// added, so handlers reacting to the list can tell it is
								// automatic.
								if (!contrepartieAlimentee)
								{
									States.Include(AjoutMouvementAutoEnCours);
									States.Include(AjoutMouvementContrepartieEnCours);
									try
									{
										bool estMvtManuelModifie = false;
										// An entry being modified, rather than created, marks the
										// new line as a manual-change case for initialisation.
										if (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnModification)
										{
											estMvtManuelModifie = true;
										}

										MouvementUI mvtContrepartie = new MouvementUI();
										var ecritureTraitee = RecuperationEcriturePrecedente();
										// Catch-up mode applies when a previous entry exists but
										// its id is not among the loaded entries.
										bool isCatchUpCompAuxiMode = ecritureTraitee != null && !_listeEcrituresChargeesId.Contains(ecritureTraitee.Id);
										result.Merge(EcritureStrategieBase.InitialiserMouvement(mvtContrepartie, jourSaisie, ecriture, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, estMvtManuelModifie, true, ecritureTraitee, isCatchUpCompAuxiMode, this.ContexteLibelleAuto));

										result.Merge(EcritureStrategieBase.CreerMvtContrepartieAuto(mvtContrepartie, ecriture, this.CurrentItems.CurrentItem.SoldeEcriture, this.CurrentItems.CurrentItem.TypeSoldeEcriture));
										// The counterpart line is added only if initialisation and
										// creation both succeeded.
										if (result.IsSuccess)
										{
											var mouvementAjoute = CurrentItems.CurrentItem.ListeMouvement.AddEntity(mvtContrepartie);
											// Once a counterpart line is added, the
											// missing-counterpart confirmation below is not shown.
											notifierUtilisateurSiAlimMvtTVA = false;
											// AddEntity's returned index is used only when it is
											// within the list bounds.
											if (mouvementAjoute >= 0 && mouvementAjoute <= CurrentItems.CurrentItem.ListeMouvement.Count - 1)
											{
												MouvementUIView currentMvt = CurrentItems.CurrentItem.ListeMouvement[mouvementAjoute];
												if (currentMvt != null)
												{
													// A warning raised while entering edit mode is
													// ignored, so it does not stop validation.
													try
													{
														currentMvt.BeginEdit();
														currentMvt.EstMontantDebitCreditChanged = true;
													}
													catch (IWWarningException)
													{
													}
												}
											}
										}
									}
									finally
									{
										// The states are cleared together, and only if the
										// automatic-add state is still active.
										if (States.IsActive(AjoutMouvementAutoEnCours))
										{
											States.Exclude(AjoutMouvementAutoEnCours);
											States.Exclude(AjoutMouvementContrepartieEnCours);
										}
									}
								}
							}
						}
					}
				}

				// The confirmation is only for a non-monthly entry that is still validating, has
				// lines, and has had no counterpart line added in this call.
				if (!_annulerValidation && !estSaisieMensuelleResult.Value && continuerValidation && notifierUtilisateurSiAlimMvtTVA && CurrentItems.CurrentItem.ListeMouvement.Count > 0)
				{
					if (!EcritureStrategieBase.EstCptContrepartiePresent(CurrentItems.CurrentItem.UpdatingEntity))
					{
						// The counterpart account is loaded only to show its number in the
						// message. If it cannot be read, an empty string is shown.
						var compteContrepartieResult = FournisseurDonneesEcriture.DonnerCompte(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.CompteContrepartieId.Value, NiveauContenuCompte.AvecDescriptionEtat);
						result.Merge(compteContrepartieResult);
						string compte = string.Empty;
						if (compteContrepartieResult.Value != null && compteContrepartieResult.Value.CompteInfosBase != null)
						{
							compte = compteContrepartieResult.Value.CompteInfosBase.Compte;
						}
						// Cancel stops validation. OK keeps validating and clears the entry's
						// counterpart account, after putting the entry in edit mode.
						if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmerValidSansCptContrepartie", CultureInfo.CurrentCulture, compte),
						                      MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
						{
							continuerValidation = false;
						}
						else
						{
							MettreEcritureCouranteEnEdition();
							CurrentItems.CurrentItem.CompteContrepartieId = null;
						}
					}
				}
			}

			// Merged warnings or errors are reported even when validation continues; the check's
			// own return value is not used here.
			CheckBusinessResult(result);
			return continuerValidation;
		}
		
		
		private void MettreEcritureCouranteEnEdition()
		{
			CurrentItems.CurrentItem.BeginEdit();
		}
		
		
		/// <summary>
		/// Builds a VAT line initialised from the entry and the source line's day, then filled by
		/// AlimenterMvtTVAAuto from the amount, direction and splitter. The line is inserted at
		/// index only if initialisation succeeded and filling returned true. The caller renumbers
		/// the following lines.
		/// </summary>
		private BusinessResult InsererMouvementTVA(EcritureUI ecritureUI, MouvementUI mouvementInitial, decimal montantTVA, SensMontant sensMontant, bool reprendreLibelleTVA, int index, RepartiteurMontant repartiteur, bool estScenarioSoldeAuto)
		{
			var result = new BusinessResult();
			MouvementUI mouvementTVA = new MouvementUI();

			bool estMvtManuelModifie = false;
			if (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnModification)
			{
				estMvtManuelModifie = true;
			}
			var ecritureTraitee = RecuperationEcriturePrecedente();
			bool isCatchUpCompAuxiMode = ecritureTraitee != null && !_listeEcrituresChargeesId.Contains(ecritureTraitee.Id);

			result.Merge(EcritureStrategieBase.InitialiserMouvement(mouvementTVA, mouvementInitial.Jour, ecritureUI, this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, estMvtManuelModifie, true, ecritureTraitee, isCatchUpCompAuxiMode, this.ContexteLibelleAuto));

			if (result.IsSuccess)
			{
				var alimenterEspaceResult = EcritureStrategieBase.AlimenterMvtTVAAuto(ecritureUI, mouvementTVA, mouvementInitial, montantTVA, sensMontant, reprendreLibelleTVA, repartiteur);
				result.Merge(alimenterEspaceResult);
				if (result.IsSuccess && alimenterEspaceResult.Value)
				{
					States.Include(AjoutMouvementAutoEnCours);
					try
					{
						// The solde-auto scenario reads a separate recap-display setting from the
						// ordinary case.
						bool EstRecapTVAAAfficher = estScenarioSoldeAuto ? this.EstRecapTvaAAfficherCasSoldeAuto : this.EstRecapTVAAAfficher;
						CurrentItems.CurrentItem.ListeMouvement.InsertEntity(index, mouvementTVA, DonnerEtatAjoutMouvement(EstRecapTVAAAfficher, true));
					}
					finally
					{
						if (States.IsActive(AjoutMouvementAutoEnCours))
						{
							States.Exclude(AjoutMouvementAutoEnCours);
						}
					}
				}
			}

			return result;
		}

		private static ListViewAddState DonnerEtatAjoutMouvement(bool estRecapTVAAffiche, bool estMvtTVA)
		{
			var state = ListViewAddState.Standard;
			if (estRecapTVAAffiche && estMvtTVA)
			{
				state = ListViewAddState.Standard;
			}

			return state;
		}

		/// <summary>
		/// Treats only a REPRISE VAT line type as a VAT line; null or any other type maps to false.
		/// </summary>
		private static ListViewAddState DonnerEtatAjoutMouvement(bool estRecapTVAAffiche, TypeMouvementTVA? typeMvtTVA)
		{
			return DonnerEtatAjoutMouvement(estRecapTVAAffiche, typeMvtTVA.HasValue && typeMvtTVA.Value == TypeMouvementTVA.REPRISE);
		}

		/// <summary>
		///   Gets the <see cref="SupprimerEcritureCommandProperty" /> command
		///   of the active UIView from the UIViewBinding.
		/// </summary>
		public ViewCommand SupprimerEcritureCommand
		{
			get { return GetValue(SupprimerEcritureCommandProperty); }
		}

		/// <summary>
		///   Execute the <see cref="SupprimerEcritureCommandProperty" /> command.
		/// </summary>
		private static void SupprimerEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// The delete runs only when the command's right type is Update; any other right does
			// nothing.
			if (e.EntityView.SupprimerEcritureCommandRightType == RightType.Update)
			{
				e.EntityView.Manager.DeleteExecutedDefault(e.EntityView.CurrentItems);
			}
		}

		/// <summary>
		///   Call when the <see cref="ChoixQualifiantMouvementCommandProperty" /> command
		///   is called to check if it is possible.
		/// </summary>
		private static void ChoixQualifiantMouvementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Enabling depends on the overridable authorisation, so derived modules can change it.
			e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
		}

		protected virtual bool DonneAutorisationModifierMouvement(SaisieEcrituresModuleBase saisieEcrituresModuleBase)
		{
			// By default the authorisation is the module's CommandesMvtAccessiblesParDefaut flag.
			return saisieEcrituresModuleBase.CommandesMvtAccessiblesParDefaut;
		}

		/// <summary>
		/// Commande de choix du qualifiant d'un mouvement
		/// </summary>
		public ViewCommand ChoixQualifiantMouvementCommand
		{
			get { return GetValue(ChoixQualifiantMouvementCommandProperty); }
		}

		/// <summary>
		/// Execute the <see cref="ChoixQualifiantMouvementCommandProperty" /> command.
		/// </summary>
		private static void ChoixQualifiantMouvementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Every link from the module to the current line must exist before the dialog opens.
			if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
			{
				ChoixQualifiantMouvementFormParam formParam = new ChoixQualifiantMouvementFormParam();
				formParam.QualifiantMvt = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.QualifiantMouvement;
				// The dialog starts from the line's current qualifier. Only OK writes the choice
				// back, after the line is put in edit mode.
				if (ChoixQualifiantMouvementFormProxy.Instance.ShowDialog(formParam) == DialogResult.OK)
				{
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.BeginEdit();
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.QualifiantMouvement = formParam.QualifiantMvt;
				}
			}
		}
		
		/// <summary>
		///   Gets the <see cref="EclaterMontantCommandProperty" /> command
		///   of the active UIView from the UIViewBinding.
		/// </summary>
		[DependOn("DroitSaisieMouvement")]
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand EclaterMontantCommand
		{
			get { return GetValue(EclaterMontantCommandProperty); }
		}
		
		
		/// <summary>
		///   Call when the <see cref="EclaterMontantCommandProperty" /> command
		///   is called to check if it is possible.
		/// </summary>
		private static void EclaterMontantCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
		{
			// Besides the movement authorisation, a current entry must exist and must not be
			// read-only.
			e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView) && (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.IsReadOnly);
		}
	}
}

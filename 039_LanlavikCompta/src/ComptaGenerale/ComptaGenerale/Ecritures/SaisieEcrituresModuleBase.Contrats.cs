/*
 * Handles two actions on the journal entry being edited. Contract repayment gets parameters from
 * the entry strategy and opens the repayment form. The first movement it returns overwrites the
 * current movement, later non-zero ones are inserted after it, VAT movements are added when
 * needed, and movements are then renumbered. The analytic distribution command opens a modal on
 * the current movement's first analytic axis and replaces that axis's lines with the result. The
 * RembEmpruntContratEnCours and AjoutMouvementAutoEnCours states flag these automatic changes
 * while they run, and EstMontantDebitCreditChanged links the repayment command to
 * AppelRemboursementContrat.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Module de saisie des écritures
	/// </summary>
	public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
	{
		#region Contrats

		/// <summary>
		/// The RembEmpruntContratEnCours state stays active for the whole run and is removed in the
		/// finally block, even when a step throws.
		/// </summary>
		private static void RembourserContratCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
		{
			e.EntityView.States.Include(e.EntityView.RembEmpruntContratEnCours);
			try
			{
				// res1 collects violations from every step, and each step checks the merged
				// IsSuccess, so one failure stops the steps after it.
				BusinessResult res1 = new BusinessResult();
				EcritureUI ecritureUI = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;
				// This working copy of the current movement is filled from the first returned
				// line, then copied back into the list item through SetValues.
				MouvementUI mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
				BusinessResult<InfoAlimentationEcriture> instanceRes = e.EntityView.EcritureStrategieBase.InitialiserParamEmpruntContrat(ecritureUI, mouvementUI, SensMontant.Debit);
				res1.Merge(instanceRes);
				// A successful result with a null value skips the form; the violation handling
				// below still runs.
				if (res1.IsSuccess && instanceRes.Value != null)
				{
					BusinessResult<InfoAlimentationEcriture> res2 = ContratFormManager.OuvrirRemboursementContrat(instanceRes.Value, e.EntityView, false);
					res1.Merge(res2);
					if (res1.IsSuccess && res2.Value != null)
					{
						// The position is saved before any insertion so that renumbering starts
						// just after the original movement.
						int posMouvementCourant = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;

						// The first returned line reuses the current movement instead of creating
						// one. With three lines, the first fills the current movement and the
						// other two are inserted only if their amount is non-zero.
						bool estPremierMouvementChange = true;
						foreach (InfoAlimentationMouvement infosMouvement in res2.Value.ListeInfoAlimentationMouvement)
						{
							if (estPremierMouvementChange)
							{
								res1.Merge(e.EntityView.EcritureStrategieBase.AlimenterMvtRembEmpruntContrat(mouvementUI, infosMouvement, mouvementUI.Libelle, e.EntityView.EstColonneMontantTVAVisible, e.EntityView.TailleNoCompte));
								if (!res1.IsSuccess)
									break;
								// The entry is put into edit mode before the modified values are
								// copied into the current list item.
								e.EntityView.MettreEcritureCouranteEnEdition();
								e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mouvementUI, false);
								estPremierMouvementChange = false;
							}
							else if (infosMouvement.Montant != 0)
							{
								// Each later line gets a new movement built on the same day and
								// entry, with the previous entry passed as context for automatic
								// labels.
								MouvementUI nouveauMvt = new MouvementUI();
								EcritureUI ecriturePrec = e.EntityView.RecuperationEcriturePrecedente();
								// True only when a previous entry exists and its Id is not in the
								// list of loaded entry ids.
								bool estEcritureChargee = ecriturePrec != null && !e.EntityView._listeEcrituresChargeesId.Contains(ecriturePrec.Id);
								res1.Merge(e.EntityView.EcritureStrategieBase.InitialiserMouvement(nouveauMvt, mouvementUI.Jour, ecritureUI,
									e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, true, ecriturePrec, estEcritureChargee, e.EntityView.ContexteLibelleAuto));
								if (!res1.IsSuccess)
									break;

								res1.Merge(e.EntityView.EcritureStrategieBase.AlimenterMvtRembEmpruntContrat(nouveauMvt, infosMouvement, mouvementUI.Libelle, e.EntityView.EstColonneMontantTVAVisible, e.EntityView.TailleNoCompte));
								if (!res1.IsSuccess)
									break;
								// Marks the insertion as automatic while InsertEntity runs; the
								// finally block removes the state only if it is still active.
								e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
								try
								{
									e.EntityView.CurrentItems.CurrentItem.ListeMouvement.InsertEntity(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1,
																																														nouveauMvt, DonnerEtatAjoutMouvement(e.EntityView.EstRecapTVAAAfficher, nouveauMvt.TypeMouvementTVA));
								}
								finally
								{
									if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
										e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
								}
							}

							// This check sits outside the first/other branch, so it applies to
							// every returned line, including zero-amount ones. A VAT line is
							// inserted when a VAT code is present and the VAT amount column is
							// hidden, with its amount split by the dossier's rounding decimals.
							if (!string.IsNullOrEmpty(infosMouvement.CodeTVA) && !e.EntityView.EstColonneMontantTVAVisible)
							{
								res1.Merge(e.EntityView.InsererMouvementTVA(ecritureUI, mouvementUI, infosMouvement.MontantTVA, SensMontant.Debit, false, e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1,
								                                            new RepartiteurMontant(infosMouvement.MontantTVA, (byte) e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant), false));
							}
						}

						// Renumbers from the movement right after the original one, covering every
						// line inserted above.
						e.EntityView.RenumeroterMouvementsSuiteInsertion(posMouvementCourant + 1);
					}
				}

				// Missing-data violations are shown as a warning only; any other outcome goes
				// through the general result check.
				if (res1.HasViolations(BusinessErrorKindsCompta.Common.DonneeIntrouvable))
				{
					DialogBox.Warning(res1.GetAllViolationMessages(BusinessErrorKindsCompta.Common.DonneeIntrouvable));
				}
				else
				{
					e.EntityView.CheckBusinessResult(res1);
				}
			}
			finally
			{
				// Clearing EstMontantDebitCreditChanged stops AppelRemboursementContrat from
				// offering the repayment again for the same amount change.
				e.EntityView.States.Exclude(e.EntityView.RembEmpruntContratEnCours);
				if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
			}
		}

		/// <summary>
		/// Lance le remboursement d'un contrat si besoin
		/// </summary>
		/// <param name="appelAuto">Indique si l'appel est automatique (une confirmation est alors demandée)</param>
		public void AppelRemboursementContrat(bool appelAuto)
		{
			// A manual call goes straight to CanExecute. An automatic call also needs a changed
			// debit/credit amount, a non-null debit, and an entry in the adding state.
			if (!appelAuto || (base.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged &&
			    (base.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit != null) && EcritureStrategieBase.DonnerEtatEcriture(base.CurrentItems.CurrentItem) == EtatEcriture.EnAjout))
			{
				if (RembourserContratCommand.CanExecute())
				{
					// Confirmation is asked only on an automatic call; a manual call executes
					// directly.
					if (!appelAuto || DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmRembContrat", CultureInfo.CurrentCulture)) == System.Windows.MessageBoxResult.OK)
					{
						RembourserContratCommand.Execute();
					}
					// The flag is reset even when the user declines, so the prompt does not come
					// back for the same change.
					if (base.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
						base.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstMontantDebitCreditChanged = false;
				}
			}
		}

		#endregion

        /// <summary>
        /// Gets the saisir repartition analytique command.
        /// </summary>
		[DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        public ViewCommand SaisirRepartitionAnalytiqueCommand
        {
            get { return GetValue(SaisirRepartitionAnalytiqueCommandProperty); }
        }

        /// <summary>
        /// Commande d'affichage de la form de saisie des repartitions analytique
        /// </summary>
        private static void SaisirRepartitionAnalytiqueCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
			// CanExecute keeps its default unless the current movement exists and the stricter of
			// the entry's and the cell's analytic rights is Update. The view must also allow the
			// movement to be modified.
			if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.ListeMouvement.IsNullOrEmpty()
				&& e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null
				&& RightTypeHelper.GetMoreRestritive(e.EntityView.CurrentItems.CurrentItem.ActiviteAnalytiqueRightType, e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CelluleActiviteAnalytiqueRightType) == RightType.Update
				&& e.EntityView.DonneAutorisationModifierMouvement(e.EntityView))
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Commande d'affichage de la form de saisie des repartitions analytique
        /// </summary>
        private static void SaisirRepartitionAnalytiqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.ListeMouvement.IsNullOrEmpty()
                && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                MouvementUI mouvementUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
				// The movement's amount precision is used both as the currency precision of the
				// form and to round the total to distribute.
				int precisionMontant = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.PrecisionMontant;
				// Only the first analytic axis (index 0) is edited, so the movement needs at least
				// one analytic assignment.
				ParametreSaisieRepartitionAnalytique instanceParameters = new ParametreSaisieRepartitionAnalytique
							{
								DossierId = mouvementUI.DossierId,
								ExerciceId = mouvementUI.ExerciceId,
								AnaAxeId = mouvementUI.ListeAffectationAnalytique[0].AxeId,
                                CompteId = mouvementUI.CompteId,
								EstGereDecoupe = e.EntityView.GererDecoupe,
								PrecisionDevise = precisionMontant
							};
				instanceParameters.Lignes.AddRange(mouvementUI.ListeAffectationAnalytique[0].ListeAffectations);
                // The total to distribute is derived from the movement's debit, credit and both
                // quantities at the movement's precision.
                instanceParameters.TotalARepartir = RepartitionAnalytiqueRules.CalculerTotalARepartirMouvement(mouvementUI.MontantDebit, 
                    mouvementUI.MontantCredit,mouvementUI.Quantite1, mouvementUI.Quantite2, precisionMontant, 3);

				// A null return leaves the existing lines untouched. An empty list clears them,
				// and a filled list replaces them.
				List<LigneAffectationAnalytique> retourSaisie = UIFormProxy<ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueFormProxy>.Instance.AfficherModale(instanceParameters);
				if(retourSaisie != null)
				{
					// The lines are written to the list item's view rather than to the working
					// copy read above, so the grid reflects the change.
					AffectationAnalytiqueMvtUIView affectMvtUi = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ListeAffectationAnalytique[0];
					affectMvtUi.ListeAffectations.Clear();
					if (retourSaisie.HasElement())
					{
						affectMvtUi.ListeAffectations.AddRangeEntity(retourSaisie);
					}
				}
            }
        }

		/// <summary>
		/// Commande des charges privées
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
		[DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
		public ViewCommand ChargesPriveCommand
		{
			get { return GetValue(ChargesPriveCommandProperty); }
		}
	}
}

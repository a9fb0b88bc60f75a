/*
 * Handles part of the analytic general-ledger consultation: choosing the amount-base format and
 * the stock/procurement axis per fiscal year, merging several selected movement lines into one and
 * undoing merges, and adding, editing or deleting free movements. Each action first runs checks
 * that return false after showing a warning dialog. Merging and unmerging change
 * CurrentItem.ListeMvt, then save through Manager.SaveExecutedDefault and refresh the list only
 * when that save succeeds. Free movements go through a modal entry window, and the code here never
 * calls save for them. Most actions read LigneParamStocksApproGLCompte and
 * DernierFiltreGLAnalytiqueApplique.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte
    {
		#region FormatAssiette, RechercheAxeStocks

		/// <summary>
		/// Sets FormatAssiette from the ventilation type of the stock setting line and the file's
		/// rounding decimals. It does nothing when that setting line is null, and an
		/// InvalidOperationException from the rule leaves the previous format in place.
		/// </summary>
		private void MettreAjourFormatAssietteStockAppro()
		{
			if (LigneParamStocksApproGLCompte != null)
			{
				try
				{
					FormatAssiette = ConsultationGLAnalytiqueUIRules.ObtenirFormatAssietteStockAppro(LigneParamStocksApproGLCompte.TypeVentilationStocks, InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant);
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Maps each fiscal year id to one axis. If the setting line gives an axis code and loading
		/// it succeeds with a non-null value, that axis is used. Otherwise the first axis from
		/// DonnerListeAxe for that year is used. A repeated year id makes Add throw, and an empty
		/// axis list makes First throw.
		/// </summary>
		private Dictionary<Guid, Axe> DonnerAxeStockAppros(IEnumerable<Guid> listeExerciceId)
		{
			Dictionary<Guid, Axe> res = new Dictionary<Guid, Axe>();
			foreach (Guid exerciceId in listeExerciceId)
			{
				// The same test runs for every year, so either all years try the coded axis or
				// none do.
				if (LigneParamStocksApproGLCompte != null && !string.IsNullOrEmpty(LigneParamStocksApproGLCompte.CodeAxe))
				{
					var axeBR = InstanceFor<AxeDataProvider>().ChargerAxe(DossierId, exerciceId, LigneParamStocksApproGLCompte.CodeAxe);
					if (axeBR.IsSuccess && axeBR.Value != null)
					{
						res.Add(exerciceId, axeBR.Value);
					}
					else
					{
						res.Add(exerciceId, DonnerListeAxe(exerciceId).First());
					}
				}
				else
				{
					res.Add(exerciceId, DonnerListeAxe(exerciceId).First());
				}
			}
			return res;
		}

		public Guid DonnerAxeStockApprosId(Guid exerciceId)
		{
			// Wraps the single id in a list and reads back the entry for that same id, so the key
			// is always present.
			return DonnerAxeStockAppros(new List<Guid>() { exerciceId })[exerciceId].Id;
		}
		#endregion

		#region Fusion

		/// <summary>
		/// Stops at the first rule that fails and shows one warning for it. The rules are checked
		/// in this order: a line still being entered (Etat EnCours), grouping by activity in the
		/// filter, then no common entry class for the selected entities. Lines whose Etat is null
		/// pass the first rule.
		/// </summary>
		private static bool ControlerMultiSelectionPourFusion(IEnumerable<LigneConsultationMvtUIView> listeLigneConsultationMvtUI, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
        {
            bool res = true;
            if (listeLigneConsultationMvtUI.Where(l => l.Etat.HasValue && l.Etat.Value == Etat.EnCours).Any())
            {
                res = false;
                DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurFusionLigneSaisieImpossible"));
            }
            else if (filtresConsultationMvtGLAnalytique.RegrouperParActivite)
            {
                res = false;
                DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurFusionImpossibleSiRegroupement"));
            }
            else if (ConsultationGLAnalytiqueUIRules.ObtenirClasseEcritureFusion(listeLigneConsultationMvtUI.Select(l => l.UpdatingEntity).ToList()) == null)
            {
                res = false;
                DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurFusionClasseEcritureImpossible"));
            }
            return res;
        }

        private void Fusionner()
        {
            // Checks against the last filter actually applied, not the one being edited.
            if (ControlerMultiSelectionPourFusion(CurrentItem.ListeMvt.SelectedItems, DernierFiltreGLAnalytiqueApplique))
            { 
                // Copies the selection into its own list so the lines removed later are the ones
                // selected now, even after the save below.
                List<LigneConsultationMvtUIView> listeLigneConsultationMvtEnCoursDeFusion = new List<LigneConsultationMvtUIView>();
                listeLigneConsultationMvtEnCoursDeFusion.AddRange(CurrentItem.ListeMvt.SelectedItems);
                if (ConfirmerSiModificationEnCours())
                {
                    List<LigneConsultationMvtUI> listeLigneConsultationMvtUIFusion = listeLigneConsultationMvtEnCoursDeFusion.Select(l => l.UpdatingEntity).ToList();
                    if (CheckBusinessResult(ConsultationGLAnalytiqueUIRules.VerifierEstPossibleFusionner(listeLigneConsultationMvtUIFusion)))
                    {
                        ParametreSelectionLigneMaitreFusionUI parametreFusion = ConsultationGLAnalytiqueUIRules.InitialiserParametreSelectionLigneMaitreFusion(listeLigneConsultationMvtUIFusion, ParametrageVisuel.UpdatingEntity, FormatPU);
                        // A null result means the modal was closed without choosing a master line,
                        // so nothing changes.
                        LigneConsultationMvtUI ligneConsultationMvtSelectionnee = UIFormProxy<SelectionLigneMaitreFusionFormProxy>.Instance.ShowModale(parametreFusion);
                        if (ligneConsultationMvtSelectionnee != null)
                        {
                            LigneConsultationMvtUI ligneConsultationFusionneeMaitreUI = ConsultationGLAnalytiqueUIRules.ObtenirLigneConsultationMvtFusionMaitre(ligneConsultationMvtSelectionnee);
                            List<LigneConsultationMvtUI> listeLigneConsultationMvtUIAFusionner = ConsultationGLAnalytiqueUIRules.ObtenirListeLigneConsultationMvtFusion(listeLigneConsultationMvtUIFusion);
                            EcritureConsultationMvtUI ecriture = DataProvider.GetEcriture(ligneConsultationFusionneeMaitreUI.EcritureId);
                            BusinessResult<LigneConsultationMvtUI> ligneConsultationFusion = ConsultationGLAnalytiqueUIRules.CreerLigneConsultationMvtFusion(listeLigneConsultationMvtUIAFusionner, ligneConsultationFusionneeMaitreUI, ecriture, SensNormalCompte, this);
                            if (CheckBusinessResult(ligneConsultationFusion) && ligneConsultationFusion.Value != null)
                            {
                                // A failure here is only reported, and the merge still goes on.
                                CheckBusinessResult(CompleterLigneConsultationUI(ligneConsultationFusion.Value));
                                ConsultationMvtUITransformation.ValoriserDonneesPeriodeConsultation(ligneConsultationFusion.Value);
                                // This check runs after the period data are set. It returns before
                                // the list is touched, so a rejected merge removes no lines.
                                if (!ConsultationGLAnalytiqueUIRules.EstPourcentagesFusionValide(ligneConsultationFusion.Value))
                                {
                                    DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurFusionVentilationNegative"));
                                    return;
                                }
                                // The selected lines are replaced by the merged line before
                                // saving. If the save fails, the list is left unrefreshed with the
                                // replacement in place.
                                Wait.ShowWaitStatus();
                                CurrentItem.ListeMvt.RemoveRange(listeLigneConsultationMvtEnCoursDeFusion);
                                CurrentItem.ListeMvt.AddEntity(ligneConsultationFusion.Value);
                                
                                if (Manager.SaveExecutedDefault(this))
                                {
                                    CurrentItem.ListeMvt.Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only selected lines whose Etat is Valide are unmerged; other selected lines are ignored
        /// without a warning.
        /// </summary>
        private void AnnulerFusion()
        {
            List<LigneConsultationMvtUIView> listeLigneConsultationMvtPourAnnulationFusion = new List<LigneConsultationMvtUIView>();
            listeLigneConsultationMvtPourAnnulationFusion.AddRange(CurrentItem.ListeMvt.SelectedItems);
            List<LigneConsultationMvtUIView> listeLigneConsultationMvtUIAAnnulerFusion = listeLigneConsultationMvtPourAnnulationFusion.Where(l => l.Etat == Consultations.Enumerations.Etat.Valide).ToList();
            List<LigneConsultationMvtUIView> listeLigneFusionneeView = new List<LigneConsultationMvtUIView>();
            listeLigneConsultationMvtUIAAnnulerFusion.ForEach(l => listeLigneFusionneeView.AddRange(l.ListeLigneFusionnee));
            // Pending edits must be saved, or the user must agree to save them, before any line is
            // restored.
            if (ConfirmerSiModificationEnCours())
            {
                Wait.ShowWaitStatus();
                // Keeps the id of the first restored child line so it can be selected after
                // saving. It stays null when no valid line has children.
                Guid? ligneConsultationMvtUIASelectionnerId = null;
                for (var i = 0; i < listeLigneConsultationMvtUIAAnnulerFusion.Count; i++)
                {
                    LigneConsultationMvtUI ligneConsultationMvtUIFusionnee = listeLigneConsultationMvtUIAAnnulerFusion[i].UpdatingEntity;
                    for (int j = 0; j < ligneConsultationMvtUIFusionnee.ListeLigneFusionnee.Count; j++)
                    {
                        if(ligneConsultationMvtUIASelectionnerId == null)
                        {
                            ligneConsultationMvtUIASelectionnerId = ligneConsultationMvtUIFusionnee.ListeLigneFusionnee[j].Id;
                        }
                        // Each child line goes back into the list, then the merged line that held
                        // them is removed.
                        CurrentItem.ListeMvt.AddEntity(ligneConsultationMvtUIFusionnee.ListeLigneFusionnee[j]);
                    }                                            
                    CurrentItem.ListeMvt.Remove(listeLigneConsultationMvtUIAAnnulerFusion[i]);
                } 
                if (Manager.SaveExecutedDefault(this))
				{
                    CurrentItem.ListeMvt.Refresh();
                    SelectionnerLigneConsultationMvtUI(ligneConsultationMvtUIASelectionnerId);
                }
            }
        }

        /// <summary>
        /// Moves the list's current position to the line with the given id. A null id or no match
        /// leaves the position unchanged, and more than one match makes SingleOrDefault throw.
        /// </summary>
        private void SelectionnerLigneConsultationMvtUI(Guid? ligneConsultationMvtUIASelectionnerId)
		{
            if(ligneConsultationMvtUIASelectionnerId != null)
			{
                LigneConsultationMvtUIView ligneConsultationMvtUIView = CurrentItem.ListeMvt.Where(l => GuidHelper.IsEqual(l.Id, ligneConsultationMvtUIASelectionnerId)).SingleOrDefault();
                if(ligneConsultationMvtUIView != null)
				{
                    CurrentItem.ListeMvt.MoveCurrentTo(ligneConsultationMvtUIView);
                }
			}
        }

        /// <summary>
        /// Returns true without asking when nothing is being edited. Otherwise it asks to save: OK
        /// saves and returns the save result, and any other answer returns false so the caller
        /// stops.
        /// </summary>
        private bool ConfirmerSiModificationEnCours()
        {
            if (CurrentItem != null && (CurrentItem as OwnedEditableObjectBase).IsEditing)
            {
                if (DialogBox.Confirm(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgConfirmationEnregistrementModification")) == MessageBoxResult.OK)
				{
                    Wait.ShowWaitStatus();
                    return Manager.SaveExecutedDefault(this);
                }
                return false; 
            }
            else
            {
                return true;
            }
        }

		#endregion

		#region Ajout, Modification, Suppression mouvement libre

		/// <summary>
		/// The new line is set up for the account with the filter end date before the entry window
		/// opens. A null result from the window cancels the whole action. The entered values are
		/// then copied into the new line, and an entry is created for the dossier, fiscal year and
		/// period and registered through NouvelleEcritureUI. The line is completed before being
		/// added to the list.
		/// </summary>
		private void AjouterMouvementLibre()
		{
			if (ControlerModificationMouvementLibre(PeriodeCompleteConsultation, DernierFiltreGLAnalytiqueApplique))
			{
				LigneConsultationMvtUI ligneConsultationMvtUI = new LigneConsultationMvtUI();
				ConsultationGLAnalytiqueUIRules.InitialiseMvtLibreStockApproCree(ligneConsultationMvtUI, Compte, Filtres.DateFin.Value);
				LigneConsultationMvtUI ligneConsultationMvtUIAIntegrer = AfficherFenetreSaisieMouvementLibre(ligneConsultationMvtUI);
				if (ligneConsultationMvtUIAIntegrer != null)
				{
					ConsultationGLAnalytiqueUIRules.CopierDonneesMvtLibre(ligneConsultationMvtUIAIntegrer, ligneConsultationMvtUI);
					EcritureConsultationMvtUI ecriture = ConsultationGLAnalytiqueUIRules.CreerEcritureConsultationMvtUI(ligneConsultationMvtUI, DossierId, PeriodeCompleteConsultation.ExerciceId, PeriodeCompleteConsultation.Id);
					NouvelleEcritureUI(ecriture);

					CheckBusinessResult(CompleterLigneConsultationUI(ligneConsultationMvtUI));

					CurrentItem.ListeMvt.AddEntity(ligneConsultationMvtUI);
				}
			}
		}

		/// <summary>
		/// Edits the current line in place, opening an edit with BeginEdit before the copies. Only
		/// the date, label, both quantities and the debit amount are taken from the window.
		/// </summary>
		private void ModifierMouvementLibre()
		{
			if (ControlerModificationMouvementLibre(PeriodeCompleteConsultation, DernierFiltreGLAnalytiqueApplique))
			{
				LigneConsultationMvtUI ligneConsultationMvtUI = CurrentItem.ListeMvt.CurrentItem.UpdatingEntity;
				LigneConsultationMvtUI ligneConsultationMvtUIAIntegrer = AfficherFenetreSaisieMouvementLibre(ligneConsultationMvtUI);
				if (ligneConsultationMvtUIAIntegrer != null)
				{
					CurrentItem.ListeMvt.CurrentItem.BeginEdit();
					CurrentItem.ListeMvt.CurrentItem.Date = ligneConsultationMvtUIAIntegrer.Date;
					CurrentItem.ListeMvt.CurrentItem.Libelle = ligneConsultationMvtUIAIntegrer.Libelle;
					CurrentItem.ListeMvt.CurrentItem.Quantite1 = ligneConsultationMvtUIAIntegrer.Quantite1;
					CurrentItem.ListeMvt.CurrentItem.Quantite2 = ligneConsultationMvtUIAIntegrer.Quantite2;
					CurrentItem.ListeMvt.CurrentItem.MontantDebit = ligneConsultationMvtUIAIntegrer.MontantDebit;
				}
			}
		}

		/// <summary>
		/// The window is set up with DernierFiltreApplique, while the checks before it use
		/// DernierFiltreGLAnalytiqueApplique.
		/// </summary>
		private LigneConsultationMvtUI AfficherFenetreSaisieMouvementLibre(LigneConsultationMvtUI ligneConsultationMvtUI)
		{
			ParametreSaisieMouvementLibreUI ParametreSaisieMouvementLibreUI = ConsultationGLAnalytiqueUIRules.InitialiserParametreSaisieMouvementLibre(ligneConsultationMvtUI, LigneParamStocksApproGLCompte, DernierFiltreApplique, FormatPU, Compte);
			return UIFormProxy<SaisieMouvementLibreGLAnalytiqueFormProxy>.Instance.ShowModale(ParametreSaisieMouvementLibreUI);
		}

		/// <summary>
		/// Removes the current line only when its entry is found and the stock module is open for
		/// that entry's fiscal year. A null entry does nothing and shows no message.
		/// </summary>
		private void SupprimerMouvementLibre()
		{
			EcritureConsultationMvtUI ecriture = ObtenirEcritureUI(CurrentItem.ListeMvt.CurrentItem.EcritureId);
			if(ecriture != null && ControlerSuppressionMouvementLibre(ecriture.ExerciceId))
            {
				CurrentItem.ListeMvt.RemoveCurrentItem();
			}
		}

		#endregion

		#region Controles

		/// <summary>
		/// Two checks run in order. First, whether a full period exists is passed as a boolean,
		/// together with the filter, to a rule that decides if every movement of the period is
		/// shown. Second, the stock module must not be closed for that period's fiscal year. Each
		/// failure shows its own warning.
		/// </summary>
		private bool ControlerModificationMouvementLibre(Periodes.Periode periodeCompleteConsultation, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
		{
			bool res = true;
			if (!ConsultationGLAnalytiqueUIRules.SontTousMouvementsPeriodePresents(periodeCompleteConsultation != null, filtresConsultationMvtGLAnalytique))
			{
				res = false;
				DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurModifMvtLibreImpossiblePeriodeIncomplete"));
			}
			else if (EstModuleStockClos(periodeCompleteConsultation.ExerciceId))
            {
				res = false;
				DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurModifMvtLibreImpossibleModuleStockClos"));
			}
			
			return res;
		}

		/// <summary>
		/// Deletion only checks that the stock module is open for the given fiscal year.
		/// </summary>
		private bool ControlerSuppressionMouvementLibre(Guid exerciceId)
		{
			bool res = true;
			if (EstModuleStockClos(exerciceId))
			{
				res = false;
				DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurSupprMvtLibreImpossibleModuleStockClos"));
			}

			return res;
		}

		/// <summary>
		/// Every selected line must be in the fiscal year of the first one. The first mismatch
		/// shows a warning and ends the loop. For example, lines in years A, A, B fail at the third
		/// line and no confirmation is asked. An empty selection makes First throw.
		/// </summary>
		private static bool ControlerMultiSelectionPourAffectation(IEnumerable<LigneConsultationMvtUIView> listeMvtSelectionne, Guid axeCibleId)
		{
			bool res = true;
			bool axeDejaReparti = false;
			Guid premierExerciceDeLaSelectionId = listeMvtSelectionne.First().Ecriture.ExerciceId;
			foreach (LigneConsultationMvtUIView ligneView in listeMvtSelectionne)
			{
				if(!GuidHelper.IsEqual(premierExerciceDeLaSelectionId, ligneView.Ecriture.ExerciceId))
				{
					res = false;
					DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurMultiSelectionMultiExercices"));
					break;
				}
				// Once a line is found with existing affectations on the target axis, later lines
				// are no longer checked.
				if (!axeDejaReparti)
				{
					axeDejaReparti = ligneView.AffectationsAnalytique.FirstOrDefault(a => GuidHelper.IsEqual(a.AxeId, axeCibleId) && a.ListeAffectations.Count > 0) != null;
				}
			}
			// Asks for confirmation only when all years match and the target axis is already
			// split. Cancel refuses, and any other answer allows the affectation.
			if(res && axeDejaReparti && DialogBox.Confirm(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgConfirmationMultiSelectionRepartition")) == MessageBoxResult.Cancel)
            {
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Single-line overload: wraps the line in a list and calls the list overload with the same
		/// context and movement type.
		/// </summary>
		private void CompleterContexteRepartition(IInformationsRepartitionAnalytiqueUI contexteSaisieRepartition, LigneConsultationMvtUI listeLigneMvtUI, TypeMouvementStockAppro? typeMouvementStockAppro)
		{
			CompleterContexteRepartition(contexteSaisieRepartition, new List<LigneConsultationMvtUI>() { listeLigneMvtUI }, typeMouvementStockAppro);
		}

		#endregion
	}
}

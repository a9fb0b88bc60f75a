/*
 * Handles the comment lines of the control-file consultation grid: deleting or blanking a comment,
 * toggling its flags, and opening the modal dialogs that show comments from the previous period or
 * the exercise. Almost every method works on CurrentItems.CurrentItem, so the current grid row
 * must be set before calling them. Period and exercise ids come from Filtres until a filter has
 * been applied, and from DernierFiltreApplique after that. The bool properties drive which
 * comment, question and worksheet actions are shown, and OuvrirModaleCommentairePeriode builds a
 * trimmed grid layout for the dialog through DonnerFormatStateCommentairePeriode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IPW = Lanlavik.Progiciel.Windows;
using System.Xml.Serialization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using System.Windows.Controls;
using Lanlavik.Data.FormatState;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
                                                            IPerioBrancheManager<DossierControleBrancheUI>,
                                                            FiltresEvoluesCompta.IFournisseurUtilisateur,
                                                            IInfoBrancheConsultation,
                                                            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.IFournisseurCommentairesCompteUI,
                                                            LibrairiesTechniques.Notifications.INotificationModule,
                                                            IContexteInitialiseur<ContexteInformationRevision>,
                                                            IVueModule
    {
        #region Propriétes

        /// <summary>
        /// La suppression d'un point dans le tableau des résultats .
        /// </summary>
        private void SupprimerCommentaire()
        {
            //recherche si le commentaire supprimé était un point supervision
            Boolean SuppressionPointSupervision = false;
            // A supervision deletion needs two things: the chapter is flagged as supervision and
            // the user holds Update rights on revision supervision. A null flag leaves it false.
            // The result is passed to EstModificationViewAutorisee.
            if (CurrentItems.CurrentItem.ChapitreEstSupervision.HasValue)
            {
                SuppressionPointSupervision = CurrentItems.CurrentItem.ChapitreEstSupervision.Value &&
                    FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Revision.RevisionSupervision) == RightType.Update;
            }

            //On sauvegarde cet identifiant pour savoir si une édition est terminé afin de redéclencher un create ou un delete
            bool aSupprimeLignesCommentaireAjoute = false;

            if (IsEditing)
            {
                // Identity and order are captured before CancelEdit. Afterwards, a different
                // current row shows that the cancel removed a comment line that was being added.
                Guid idFonctionnel = CurrentItems.CurrentItem.IdFonctionnel;
                Int32 ordre = CurrentItems.CurrentItem.Ordre.GetValueOrDefault();

                CancelEdit();

                // Example: cancelling a new line with Ordre 3 that disappears makes the current
                // row differ. The flag becomes true and the deletion below is skipped.
                aSupprimeLignesCommentaireAjoute = (!GuidHelper.IsEqual(CurrentItems.CurrentItem.IdFonctionnel, idFonctionnel) || CurrentItems.CurrentItem.Ordre.GetValueOrDefault() != ordre);

                if (aSupprimeLignesCommentaireAjoute)
                {
                    // Selects the row with the same functional id and the previous order, such as
                    // Ordre 2 after Ordre 3 was dropped. If no such row exists, the current row
                    // stays as it is.
                    DossierControleBrancheUIView brancheView = DonnerBrancheView(idFonctionnel, ordre - 1);
                    if (brancheView != null)
                        CurrentItems.MoveCurrentTo(brancheView);
                }

            }

			if (!aSupprimeLignesCommentaireAjoute)
			{
				// Deletion goes ahead only when the business result passes CheckBusinessResult and
				// its value grants the change. Otherwise nothing is changed or saved.
				BusinessResult<bool> result = EstModificationViewAutorisee(SuppressionPointSupervision, false);
				if (CheckBusinessResult(result) && result.Value)
				{
					// When the first comment (Ordre 1, where a missing Ordre counts as 0 and fails
					// this test) has no following comment, the row is kept and only blanked. This
					// leaves the branch line visible in the grid. Any other comment row is removed
					// outright.
					if (CurrentItems.CurrentItem.Ordre.GetValueOrDefault() == 1 && DonnerCommentaireSuivant(CurrentItems.CurrentItem.Entity) == null)
					{
						//On mets le commentaire ligne à zéro
						if (!CurrentItems.CurrentItem.Commentaire.IsEditing) CurrentItems.CurrentItem.Commentaire.BeginEdit();
						// ReinitialiserCommentaireView writes into Commentaire, so the edit must
						// already be open. The line above makes sure of that.
						ReinitialiserCommentaireView();
					}
					else
					{
						CurrentItems.RemoveCurrentItem();
					}
					// The flag is raised only while the save runs, so the save sees this as a
					// deletion. The finally block lowers it again even if SaveExecutedDefault
					// throws.
					this.casSuppressionIgnorerCtrlCommentaireValidateView = true;
					try
					{
						Manager.SaveExecutedDefault(this);
					}
					finally
					{
						this.casSuppressionIgnorerCtrlCommentaireValidateView = false;
					}
				}
			}

			// Rafraichir pour mettre à jour les données calculées
			CurrentItems.Refresh();
        }

        /// <summary>
        /// Resets every field of the current row's comment to a blank state and marks the row as
        /// having no comment. The creation date is set to DateCreationFictive rather than null.
        /// Callers must open an edit on Commentaire before calling this.
        /// </summary>
        private void ReinitialiserCommentaireView()
        {
            CurrentItems.CurrentItem.Commentaire.TypePointEnSuspens = null;
            CurrentItems.CurrentItem.Commentaire.CommentaireOrigineId = null;
            CurrentItems.CurrentItem.Commentaire.CommentaireEnReponseAId = null;
            CurrentItems.CurrentItem.Commentaire.NoOrdre = 0;

            CurrentItems.CurrentItem.Commentaire.DtCreation = DateCreationFictive;
            CurrentItems.CurrentItem.Commentaire.UtilisateurCreationCommentaire = null;
            CurrentItems.CurrentItem.Commentaire.DtModif = null;
            CurrentItems.CurrentItem.Commentaire.UtilisateurModifCommentaire = null;

            CurrentItems.CurrentItem.Commentaire.EstCommentaireClient = false;
            CurrentItems.CurrentItem.Commentaire.EstImportant = false;
            CurrentItems.CurrentItem.Commentaire.EstModifiable = false;
            CurrentItems.CurrentItem.Commentaire.Montant = null;

            CurrentItems.CurrentItem.Commentaire.EstNoteSynthese = false;
            CurrentItems.CurrentItem.Commentaire.EstReportN1 = false;
            CurrentItems.CurrentItem.Commentaire.EstExcluEditionDossierAnnuel = false;

            CurrentItems.CurrentItem.Commentaire.EstSupervision = false;
            CurrentItems.CurrentItem.Commentaire.TypePointEnSuspensString = null;

            CurrentItems.CurrentItem.PossedeCommentaire = false;
            CurrentItems.CurrentItem.Commentaire.Commentaire = String.Empty;
        }

        /// <summary>
        /// Flips the "excluded from annual edition" flag of the current comment. A null value stays
        /// null and true and false swap. Rows of the Comptabilite or Fiscalite branch types are
        /// left untouched. An edit is opened first when none is in progress.
        /// </summary>
        public void MAJEstReprisEditionDossierAnnuel()
        {
            if (CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Comptabilite && CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Fiscalite)
            {
                if (!CurrentItems.CurrentItem.Commentaire.IsEditing)
                {
                    CurrentItems.CurrentItem.Commentaire.BeginEdit();
                }
                CurrentItems.CurrentItem.Commentaire.EstExcluEditionDossierAnnuel = CurrentItems.CurrentItem.Commentaire.EstExcluEditionDossierAnnuel == null ? (bool?)null : !CurrentItems.CurrentItem.Commentaire.EstExcluEditionDossierAnnuel;
            }
        }

        /// <summary>
        /// Flips the "important" flag of the current comment with the same rules: null stays null,
        /// Comptabilite and Fiscalite rows are skipped, and an edit is opened if needed.
        /// </summary>
        public void MAJEstPointImportant()
        {
            if (CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Comptabilite && CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Fiscalite)
            {

              if (!CurrentItems.CurrentItem.Commentaire.IsEditing)
              {
                  CurrentItems.CurrentItem.Commentaire.BeginEdit();
              }

              CurrentItems.CurrentItem.Commentaire.EstImportant = CurrentItems.CurrentItem.Commentaire.EstImportant == null ? (bool?)null : !CurrentItems.CurrentItem.Commentaire.EstImportant;

            }
            
        }

        /// <summary>
        /// Flips the "synthesis note" flag of the current comment. A null value stays null,
        /// Comptabilite and Fiscalite rows are ignored, and an edit is opened if needed.
        /// </summary>
        public void MAJEstNoteSynthese()
        {
            if (CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Comptabilite && CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Fiscalite)
            {

                if (!CurrentItems.CurrentItem.Commentaire.IsEditing)
                {
                    CurrentItems.CurrentItem.Commentaire.BeginEdit();
                }

                CurrentItems.CurrentItem.Commentaire.EstNoteSynthese = CurrentItems.CurrentItem.Commentaire.EstNoteSynthese == null ? (bool?)null : !CurrentItems.CurrentItem.Commentaire.EstNoteSynthese;

            }
            
        }

        /// <summary>
        /// Flips the "reported to N+1" flag of the current comment. A null value stays null, and
        /// the rule on branch types and opening an edit is the same as for the other toggles.
        /// </summary>
        public void MAJEstPointReportable()
        {
            if (CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Comptabilite && CurrentItems.CurrentItem.BrancheType != ProgTrvBrancheType.Fiscalite)
            {
                if (!CurrentItems.CurrentItem.Commentaire.IsEditing)
                {
                    CurrentItems.CurrentItem.Commentaire.BeginEdit();
                }

                CurrentItems.CurrentItem.Commentaire.EstReportN1 = CurrentItems.CurrentItem.Commentaire.EstReportN1 == null ? (bool?)null : !CurrentItems.CurrentItem.Commentaire.EstReportN1;
            }
            
        }

		public ViewCommand OuvrirCommentairePMoins1Command
		{
			get { return this.GetValue(OuvrirCommentairePMoins1CommandProperty); }
		}

		/// <summary>
		/// Opens the previous-period comment dialog for the current row. Passing false selects the
		/// P-1 path in OuvrirModaleCommentairePeriode.
		/// </summary>
		private static void OuvrirCommentairePMoins1CommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			e.EntityView.OuvrirModaleCommentairePeriode(e.EntityView.CurrentItems.CurrentItem, false);
		}

		public ViewCommand OuvrirCommentaireExerciceCommand
		{
			get { return this.GetValue(OuvrirCommentaireExerciceCommandProperty); }
		}

		/// <summary>
		/// Opens the exercise comment dialog for the current row. Passing true selects the exercise
		/// path and its reload on OK.
		/// </summary>
		private static void OuvrirCommentaireExerciceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
		{
			e.EntityView.OuvrirModaleCommentairePeriode(e.EntityView.CurrentItems.CurrentItem, true);
		}

        /// <summary>
        /// Returns null when the period load fails or finds nothing. OuvrirModaleCommentairePeriode
        /// then opens no dialog.
        /// </summary>
        private Guid? ObtenirExerciceIdDeLaPeriode(Guid periodeId)
        {
            var periode = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periodeId);
            return CheckBusinessResult(periode) && periode.Value != null ? periode.Value.ExerciceId : (Guid?)null;
        }

        private void OuvrirModaleCommentairePeriode(DossierControleBrancheUIView brancheView, Boolean estCommentaireExercice)
        {
            // Each kind of dialog has its own availability check, and nothing happens when the
            // requested one is not consultable.
            if (estCommentaireExercice && EstModaleCommentaireExerciceConsultable || !estCommentaireExercice && EstModaleCommentairePMoins1Consultable)
            {
                var ccfs = DonnerFormatStateCommentairePeriode();
                var idPeriodeComm = EvaluerPeriodeCommentaireId();
                var idPeriodeSitu = EvaluerPeriodeCommentaireSituationId();
                var idExercice = ObtenirExerciceIdDeLaPeriode(idPeriodeComm);

                // A null or empty exercise id stops here without any message.
                if (!GuidHelper.IsNullOrEmpty(idExercice))
                {
                    // Converts the branch entity into account comments for the computed exercise,
                    // comment period and situation period. It also passes whether the application
                    // runs in single-company mode.
                    CommentairesCompteUI commentairesCompte = ProgTrvBrancheUITransformation.DossierControlBrancheUIVersCommentairesCompteUI(
                                                    brancheView.Entity, ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MonoSociete, idExercice.Value, idPeriodeComm, idPeriodeSitu);

                    BusinessResult<ParamCommentaireModale> resultCommentaire = ConsultationBalanceUIRules.ChargementViewCommentairePrec(this, commentairesCompte, estCommentaireExercice, DonnerPeriodePmoins1(), ccfs,
                                                                                UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);

                    // CheckBusinessResult handles a failed load, and this method just returns.
                    if (!CheckBusinessResult(resultCommentaire))
                        return;

                    if (!estCommentaireExercice)
                    {
                        AfficherModaleCommentairePeriode(resultCommentaire.Value);
                    }
                    else
                    {
                        AfficherModaleCommentaireExercice(resultCommentaire.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the comment dialog for the exercise.
        /// </summary>
        private void AfficherModaleCommentaireExercice(ParamCommentaireModale paramCommentaireModale)
        {
            // Any row edit in progress is ended before the modal opens. This keeps pending grid
            // changes from overlapping with what the dialog does.
            if (CurrentItems.IsEditing)
            {
                CurrentItems.EndEdit();
            }

            var result = CommentairePeriodePrecedenteFormProxy.Instance.ShowDialog(paramCommentaireModale, DialogHostButton.OKCancel);

            if (result != DialogResult.OK)
                return;

            //on recharge sans le purger les données filtrées pour avoir des infos sur la période b.core
            ActualiserDossierControle(false, false);
        }

        /// <summary>
        /// The previous-period dialog is shown only when there are previous comments to show. Its
        /// result is ignored and no reload follows, unlike the exercise dialog.
        /// </summary>
        private static void AfficherModaleCommentairePeriode(ParamCommentaireModale paramCommentaireModale)
        {
            if (paramCommentaireModale.CommentairesCompteUIPrecedent != null)
                CommentairePeriodePrecedenteFormProxy.Instance.ShowDialog(paramCommentaireModale, DialogHostButton.OKCancel);
        }

        /// <summary>
        /// Picks the period the comments relate to, checking in order: the situation period in the
        /// filters before any filter has been applied, then the situation period of the last
        /// applied filter, then that filter's PeriodeId. Filtres.PeriodeId is the final fallback.
        /// </summary>
        private Guid EvaluerPeriodeCommentaireId()
        {
            // On est soit sur le premier chargement, soit sur le lancement de la consultation
            //  => on travaille à partir des filtres, PeriodeSituationId en priorité
            if (DernierFiltreApplique == null && Filtres != null && !GuidHelper.IsNullOrEmpty(Filtres.PeriodeSituationId))
            {
                return Filtres.PeriodeSituationId.Value;
            }
            // On est en post recalcul/filtre
            //  => on utilise PeriodeSituationId stockée sur le dernier filtre appliqué, si possible
            else if (DernierFiltreApplique != null && !GuidHelper.IsNullOrEmpty(DernierFiltreApplique.PeriodeSituationId))
            {
                return DernierFiltreApplique.PeriodeSituationId.Value;
            }
            // On est en création de nouvel exercice
            //  => on prend l'identifiant de la période stockée sur le dernier filtre appliqué
            else if (DernierFiltreApplique != null)
            {
                return DernierFiltreApplique.PeriodeId;
            }
            else
            {
                return Filtres.PeriodeId;
            }
        }

        /// <summary>
        /// Gives the situation period under the same first two rules as
        /// EvaluerPeriodeCommentaireId. Because the starting value is Guid.Empty, callers get Empty
        /// and never null when neither rule applies.
        /// </summary>
        private Guid? EvaluerPeriodeCommentaireSituationId()
        {
            Guid? periodeCommentaireSituationId = Guid.Empty;

            // On est soit sur le premier chargement, soit sur le lancement de la consultation
            //  => on travaille à partir des filtres, PeriodeSituationId en priorité
            if (DernierFiltreApplique == null && Filtres != null && !GuidHelper.IsNullOrEmpty(Filtres.PeriodeSituationId))
            {
                periodeCommentaireSituationId = Filtres.PeriodeSituationId;
            }
            // On est en post recalcul/filtre
            //  => on utilise PeriodeSituationId stockée sur le dernier filtre appliqué, si possible
            else if (DernierFiltreApplique != null && !GuidHelper.IsNullOrEmpty(DernierFiltreApplique.PeriodeSituationId))
            {
                periodeCommentaireSituationId = DernierFiltreApplique.PeriodeSituationId;
            }

            return periodeCommentaireSituationId;
        }

        /// <summary>
        /// Builds the format state for the comment dialog from the module's main format state. It
        /// looks for the data grid state named NomFormatStateDossierControle, renames it to
        /// "xDtGdCommentaire" and trims its columns. With no form or no states, it returns an empty
        /// state with no name and no children list.
        /// </summary>
        private ContentControlFormatState DonnerFormatStateCommentairePeriode()
        {
            ContentControlFormatState ctrlFormatState = new ContentControlFormatState();

            if (this.UIFormMetier != null)
            {
                MainFormatState mainStateControl = this.UIFormMetier.FormatStateManager.GetFormatState();

                if (mainStateControl != null && mainStateControl.FormatStates != null && mainStateControl.FormatStates.HasElement())
                {
                    ctrlFormatState.ChildrenFormatState = new System.Collections.Generic.List <FormatStateElementBase>();
                    
                    // The grid state found here is the object inside the main format state, so the
                    // renaming below and the column changes in DonnerColonneFormatState change
                    // that entry as well.
                    var ffsDataGridCommentaire = mainStateControl.FormatStates.Where(ccfs => ccfs is ExtendedDataGridFormatState &&
                        string.Equals(ccfs.Name, NomFormatStateDossierControle))
                        .FirstOrDefault();
                    if (ffsDataGridCommentaire != null)
                        ffsDataGridCommentaire.Name = "xDtGdCommentaire";

                    ctrlFormatState.Name = NomFormatStateCommentaire;
                    
                    if (ffsDataGridCommentaire != null)
                        ctrlFormatState.ChildrenFormatState.Add(DonnerColonneFormatState(ffsDataGridCommentaire));
                }
            }

            return ctrlFormatState;
        }

        /// <summary>
        /// Keeps only the twelve comment-related columns and gives them fixed orders 0 through 11.
        /// Two columns are renamed for the dialog: "xColCommentaire" becomes "xColonneCommentaire"
        /// at order 0, and "xColonneEtatResolution" becomes "xColonnePointEnSuspens" at order 7.
        /// The caller passes only ExtendedDataGridFormatState instances, which the casts rely on.
        /// </summary>
        private static FormatStateElementBase DonnerColonneFormatState(FormatStateElementBase ctrlFormatState)
        {
            List<ExtendedDataGridColumnFormatState> lstFormatStateColonneASupprimer = new List<ExtendedDataGridColumnFormatState>();

            foreach (ExtendedDataGridColumnFormatState edgcfs in (ctrlFormatState as ExtendedDataGridFormatState).ColumnFormatStates)
            {

                if (Object.Equals(edgcfs.Name, "xColCommentaire"))
                {
                    edgcfs.Name = "xColonneCommentaire";
                    edgcfs.Order = 0;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneMontant"))
                {
                    edgcfs.Order = 1;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneReprisAnnuel"))
                {
                    edgcfs.Order = 2;
                }
                else if (Object.Equals(edgcfs.Name, "xColonnePointImportant"))
                {
                    edgcfs.Order = 3;
                }
                else if (Object.Equals(edgcfs.Name, "xColonnePointReportable"))
                {
                    edgcfs.Order = 4;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneNoteDeSynthese"))
                {
                    edgcfs.Order = 5;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneLkTypePointEnSuspens"))
                {
                    edgcfs.Order = 6;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneEtatResolution"))
                {
                    edgcfs.Name = "xColonnePointEnSuspens";
                    edgcfs.Order = 7;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneDtCreation"))
                {
                    edgcfs.Order = 8;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneCreePar"))
                {
                    edgcfs.Order = 9;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneDtModification"))
                {
                    edgcfs.Order = 10;
                }
                else if (Object.Equals(edgcfs.Name, "xColonneModifiePar"))
                {
                    edgcfs.Order = 11;
                }
                else
                {
                    // Unknown columns are collected and removed after the loop, because removing
                    // them during the foreach would change the collection being enumerated.
                    lstFormatStateColonneASupprimer.Add(edgcfs);
                }
            }

            if (lstFormatStateColonneASupprimer.HasElement())
                (ctrlFormatState as ExtendedDataGridFormatState).ColumnFormatStates.RemoveRange(lstFormatStateColonneASupprimer);

            return ctrlFormatState;
        }

		[DependOn("CurrentItems.CurrentItem.IdFonctionnelCycle")]
		[DependOn("CurrentItems.CurrentItem.IdFonctionnelChapitre")]
		[DependOn("CurrentItems.CurrentPosition")]
		public bool EstModaleCommentairePMoins1Consultable
		{
			get
			{
                // The P-1 dialog needs a current row that belongs to both a cycle and a chapter,
                // meaning both functional ids are non-empty.
                if (CurrentItems.CurrentItem != null && !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnelCycle) && !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.IdFonctionnelChapitre))
                {
                    return true;
                }

                return false;
			}
		}

		[DependOn("EstModaleCommentairePMoins1Consultable")]
        [DependOn("DernierFiltreApplique.PeriodeId")]
        [DependOn("Filtres.PeriodeId")]
		public bool EstModaleCommentaireExerciceConsultable
		{
			get
			{
				// The exercise dialog needs everything the P-1 dialog needs, plus a situation
				// context. Before filtering, that means a situation period in the filters. After
				// filtering, it means a period on the last applied filter.
				if (EstModaleCommentairePMoins1Consultable)
				{
                    // On est soit sur le premier chargement, soit sur le lancement de la consultation
                    //  => on travaille à partir des filtres, PeriodeSituationId en priorité
                    if (DernierFiltreApplique == null && Filtres != null && !GuidHelper.IsNullOrEmpty(this.Filtres.PeriodeSituationId) ||
                        // On est en post recalcul/filtre
                        //  => on utilise la période stockée sur le dernier filtre appliqué
                        DernierFiltreApplique != null && !GuidHelper.IsNullOrEmpty(DernierFiltreApplique.PeriodeId))
					{
                        // The period loaded is _dernierPeriodeIdApplique, not one of the ids
                        // tested above. The dialog is allowed only if that period exists and is a
                        // situation.
                        BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> periodeCourante = this.PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, _dernierPeriodeIdApplique);
						CheckBusinessResult(periodeCourante);

						return periodeCourante.Value != null && periodeCourante.Value.EstSituation;
					}
				}
				return false;
			}
		}

        [DependOn("EstConsultationModifiable")]
        [DependOn("EstModaleCommentairePMoins1Consultable")]
        public bool EstActionSeparatorCommentaireVisible
        {
            get
            {
                // The comment separator shows when the consultation can be modified or when the
                // P-1 comment dialog is available.
                return EstConsultationModifiable || EstModaleCommentairePMoins1Consultable;
            }
        }

        [DependOn("EstAjoutQuestionSpecifiqueDossierAutorise")]
        [DependOn("EstGestionQuestionSpecifiqueDossierAutorisee")]
        public bool EstActionSeparatorQuestionVisible
        {
            get
            {
                // The question separator shows when at least one of the specific-question actions
                // is allowed.
                return EstAjoutQuestionSpecifiqueDossierAutorise || EstGestionQuestionSpecifiqueDossierAutorisee;
            }
        }

        [DependOn("EstAjoutQuestionSpecifiqueDossierAutorise")]
        [DependOn("EstGestionQuestionSpecifiqueDossierAutorisee")]
        public bool EstActionSeparatorFeuilTrvVisible
        {
            get
            {
                // The worksheet separator shows when adding or duplicating a worksheet in the file
                // is allowed.
                return EstAjoutFeuilDossierAutorise || EstDuplicationFeuilDossierAutorise;
            }
        }

		public bool estSituationPeriodeP
		{
			get;
			set;
		}

        /// <summary>
        /// Returns the change to the count of blocking anomalies caused by the visa change on one
        /// row. The row must have an active, blocking coherence control and a visa that differs
        /// from its initial value.
        /// </summary>
        private static Int32 DonnerCompteurAnomalieBloquant(DossierControleBrancheUI entite)
        {
            if (entite.EstActifCtrlCoherence && entite.EstCtrlBloquant)
            {
                // Example: moving from null or any other state to EnAnomalie gives +1. Moving from
                // an initial EnAnomalie to another state gives -1. A change between two
                // non-anomaly states gives 0.
                if (entite.EtatVisaInitial != entite.EtatVisa)
                {
                    if (entite.EtatVisa == EtatVisa.EnAnomalie)
                    {
                        return 1;
                    }
                    else if (entite.EtatVisaInitial.HasValue && entite.EtatVisaInitial.Value == EtatVisa.EnAnomalie)
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        #endregion
    }
}

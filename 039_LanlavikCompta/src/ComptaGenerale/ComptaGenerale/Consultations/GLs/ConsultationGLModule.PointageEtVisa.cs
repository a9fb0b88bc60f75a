/*
 * Handles pointage (marking movements as reconciled) and account visas inside the general-ledger
 * consultation. Opening pointage shows the pointage panel and hides the account comment; leaving
 * it reverses that and clears the balances and dates held on CurrentItem.Rapprochement. Ticking or
 * unticking a movement's P column goes through VerifierPointageModifiable, a chain of
 * BusinessResult checks that stops at the first error. PointageUIManager holds the shared pointage
 * state (current date, selections, flags) that these methods read and update. The visa methods
 * build a new CptPerioVisa for the consulted account and period, and set the visa and supervision
 * icons from loaded visas.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using RapprochementView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.RapprochementView;

    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        #region Methodes privées
        /// <summary>
        /// Ends pointage consultation by hiding the panel and nulling the seven reconciliation
        /// fields through SetValueWithoutEdit. The account comment is shown again only if
        /// AfficherPanelPointage hid it and set DoitReafficherCommentaire. The manager is told to
        /// leave consultation mode last, after the view is reset.
        /// </summary>
        private void QuitterConsultationPointage()
        {
            this.VisibilitePanelPointage = Visibility.Collapsed;
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditAObtenirProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitAObtenirProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.CommentaireProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateModificationProperty, null);
            this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateRapprochementProperty, null);
            if (this.PointageUIManager.DoitReafficherCommentaire)
            {
                this.EstAfficheCommentaireCompte = true;
            }

            this.PointageUIManager.DesactiverConsultationPointage();
        }
        

        /// <summary>
        /// Lowers the computed balances by the given amounts. Each side changes only when both the
        /// amount and the current balance have a value. Example: SoldeCreditCalcule 500 with
        /// montantCredit 120 becomes 380, while a null montantDebit leaves the debit balance
        /// untouched.
        /// </summary>
        private void SoustraireSoldesPointes(decimal? montantCredit, decimal? montantDebit)
        {
            if (montantCredit.HasValue && this.CurrentItem.Rapprochement.SoldeCreditCalcule.HasValue)
            {
                this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, this.CurrentItem.Rapprochement.SoldeCreditCalcule - montantCredit);
            }

            if (montantDebit.HasValue && this.CurrentItem.Rapprochement.SoldeDebitCalcule.HasValue)
            {
                this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, this.CurrentItem.Rapprochement.SoldeDebitCalcule - montantDebit);
            }
        }

        /// <summary>
        /// Starts a new pointage for the ticked row, except when the reconciliation assistant is
        /// active, where it does nothing and returns OK. Any result other than OK from the date
        /// dialog means the user gave up, and the caller receives that result.
        /// </summary>
        private DialogResult CreerPointage(LigneConsultationMvtUIView mouvementPointe)
        {
            var dialogResult = DialogResult.OK;
            if (!EstAssistantRapprochementActif)
            {
                this.PointageUIManager.ActiverPointage();
                
                // The dialog receives whether the current reconciliation is a TVA one. On OK,
                // datePointage is assumed to carry a value, because the else branch reads
                // datePointage.Value.
                dialogResult = UIFormProxy<SaisieDatePointageFormProxy>.Instance.OuvrirSaisieDatePointage(out var datePointage, this.CurrentItem.Rapprochement.EstRapprochementTVA.Value);
                if (dialogResult != DialogResult.OK)
                {
                    // On cancel, pointage is turned off again and the row's P box is unticked, so
                    // no partial selection remains.
                    this.PointageUIManager.DesactiverPointage();
                    mouvementPointe.EstSelectionP = false;
                }
                else
                {
                    // Movements already pointed at the chosen date are selected as well. The
                    // pointage counts as a modification in progress only when at least one was
                    // found.
                    if (this.SelectionnerOuDeselctionneMvtsADatePointage(datePointage.Value, true) > 0)
                    {
                        this.PointageUIManager.EstModificationPointageEnCours = true;
                    }

                    this.CurrentItem.Rapprochement.SetValueWithoutEdit(RapprochementView.DateRapprochementProperty, datePointage);
                    // The colour counter is incremented and the row is recorded as newly pointed.
                    // VerifierColonnePDeselectionnable uses ListeNouveauMvtSelectionne to skip its
                    // TVA-period check for rows added in this session.
                    mouvementPointe.CompteurCouleurDatePointage++;
                    this.PointageUIManager.AjouterNouveauMvtPointe(mouvementPointe.Id);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Adds to the computed balances the totals of movements pointed before a reference date.
        /// The reference is the current reconciliation date or, when there is none, the latest
        /// known pointage date moved one day later. Example: a latest date of 31/03 gives a
        /// reference of 01/04. With no dates at all, nothing is added.
        /// </summary>
        private void CalculerSoldesPointesPointageAnterieurs()
        {
            var datePointageAnterieur = this.PointageUIManager.DateRapprochementEnCours;
            if (!this.PointageUIManager.DateRapprochementEnCours.HasValue)
            {
                datePointageAnterieur = this.DonnerDerniereDatePointage();
                if (datePointageAnterieur.HasValue)
                {
                    datePointageAnterieur = datePointageAnterieur.Value.AddDays(1);
                }
            }

            if (datePointageAnterieur.HasValue)
            {
                var listeInfoMvtPointes = this.PointageUIManager.DonnerMvtPointesAnterieureADate(datePointageAnterieur.Value);
                var soldeDebit = 0m;
                var soldeCredit = 0m;
                // Null amounts are skipped rather than counted as zero. Example: credits 100, null
                // and 50 sum to 150.
                foreach (var infoMvt in listeInfoMvtPointes)
                {
                    if (infoMvt.MontantCredit.HasValue)
                    {
                        soldeCredit += infoMvt.MontantCredit.Value;
                    }

                    if (infoMvt.MontantDebit.HasValue)
                    {
                        soldeDebit += infoMvt.MontantDebit.Value;
                    }
                }

                this.AdditionnerSoldesPointes(soldeCredit, soldeDebit);
            }
        }

        /// <summary>
        /// Returns the most recent pointage date, or null if the grouped list is empty or no group
        /// is dated. Each group is dated by its first entry only, so every entry in a group is
        /// treated as sharing that date.
        /// </summary>
        private DateTime? DonnerDerniereDatePointage()
        {
            DateTime? dateMax = null;
            if (!this.PointageUIManager.ListeInfoMvtOptimiseeParPointageId.IsNullOrEmpty())
            {
                foreach (var infomvt in this.PointageUIManager.ListeInfoMvtOptimiseeParPointageId)
                {
                    if (!infomvt.Value.IsNullOrEmpty() && infomvt.Value[0].DateRapprochement.HasValue)
                    {
                        // Keeps the larger date. Example: groups dated 28/02, 31/03 and 15/01 give
                        // 31/03.
                        if (!dateMax.HasValue || DateHelper.IsLessThan(dateMax, infomvt.Value[0].DateRapprochement))
                        {
                            dateMax = infomvt.Value[0].DateRapprochement.Value;
                        }
                    }
                }
            }

            return dateMax;
        }

        /// <summary>
        /// Acts only when the panel is collapsed, so a second call cannot reset
        /// DoitReafficherCommentaire once the comment has already been hidden.
        /// </summary>
        private void AfficherPanelPointage()
        {
            if (this.VisibilitePanelPointage == Visibility.Collapsed)
            {
                this.VisibilitePanelPointage = Visibility.Visible;
                // A visible account comment is hidden while the panel is open and flagged, so
                // QuitterConsultationPointage or CacherPanelPointageEtAfficherCommentaireCompte
                // can restore it.
                if (this.EstAfficheCommentaireCompte)
                {
                    this.PointageUIManager.DoitReafficherCommentaire = true;
                    this.EstAfficheCommentaireCompte = false;
                }
            }
        }

        /// <summary>
        /// Collects the current account's movements whose pointage date equals the given date
        /// according to DateHelper. Returns an empty list when there is no current item or no
        /// movements.
        /// </summary>
        private List<LigneConsultationMvtUIView> DonnerListeMvtParDatePointage(DateTime datePointage)
        {
            var listeMvtsPointesADatePointage = new List<LigneConsultationMvtUIView>();
            if (this.CurrentItem != null && !this.CurrentItem.ListeMvt.IsNullOrEmpty())
            {
                foreach (var mvt in this.CurrentItem.ListeMvt)
                {
                    if (DateHelper.IsEqualTo(mvt.DatePointage, datePointage))
                    {
                        listeMvtsPointesADatePointage.Add(mvt);
                    }
                }
            }

            return listeMvtsPointesADatePointage;
        }

        /// <summary>
        /// Validates a change to the P column. valeurPropose true means ticking and false means
        /// unticking. The direction-specific check runs only after the general authorisation chain
        /// has succeeded.
        /// </summary>
        private BusinessResult VerifierPointageModifiable(LigneConsultationMvtUIView mvtEnModification, bool valeurPropose)
        {
            var businessResult = new BusinessResult();
            businessResult.Merge(this.VerifierPointageAutorise(mvtEnModification));
            if (businessResult.IsSuccess)
            {
                if (valeurPropose)
                {
                    businessResult.Merge(this.VerifierColonnePSelectionnable(mvtEnModification));
                }
                else
                {
                    businessResult.Merge(this.VerifierColonnePDeselectionnable(mvtEnModification));
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Unticking is refused only while a pointage is in progress, for a row not added during
        /// this session, on a TVA reconciliation whose date is on or before the dossier's TVA
        /// reference date. In every other case the result stays successful.
        /// </summary>
        private BusinessResult VerifierColonnePDeselectionnable(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();
            if (this.PointageUIManager.EstPointageEnCours && !this.PointageUIManager.ListeNouveauMvtSelectionne.Contains(mouvement.Id))
            {
                var dateReferenceRapprochement = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateReferenceTVA;
                if (this.CurrentEntity.Rapprochement.EstRapprochementTVA && DateHelper.IsLessThanOrEqualTo(this.CurrentEntity.Rapprochement.DateRapprochement, dateReferenceRapprochement))
                {
                    businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurMvtNonDeselectionnable");
                }
            }

            return businessResult;
        }

        /// <summary>
        /// No check is made during mass pointage processing. Otherwise the rule applies once
        /// movements are already selected, or when the assistant is active with a current date. In
        /// that case, a row whose date differs from the current reconciliation date is rejected if
        /// consultation is active or the row is already pointed.
        /// </summary>
        private BusinessResult VerifierColonnePSelectionnable(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();
            if (!this.States.IsActive(this.PointageUIManager.EtatTraitementDeMassePointage))
            {
                if (!this.PointageUIManager.ListeMvtsSelectionnes.IsNullOrEmpty() || (this.EstAssistantRapprochementActif && this.PointageUIManager.DateRapprochementEnCours.HasValue))
                {
                    if (!DateHelper.IsEqualTo(mouvement.DatePointage, this.PointageUIManager.DateRapprochementEnCours))
                    {
                        if (this.PointageUIManager.EstConsultationPointage || mouvement.DatePointage.HasValue)
                        {
                            // The message names the expected date when one is known. Example: with
                            // a current date of 31/03, a row pointed on 28/02 gets the variant
                            // that includes 31/03.
                            if (this.PointageUIManager.DateRapprochementEnCours.HasValue)
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.ErreurSelectionMvtPointeDateDifferenteDu", this.PointageUIManager.DateRapprochementEnCours.ToShortDateString());
                            }
                            else
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.ErreurSelectionMvtPointeDateDifferente");
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Hides the pointage panel and brings back the comment if it was hidden. Unlike
        /// QuitterConsultationPointage, it clears no balances and leaves the manager's mode
        /// unchanged.
        /// </summary>
        private void CacherPanelPointageEtAfficherCommentaireCompte()
        {
            this.VisibilitePanelPointage = Visibility.Collapsed;
            if (this.PointageUIManager.DoitReafficherCommentaire)
            {
                this.EstAfficheCommentaireCompte = true;
            }
        }

        /// <summary>
        /// Runs the authorisation checks in a fixed order, and each runs only if the previous ones
        /// succeeded: movement on the consulted account, account type pointable, entry not from a
        /// provisionally closed prior exercise, period loaded, and entry class pointable in that
        /// period. The period is read from the data provider only when the first three checks pass.
        /// </summary>
        private BusinessResult VerifierPointageAutorise(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();

            businessResult.Merge(this.VerifierMvtPasCompteLie(mouvement));

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(VerifierPointageCompteAutorise(mouvement));

                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.VerifierMvtPasANProvisoire(mouvement));

                    if (businessResult.IsSuccess)
                    {
                        var resultatChargerPeriode = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(mouvement.Ecriture.DossierId, mouvement.Ecriture.PeriodeId);
                        businessResult.Merge(resultatChargerPeriode);

                        if (businessResult.IsSuccess)
                        {
                            // The period loaded for the entry's dossier and period ids is passed
                            // with the entry's class to decide whether the movement can be
                            // pointed.
                            if (!PointagesRules.DeterminerMvtPointable(mouvement.ClasseEcriture, resultatChargerPeriode.Value))
                            {
                                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurMvtNonPointable");
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Rejects movements whose account PointagesRules does not allow to be pointed. It reads no
        /// instance state, hence static.
        /// </summary>
        private static BusinessResult VerifierPointageCompteAutorise(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();
            if (!PointagesRules.DeterminerPointageAutorise(mouvement.CompteMouvement))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurCompteNonPointable");
            }

            return businessResult;
        }

        /// <summary>
        /// Rejects rows whose account id differs from the consulted account's id.
        /// </summary>
        private BusinessResult VerifierMvtPasCompteLie(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();
            if (!mouvement.CompteMouvement.Id.IsEqual(this.Compte.Id))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurCptLie");
            }

            return businessResult;
        }

        /// <summary>
        /// Applies only to entries from EcritureANouveau or OD. These are refused when the previous
        /// exercise of their dossier is provisionally closed. A failed lookup or a missing previous
        /// exercise lets the movement through.
        /// </summary>
        private BusinessResult VerifierMvtPasANProvisoire(LigneConsultationMvtUIView mouvement)
        {
            var businessResult = new BusinessResult();

            if (mouvement.Ecriture.ProvenanceEcriture.HasValue)
            {
                if (mouvement.Ecriture.ProvenanceEcriture.Value == ProvenanceEcriture.EcritureANouveau ||
                    mouvement.Ecriture.ProvenanceEcriture.Value == ProvenanceEcriture.OD)
                {
                    var critereFiltre = new FiltreExercice()
                    {
                        DossierId = mouvement.Ecriture.DossierId
                    };
                    var exercicePrecedentResult = ExerciceDataProvider.ObtenirExercicePrecedent(critereFiltre, mouvement.Ecriture.ExerciceId);
                    if (exercicePrecedentResult.IsSuccess && exercicePrecedentResult.Value != null)
                    {
                        if (exercicePrecedentResult.Value.EstClosProvisoire)
                        {
                            businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurMvtEcriANProvisoire");
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Finds the period used to load visas. A situation period from the last applied filter
        /// wins. Otherwise the non-situation period whose end date exactly equals the filter's
        /// DateFin is used. In that branch DateFin must have a value.
        /// </summary>
        private Guid? ObtenirPeriodeIdPourChargerVisa()
        {
            Guid? pPeriodeId = null;
            
            // Récupère le code période de situation s'il existe
            if (!this.DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty())
            {
                pPeriodeId = this.DernierFiltreApplique.PeriodeSituationId.Value;
            }
            else
            {
                // Récupère le code période correspondant à cette date fin
                var listePeriodesResultat = PeriodeDataProvider.ChargerListePeriode(this.DossierId);
                if (this.CheckBusinessResult(listePeriodesResultat))
                {
                    // CompareTo equal to zero means a full DateTime match, so a time part on
                    // either side would prevent a match.
                    var unePeriode = listePeriodesResultat.Value.Find(p => p.DtFin.CompareTo(this.DernierFiltreApplique.DateFin.Value) == 0 && !p.EstSituation);
                    if (unePeriode != null)
                    {
                        pPeriodeId = unePeriode.Id;
                    }
                }
            }

            // Si la période est trouvée, mettre à jour PeriodeId
            if (!pPeriodeId.IsNullOrEmpty())
            {
                // Side effect: PeriodeId is updated only when a period is found, and otherwise
                // keeps its previous value while null is returned.
                this.PeriodeId = pPeriodeId.Value;
            }

            return pPeriodeId;
        }

        /// <summary>
        /// Builds a new visa in the Vise state, stamped with the current time and the collaborator
        /// from the UI context. The withdrawal date is fixed at 1901-01-01 instead of null.
        /// </summary>
        private CptPerioVisa CreerCptVisa()
        {
            var visa = new CptPerioVisa
            {
                DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine,
                DossierId = this.DossierId,
                Id = Guid.NewGuid(),
                CompteId = this.CompteId,
                EtatVisa = EtatVisa.Vise,
                DtPoseVisa = DateTime.Now,
                UtilisateurPoseVisa = UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur,
                DtRetraitVisa = new DateTime(1901, 1, 1),
                OrigineVisa = OrigineVisa.SaisieEcriture
            };

            // Récupère l'id de la période
            if (this.DernierFiltreApplique != null && !this.DernierFiltreApplique.PeriodeSituationId.IsNullOrEmpty())
            {
                // A situation period from the last filter takes priority. Otherwise the visa uses
                // PeriodeId, the value that ObtenirPeriodeIdPourChargerVisa updates.
                visa.PeriodeId = this.DernierFiltreApplique.PeriodeSituationId.Value;
            }
            else
            {
                visa.PeriodeId = this.PeriodeId;
            }

            // A prestataire poses a client visa, and everyone else poses the cabinet visa Visa1.
            if (!this.EstPrestataire)
            {
                visa.TypeVisa = TypeVisa.Visa1;
            }
            else
            {
                visa.TypeVisa = TypeVisa.VisaClient;
            }

            return visa;
        }

        /// <summary>
        /// Takes the first visa of each type from the list. The main icon and tooltip come from the
        /// cabinet visa for non-prestataires and from the client visa for prestataires.
        /// </summary>
        private void ValoriserPropVisa(List<CptPerioVisa> listeVisa)
        {
            var visaCabinet = listeVisa.Find(p => p.TypeVisa.Equals(TypeVisa.Visa1));
            var visaClient = listeVisa.Find(p => p.TypeVisa.Equals(TypeVisa.VisaClient));
            var visaSupervision = listeVisa.Find(p => p.TypeVisa.Equals(TypeVisa.VisaSuperviseur));
            if (!this.EstPrestataire && visaCabinet != null)
            {
                this.IconeVisa = this.ValoriserIconeVisa(visaCabinet.EtatVisa);
                this.InfobulleVisa = RevisionsRules.FormaterInfobulle(visaCabinet, visaSupervision, this.PossedeIsarevise);
            }
            else if (this.EstPrestataire && visaClient != null)
            {
                // le compta prestataire
                this.IconeVisa = this.ValoriserIconeVisa(visaClient.EtatVisa);
                this.InfobulleVisa = RevisionsRules.FormaterInfobulle(visaClient, visaSupervision, this.PossedeIsarevise);
            }
            else
            {
                // With no matching visa, the icon shows NePasUtiliser and InfobulleVisa keeps
                // whatever value it held before.
                this.IconeVisa = this.ValoriserIconeVisa(EtatVisa.NePasUtiliser);
            }

            // Supervision state and icon are shown only for a prestataire with PossedeIsarevise
            // and a supervisor visa. Otherwise both are reset to NePasUtiliser.
            if (this.PossedeIsarevise && this.EstPrestataire && visaSupervision != null)
            {
                this.EtatSupervisa = visaSupervision.EtatVisa;
                this.IconeSupervisa = this.ValoriserIconeSupervisa(visaSupervision.EtatVisa);
            }
            else
            {
                this.EtatSupervisa = EtatVisa.NePasUtiliser;
                this.IconeSupervisa = this.ValoriserIconeSupervisa(EtatVisa.NePasUtiliser);
            }
        }
        #endregion
    }
}

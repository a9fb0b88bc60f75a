using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Linq;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de base pour le module d'ecritures de comptabilité.
    /// </summary>
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        #region "Propriétés états"

        /// <summary>
        /// Indique qu'une demande d'ouverture de l'affectation du réglement a été faite
        /// </summary>
        public State DemandeOuvertureAffectationRglt { get { return _demandeOuvertureAffectationRglt; } }
        #endregion

        #region AffecterReglement Command
        /// <summary>
        /// AffecterReglementCommand : Commande executant l'action d'affecter des rglts
        /// </summary>
        /// <returns>Commande executant l'action d'affecter des rglts</returns>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.JournalId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        public Lanlavik.Windows.Input.ViewCommand AffecterReglementCommand
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Input.ViewCommand>(AffecterReglementCommandProperty);
            }
        }

        /// <summary>Delegate triggered on a ViewCommand : AffecterReglementCommand CanExecute</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void AffecterReglementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            // This setting overrides everything: when line commands are not available by default,
            // the command stays disabled whatever the selection.
            if (!e.EntityView.CommandesMvtAccessiblesParDefaut)
            {
                e.CanExecute = false;
                return;
            }

            // When there is no header, no lines or no current line, CanExecute is left unchanged,
            // so the command keeps the state the framework gives it by default.
            if (e.EntityView.CurrentItems != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 0 &&  //NOSONAR
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null) //NOSONAR
            {
                // Allocation requires the entry to be in edit mode and the strategy to accept this
                // file, year, journal, account, currency and entry mask. .Value is read without
                // checking the result.
                e.CanExecute = (e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView.CurrentItems.CurrentItem) == EtatEcriture.Edition &&
                                e.EntityView.EcritureStrategieBase.EstAffectationRgltAccessible(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.DossierId,
                                                                                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ExerciceId,
                                                                                                e.EntityView.CurrentItems.CurrentItem.JournalId,
                                                                                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId,
                                                                                                e.EntityView.CurrentItems.CurrentItem.DeviseId,
                                                                                                e.EntityView.ContexteSaisieCourant.MasqueSaisieEcriture).Value);
            }
        }
        #endregion


        #region Eclatement montant Command

        /// <summary>Delegate triggered on a ViewCommand : EclaterMontant Execute</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void EclaterMontantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e) //NOSONAR
        {
            if (e.EntityView != null && //NOSONAR
                e.EntityView.CurrentItems != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement != null && //NOSONAR
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null) //NOSONAR
            {
                if (!e.EntityView.ControlerModificationPossibleEcriture(e.EntityView.CurrentItems.CurrentItem))
                {
                    // On ne peut pas modifier l'écriture
                    return;
                }

                // Recuperation du montant à eclater
                if (!BindingHelper.UpdateSourceFromFocusedElement())
                {
                    // Une erreur dans la vue a déjà été déclenchée ou le focus a été annulé par l'utilisateur : arret du traitement
                    return;
                }

                // UpdatingEntity gives working copies. The strategy computes on them, and the
                // results are only written back to the views through SetValues once the
                // calculation succeeds.
                EcritureUI ecritureUI = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity;
                MouvementUI mvtUI = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

                if (e.EntityView.EstEclatementAPoursuivre(ecritureUI, mvtUI))
                {
                    MouvementUI mvtSuivant = e.EntityView.RecupererMouvementSuivant(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition);
                    MouvementUI mvtPrecedent = e.EntityView.DonnerMouvementPrecedent();
                    decimal? montantContrepartieEntete = e.EntityView.EcritureStrategieBase.DonnerMontantContrepartieEntete(ecritureUI.MontantDebit, ecritureUI.MontantCredit);
                    bool estMvtSuivantExistant = true;
                    // When the VAT summary is displayed, an existing following line is never
                    // reused: the split always works on a fresh empty line, so the remainder is
                    // added rather than overwriting the next row.
                    if (mvtSuivant == null || e.EntityView.EstRecapTVAAAfficher)
                    {
                        // le dernier mouvement de la grille
                        estMvtSuivantExistant = false;
                        // A new empty line takes the place of the missing following line, so the
                        // calculation always has a target. estMvtSuivantExistant records that it
                        // is not yet in the list.
                        mvtSuivant = new MouvementUI();
                    }
                    // Controle si le montant saisi peut être eclaté
                    BusinessResult<bool> applicationEclatement = e.EntityView.MouvementStrategieBase.EstMontantEclatable(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity, mvtPrecedent, montantContrepartieEntete); //NOSONAR
                    // When CheckBusinessResult reports a failure, neither branch runs. The else
                    // branch applies only to a successful result that says the amount cannot be
                    // split.
                    if (e.EntityView.CheckBusinessResult(applicationEclatement) && applicationEclatement.Value)
                    {
                        // L'écriture peut être éclatée
                        EtatEcriture etatEcriture = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView.CurrentItems.CurrentItem);
                        BusinessResult calculEclatementHTTVA = e.EntityView.EcritureStrategieBase.CalculerEclatementMontantHTTVA(etatEcriture,
                                                                                                                                e.EntityView.CurrentItems.CurrentItem.SupprimerColMtTVA,
                                                                                                                                ecritureUI,
                                                                                                                                mvtUI,
                                                                                                                                mvtSuivant,
                                                                                                                                mvtPrecedent,
                                                                                                                                estMvtSuivantExistant,
                                                                                                                                e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant); //NOSONAR
                        if (e.EntityView.CheckBusinessResult(calculEclatementHTTVA))
                        {
                            // The state flag marks the window in which the header and the current
                            // line are rewritten, so handlers reacting to these changes can tell a
                            // split from a normal edit. The finally block always clears it, even
                            // if an exception is thrown.
                            e.EntityView.States.Include(e.EntityView.EclatementHTTvaEnCours);
                            try
                            {
                                e.EntityView.MettreEcritureCouranteEnEdition(); //NOSONAR
                                e.EntityView.CurrentItems.CurrentItem.SetValues(ecritureUI, true); //NOSONAR
                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mvtUI, true); //NOSONAR
                                // The next line and the cursor move are only handled if the
                                // rewritten current line validates. If it does not, the user stays
                                // on it with the errors shown.
                                if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Validate(CultureInfo.CurrentUICulture))
                                {
                                    BusinessResult<bool> estMontantTVAAffiche = e.EntityView.EcritureStrategieBase.EstMontantTVAAffiche(ecritureUI, mvtPrecedent == null, etatEcriture, e.EntityView.CurrentItems.CurrentItem.SupprimerColMtTVA); //NOSONAR //NOSONAR
                                    // A VAT column shown on the current line means the VAT stays
                                    // on that line, so only the cursor moves, to the VAT column.
                                    // Otherwise the VAT or the remainder goes to the following
                                    // line.
                                    if (e.EntityView.CheckBusinessResult(estMontantTVAAffiche) && !estMontantTVAAffiche.Value)
                                    {
                                        // Ajout d'un mouvement supplémentaire si la ligne eclatée n'est pas la dernière ligne.
                                        int nbMouvement = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count;
                                        // An existing following line counts as a target for the
                                        // cursor even though the list does not grow; only new
                                        // lines are detected by the count below.
                                        bool estRajouteeTVA = estMvtSuivantExistant;
                                        if (estMvtSuivantExistant)
                                        {
                                            // Le mouvement suivant n'est pas un montant de TVA : Le mouvement est deja present dans la liste
                                            MouvementUIView mvtUIView = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.First(m => GuidHelper.IsEqual(m.Id, mvtSuivant.Id)); //NOSONAR
                                            if (mvtUIView != null)
                                            {
                                                // Traitement pour tous les cas sauf le premier passage : Le mouvement a été modifié : on le remplace dans la liste.                                                        
                                                e.EntityView.CurrentItems.CurrentItem.BeginEdit(); //NOSONAR
                                                mvtUIView.SetValues(mvtSuivant, true);
                                                e.EntityView.CurrentItems.CurrentItem.InitialisationDataTotal(true); //NOSONAR
                                                mvtUIView.RafraichirLesMontants();
                                            }
                                        }
                                        else
                                        {
                                            // Il n'y a pas de mouvement suivant : Soit il y a un montant TVA à rajouter soit un nouveau mouvement vide.
                                            e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
                                            e.EntityView.States.Include(e.EntityView.EclatementMvtTvaEnCours);
                                            try
                                            {
                                                // A deep copy of the line is stored before AddEntity
                                                // because the added instance can be modified while
                                                // it is inserted, and the copy keeps the values the
                                                // split produced for the add handlers that watch
                                                // EclatementMvtTvaEnCours.
                                                e.EntityView._mvtTvaEclatement = CloneableManager.DeepCopy(mvtSuivant);
                                                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.AddEntity(mvtSuivant, DonnerEtatAjoutMouvement(e.EntityView.EstRecapTVAAAfficher, true)); //NOSONAR
                                            }
                                            finally
                                            {
                                                // The check guards against the add handlers having
                                                // already cleared the flag. Both flags were set
                                                // together and are cleared together.
                                                if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
                                                {
                                                    e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
                                                    e.EntityView.States.Exclude(e.EntityView.EclatementMvtTvaEnCours);
                                                }
                                            }
                                        }

                                        // Vérification si on a réellement rajouter un mouvement dans la liste ou si on n'a que remplacé la ligne.
                                        bool estRajouteeMvt = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > nbMouvement;
                                        // The cursor is not moved while a copy-down is in
                                        // progress, because that operation sets positions itself.
                                        // A missing PositionnerFocusMouvement handler also blocks
                                        // the move.
                                        if ((estRajouteeTVA || estRajouteeMvt) &&
                                            e.EntityView.AutoriseChangementPositionnementApresEclaterMontant() &&
                                            e.EntityView.PositionnerFocusMouvement != null && //NOSONAR
                                            !e.EntityView.States.IsActive(e.EntityView.RecopieVersLeBasPropEtat))
                                        {
                                            // Placement du focus sur la ligne suivante
                                            e.EntityView.PositionnerMvtSuivantSuiteEclatementMontant(e, mvtUI, mvtSuivant, estMvtSuivantExistant);
                                        }
                                        else if (e.EntityView.EstRecapTVAAAfficher &&
                                             e.EntityView.AutoriseChangementPositionnementApresEclaterMontant() &&
                                             e.EntityView.PositionnerFocusMouvement != null) //NOSONAR
                                        {
                                            e.EntityView.PositionnerMvtCourantSuiteEclatementMontantRecapTVA(e, mvtUI);

                                        }
                                    }
                                    else
                                    {
                                        // Placement du focus uniquement sur la ligne courante
                                        if (e.EntityView.AutoriseChangementPositionnementApresEclaterMontant() &&
                                            e.EntityView.PositionnerFocusMouvement != null &&
                                            !e.EntityView.States.IsActive(e.EntityView.RecopieVersLeBasPropEtat))
                                        {
                                            e.EntityView.PositionnerMvtCourantSuiteEclatementMontant(e, mvtUI);
                                        }
                                    }
                                }

                            }
                            finally
                            {
                                if (e.EntityView.States.IsActive(e.EntityView.EclatementHTTvaEnCours))
                                {
                                    e.EntityView.States.Exclude(e.EntityView.EclatementHTTvaEnCours); //NOSONAR
                                }
                            }
                        }
                    }
                    else if (applicationEclatement.IsSuccess && !applicationEclatement.Value)
                    {
                        // Le calcul d'éclatement n'a pas été possible, il faut donc mettre à jour le montant de la ligne TVA
                        BusinessResult<bool> miseAjourMontantTVA = e.EntityView.EcritureStrategieBase.MettreAJourMontantTVA(ecritureUI, mvtUI);
                        if (e.EntityView.CheckBusinessResult(miseAjourMontantTVA) && miseAjourMontantTVA.Value)
                        {
                            e.EntityView.MettreEcritureCouranteEnEdition();
                            e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mvtUI, true);
                        }
                    }
                }
            }
            // This hook runs on every path, including the early checks and the case where no line
            // is selected. An override must therefore allow for EntityView or its current items
            // being null.
            e.EntityView.ApresEclaterMontantExecuted(sender, e);

        }
        #endregion


        #region Méthodes virtuelles

        /// <summary>
        /// Controle si l'éclatement doit être poursuivi ou annulé et si on peut continuer le traitement
        /// </summary>
        /// <param name="ecritureUI">Entête d'écriture</param>
        /// <param name="mvtUI">Info du mvt de la ligne eclatee</param>
        /// <returns>True si il faut poursuivre l'éclatement du montant</returns>
        protected virtual bool EstEclatementAPoursuivre(EcritureUI ecritureUI, MouvementUI mvtUI)
        {
            // Default is true. Overrides can return false to stop the split after the amount has
            // been pushed to the source, and the after-execution hook still runs.
            return true;
        }

        /// <summary>
        /// Positionne l'état d'ajout de mouvement TVA pour l'éclatement du montant sur le mouvement suivant
        /// </summary>
        /// <param name="e">Évènement de la commande</param>
        /// <param name="mvtCourant">Mouvement courant</param>
        /// <param name="mvtSuivant">Mouvement suivant</param>
        /// <param name="estMvtSuivantExistant">Défini si le mouvement suivant est déjà existant dans la pile ou non</param>
        protected virtual void PositionnerMvtSuivantSuiteEclatementMontant(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, MouvementUI mvtCourant, MouvementUI mvtSuivant, bool estMvtSuivantExistant)
        {
            MouvementUIView mvtSuivantView;
            if (estMvtSuivantExistant)
            {
                mvtSuivantView = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.First(m => m.NoOrdre == mvtSuivant.NoOrdre); //NOSONAR
            }
            else
            {
                // A line that did not exist before was appended by AddEntity, so it is taken as
                // the last one.
                mvtSuivantView = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Last();
            }

            // The target column follows the side that was filled: a debit amount on the split line
            // moves the cursor to the debit column of the next line, otherwise to the credit
            // column.
            SaisieEcriColonneFocalisableMouvement focusTarget = mvtCourant.MontantDebit != null ? SaisieEcriColonneFocalisableMouvement.MouvementDebit : SaisieEcriColonneFocalisableMouvement.MouvementCredit;
            PositionnementFocusMouvement positionFocusMvt = new PositionnementFocusMouvement(mvtSuivantView, focusTarget);
            e.EntityView.PositionnerFocusMouvement(e.EntityView, new PositionnerFocusMouvementEventArgs { PositionMouvement = positionFocusMvt });
        }

        /// <summary>
        /// Positionne l'état d'ajout de mouvement TVA pour l'éclatement du montant
        /// </summary>
        /// <param name="e">Évènement de la commande</param>
        /// <param name="mvtCourant">Mouvement qui a été eclatee</param>
        protected virtual void PositionnerMvtCourantSuiteEclatementMontant(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, MouvementUI mvtCourant)
        {
            MouvementUIView mvtSuivantView = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem; //NOSONAR
            // The cursor stays on the current line, in the VAT column on the same side as the
            // amount, debit or credit.
            SaisieEcriColonneFocalisableMouvement focusTarget = mvtCourant.MontantDebit != null ? SaisieEcriColonneFocalisableMouvement.MouvementTVADebit : SaisieEcriColonneFocalisableMouvement.MouvementTVACredit;
            PositionnementFocusMouvement positionFocusMvt = new PositionnementFocusMouvement(mvtSuivantView, focusTarget);
            e.EntityView.PositionnerFocusMouvement(e.EntityView, new PositionnerFocusMouvementEventArgs { PositionMouvement = positionFocusMvt });
        }

        /// <summary>
        /// Positionne l'état d'ajout de mouvement TVA pour l'éclatement du montant pour un pays basé sur la saisie des TVA en colonne.
        /// </summary>
        /// <param name="e">Évènement de la commande</param>
        /// <param name="mvtCourant">Mouvement qui a été eclatee</param>
        protected virtual void PositionnerMvtCourantSuiteEclatementMontantRecapTVA(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e, MouvementUI mvtCourant)
        {
            SaisieEcriColonneFocalisableMouvement focusTarget = mvtCourant.MontantDebit != null ? SaisieEcriColonneFocalisableMouvement.MouvementDebit : SaisieEcriColonneFocalisableMouvement.MouvementCredit;
            PositionnementFocusMouvement positionFocusMvt = new PositionnementFocusMouvement(e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem, focusTarget);
            e.EntityView.PositionnerFocusMouvement(e.EntityView, new PositionnerFocusMouvementEventArgs { PositionMouvement = positionFocusMvt });

        }

        /// <summary>
        /// Appelée à la fin de l'execution du ViewCommand
        /// </summary>
        /// <param name="sender">La vue</param>
        /// <param name="e">Évènements d'execution du ViewCommand</param>
        protected virtual void ApresEclaterMontantExecuted(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
        }
        #endregion

    }
}

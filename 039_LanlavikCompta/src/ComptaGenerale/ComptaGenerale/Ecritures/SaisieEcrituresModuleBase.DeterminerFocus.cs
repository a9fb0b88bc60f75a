/*
 * Serves the accounting-entry input screen in two ways: it exposes bindable properties for the
 * current entry, and it decides where keyboard focus lands in the entries grid after a tab. The
 * properties cover whether the remaining-to-enter total is editable, the default visibility of the
 * contra-account panels and the contra account's monthly balance. They are recomputed when a path
 * named in their DependOn attributes changes, and they leave business decisions to the strategy
 * objects resolved through InstanceFor. Focus starts in DeterminerFocusDepuisEcriture for header
 * cells and in DeterminerFocusDepuisMouvement for movement rows. Both ask the
 * DeterminerFocusColonne* helpers for the next focusable column and wrap the answer with
 * PositionnementDatagridBuilder. Forward tabbing between movement rows is delegated to
 * TraiterTabulerMouvement, which validates the row and may append a blank movement; a null
 * position means no focus move was decided.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using System;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe abstraite de base des modules de saisie des écritures.
    /// </summary>
    public abstract partial class SaisieEcrituresModuleBase
        : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>,
          ISaisieEcrituresModule,
          INotificationModule,
          IVueModule
    {
        #region Proriétés
        /// <summary>
        /// Gets the right type du mvt de la colonne montant.
        /// </summary>
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.TotalRestantASaisir))]
        [DependOn(nameof(CurrentItems) + ".CurrentPosition")]
        public RightType TotalRestantASaisirRightType
        {
            get
            {
                // The total can only be editable when the contra-amount column is editable; when
                // that column is ReadOnly, every later check is skipped and ReadOnly is returned.
                if (MontantContrepartieColonneRightType != RightType.ReadOnly)
                {
                    if (CurrentItems != null && CurrentItems.CurrentItem != null)
                    {
                        // Requires non-empty remaining-total text and at least one side that is
                        // both non-null and non-zero. For example, debit 0 with credit 150 passes,
                        // while both null or both 0 keep the total read-only.
                        if (!string.IsNullOrEmpty(CurrentItems.CurrentItem.TotalRestantASaisir) && ((CurrentItems.CurrentItem.MontantDebit != null && CurrentItems.CurrentItem.MontantDebit != 0) || (CurrentItems.CurrentItem.MontantCredit != null && CurrentItems.CurrentItem.MontantCredit != 0)))
                        {
                            // Update is the only non-ReadOnly value this getter ever returns.
                            return RightType.Update;
                        }
                    }
                }

                // Reached by every failed condition above, including when there is no current
                // entry.
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Donne la visibilité par défaut des infos du compte de contrepartie.
        /// </summary>
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ProvenanceEcriture))]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.JournalId))]
        [DependOn(nameof(CurrentItems) + ".CurrentPosition")]
        public Visibility InfosCompteContrepartieDefaultVisibility
        {
            get
            {
                // With no current entry the strategy is not called and the panel collapses.
                if (CurrentItems == null || CurrentItems.CurrentItem == null)
                {
                    return Visibility.Collapsed;
                }

                // The strategy decides from the entry's provenance, dossier, exercice and journal;
                // the DependOn attributes re-trigger this getter on provenance, journal or row
                // position changes.
                var businessResult = EcritureStrategieBase.DonnerVisibiliteParDefautInfosCompteContrepartie(CurrentItems.CurrentItem.ProvenanceEcriture, CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
                // A failed business result is handed to CheckBusinessResult and falls back to
                // Collapsed. Only a successful true gives Hidden, which in WPF keeps the panel's
                // layout space without drawing it.
                if (CheckBusinessResult(businessResult) && businessResult.Value)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Donne la visibilité par défaut des infos mensuelles du compte de contrepartie.
        /// </summary>
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ProvenanceEcriture))]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.JournalId))]
        [DependOn(nameof(CurrentItems) + ".CurrentPosition")]
        public Visibility InfosCompteContrepartieMensuelDefaultVisibility
        {
            get
            {
                // Same guard as the non-monthly variant: no current entry means Collapsed without
                // calling the strategy.
                if (CurrentItems == null || CurrentItems.CurrentItem == null)
                {
                    return Visibility.Collapsed;
                }

                // Uses the monthly-specific strategy call with the same four inputs as
                // InfosCompteContrepartieDefaultVisibility.
                var businessResult = EcritureStrategieBase.DonnerVisibiliteParDefautInfosCompteContrepartieMensuelle(CurrentItems.CurrentItem.ProvenanceEcriture, CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
                // Only a successful true result gives Hidden; a failure or false gives Collapsed.
                if (CheckBusinessResult(businessResult) && businessResult.Value)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Donne le solde du compte contrepartie à la date pièce pour le mois indiqué.
        /// </summary>
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ListeMouvement) + ".DataTotal.MontantDebit")]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ListeMouvement) + ".DataTotal.MontantTVADebit")]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ListeMouvement) + ".DataTotal.MontantCredit")]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.ListeMouvement) + ".DataTotal.MontantTVACredit")]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.CompteContrepartieId))]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.DatePiece))]
        [DependOn(nameof(CurrentItems) + ".CurrentPosition")]
        [DependOn(nameof(InfosComplementairesVisible))]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.JournalId))]
        [DependOn(nameof(CurrentItems) + ".CurrentItem." + nameof(EcritureUIView.InfosCompteContrepartieMensuelRightType))]
        [DependOn(nameof(JournalMaitreId))]
        public string SoldeCompteContrepartieMensuel
        {
            get
            {
                // Nothing is computed while the rafraichissementEcriture state is active or while
                // complementary info is hidden, and also when there is no current entry or
                // movement list. All of these return the empty string at the end of the getter.
                if (!States.IsActive(rafraichissementEcriture) && InfosComplementairesVisible && CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null)
                {
                    // The balance is dated by the document date, so without a date there is no
                    // month to report.
                    if (!CurrentItems.CurrentItem.DatePiece.HasValue)
                    {
                        return string.Empty;
                    }

                    if (Lanlavik.GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.CompteContrepartieId))
                    {
                        return string.Empty;
                    }

                    // A read-only monthly info right on the entry hides the balance as well.
                    if (CurrentItems.CurrentItem.InfosCompteContrepartieMensuelRightType == RightType.ReadOnly)
                    {
                        return string.Empty;
                    }

                    BalanceCompte balanceCompte = null;
                    // The balance calculation mode comes from the strategy. If it fails, the
                    // branch below returns an empty string after CheckBusinessResult has handled
                    // the failure.
                    var modeCalcul = EcritureStrategieBase.DonnerModeCalculBalance(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
                    if (CheckBusinessResult(modeCalcul))
                    {
                        // The cache key combines exercice, contra account, calculation mode and
                        // document date. The same values, plus dossier, are passed to the async
                        // loader on a cache miss.
                        var cacheKey = CreerEntityKeyBalanceCompte(CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.CompteContrepartieId.Value, modeCalcul.Value, CurrentItems.CurrentItem.DatePiece, true);
                        // A failed or null key skips both the cache lookup and the load, and the
                        // getter returns empty.
                        if (CheckBusinessResult(cacheKey) && cacheKey.Value != null)
                        {
                            // On a cache hit the balance is combined with the amounts currently
                            // being typed. On a miss an async load is started and the getter
                            // returns empty for now.
                            if (CacheResultatCptBalance.TryGetByTechnicalKey(cacheKey.Value, out balanceCompte))
                            {
                                decimal? montantDebitSaisie;
                                decimal? montantCreditSaisie;
                                montantDebitSaisie = null;
                                montantCreditSaisie = null;

                                var contrePartieGuid = CurrentItems.CurrentItem.CompteContrepartieId;
                                if (!Lanlavik.GuidHelper.IsNullOrEmpty(contrePartieGuid))
                                {
                                    // Sums each movement not posted to the contra account: debit
                                    // plus VAT debit on one side, credit plus VAT credit on the
                                    // other. For example, take a 607 row with debit 100 and VAT
                                    // debit 20, and a 512 row with credit 120, where 512 is the
                                    // contra account. Only the 607 row is summed, adding 100 and
                                    // 20 on the debit side.
                                    foreach (MouvementUIView mvt in CurrentItems.CurrentItem.ListeMouvement)
                                    {
                                        if (!Lanlavik.GuidHelper.IsEqual(mvt.CompteId, contrePartieGuid))
                                        {
                                            montantDebitSaisie = DecimalHelper.Add(montantDebitSaisie, mvt.MontantDebit);
                                            montantDebitSaisie = DecimalHelper.Add(montantDebitSaisie, mvt.MontantTVADebit);
                                            montantCreditSaisie = DecimalHelper.Add(montantCreditSaisie, mvt.MontantCredit);
                                            montantCreditSaisie = DecimalHelper.Add(montantCreditSaisie, mvt.MontantTVACredit);
                                        }
                                    }

                                    // VAT recap lines contribute their own movement's debit and
                                    // credit, so the recap amounts count toward the in-progress
                                    // totals too.
                                    if (!CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsNullOrEmpty())
                                    {
                                        foreach (EcritureRecapTVAView ligneRecapTVA in CurrentItems.CurrentItem.ListeEcritureRecapTVA)
                                        {
                                            montantDebitSaisie = DecimalHelper.Add(montantDebitSaisie, ligneRecapTVA.MvtUI.MontantDebit);
                                            montantCreditSaisie = DecimalHelper.Add(montantCreditSaisie, ligneRecapTVA.MvtUI.MontantCredit);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a contra account, the entry's own debit and credit
                                    // totals stand in for the typed amounts.
                                    montantDebitSaisie = CurrentItems.CurrentItem.TotalDebit;
                                    montantCreditSaisie = CurrentItems.CurrentItem.TotalCredit;
                                }

                                // The business rule merges the cached balance result with the
                                // in-progress amounts and rounds to the current dossier's
                                // configured number of decimals for amounts.
                                return EcritureRules.DonnerSoldeCompteSaisieMensuelle(balanceCompte.ResultatCalculBalance, montantDebitSaisie, montantCreditSaisie, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                            }
                            else
                            {
                                // Receives the property name and the dossier's account-number
                                // length; after this call the getter falls through to the empty
                                // string.
                                _balanceCompteMvtProvider.ChargerInfosCompteAsync(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.CompteContrepartieId.Value, modeCalcul.Value, CurrentItems.CurrentItem.DatePiece, nameof(SoldeCompteContrepartieMensuel), InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                            }
                        }
                    }
                    else
                    {
                        // A failed calculation mode shows no balance.
                        return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Stratégie en cours dans le module.
        /// </summary>
        public EcritureStrategieBase EcritureStrategieBase => InstanceFor<EcritureStrategieBase>(EcritureStrategieBase.StrategieBaseDescription);

        /// <summary>
        /// Stratégie en cours dans le module.
        /// </summary>
        protected MouvementStrategieBase MouvementStrategieBase => InstanceFor<MouvementStrategieBase>(MouvementStrategieBase.StrategieBaseDescription);

        /// <summary>
        /// Stratégie en cours dans le module.
        /// </summary>
        protected FocusStrategieBase FocusStrategieBase => InstanceFor<FocusStrategieBase>(FocusStrategieBase.StrategieBaseDescription);
        #endregion

        #region Methodes
        /// <summary>
        /// Determiner le focus sur la datagrid, à partir d'une écriture.
        /// </summary>
        /// <param name="view">Ecriture courante.</param>
        /// <param name="colonneInitiale">Colonne d'origine.</param>
        /// <param name="sensInverse">if set to <c>true</c> [sens inverse].</param>
        /// <returns>Position du focus</returns>
        public ISaisieEcriturePositionnementFocus DeterminerFocusDepuisEcriture(EcritureUIView view, SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
        {
            // Stays null when no column can be found, which the caller receives as no focus move.
            ISaisieEcriturePositionnementFocus positionnement = null;
            // Both the entry row and the starting column are needed; otherwise null is returned
            // immediately.
            if (view != null && colonneInitiale != null)
            {
                // Looks for the next header column after colonneInitiale, in the direction given
                // by sensInverse, using the current item's updating entity.
                var colonneEcriture = DeterminerFocusColonneEcri(CurrentItems.CurrentItem.UpdatingEntity, colonneInitiale.Value, sensInverse);
                if (colonneEcriture.HasValue)
                {
                    // A column was found, so focus stays on the same entry row.
                    positionnement = PositionnementDatagridBuilder.CreerPositionnementEcriture(view, colonneEcriture.Value);
                }
                else if (sensInverse)
                {
                    // Going backwards past the first header column: the target is either this
                    // entry's own header or the previous entry.
                    SaisieEcriColonneFocalisableEcriture? resultatColonneRes;
                    // For the first entry there is no previous row, so the search restarts from a
                    // null column on the current entry.
                    if (view == CurrentItems[0])
                    {
                        resultatColonneRes = DeterminerFocusColonneEcri(CurrentItems.CurrentItem.UpdatingEntity, null, sensInverse);
                    }
                    else
                    {
                        // On se positionne sur la colonne de l'écriture précédente
                        resultatColonneRes = DeterminerFocusColonneEcriPrecedente(null, sensInverse);
                    }

                    if (resultatColonneRes.HasValue)
                    {
                        EcritureUIView ecrituretrouve;
                        if (view == CurrentItems[0])
                        {
                            ecrituretrouve = view;
                        }
                        else
                        {
                            // The previous entry is taken relative to the grid's current position;
                            // for example, position 3 gives index 2.
                            ecrituretrouve = CurrentItems[CurrentItems.CurrentPosition - 1];
                        }

                        positionnement = PositionnementDatagridBuilder.CreerPositionnementEcriture(ecrituretrouve, resultatColonneRes.Value);
                    }
                }
                else
                {
                    // Going forward past the last header column: the header must pass
                    // ControlerEntete before focus may enter the movements.
                    BusinessResult validformresult = CurrentItems.CurrentItem.ControlerEntete(EstRecapTVAAAfficher);
                    if (validformresult.IsSuccess)
                    {
                        // An empty movement list gets a default movement, so index 0 exists for
                        // the positioning below.
                        if (!CurrentItems.CurrentItem.ListeMouvement.HasElement())
                        {
                            Manager.AppendExecutedDefault(CurrentItems.CurrentItem.ListeMouvement);
                        }

                        SaisieEcriColonneFocalisableMouvement? colonneMvt = DeterminerFocusColonnePremierMvt(sensInverse);
                        if (colonneMvt.HasValue)
                        {
                            // When a movement other than the first is current, it is validated. If
                            // it is valid, focus goes to the first movement; if not, focus stays
                            // on it so it can be corrected.
                            if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != CurrentItems.CurrentItem.ListeMouvement[0])
                            {
                                if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Validate(CultureInfo.CurrentUICulture))
                                {
                                    // Positionnement sur le premier mouvement de l'écriture
                                    positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(CurrentItems.CurrentItem.ListeMouvement[0], colonneMvt.Value);
                                }
                                else
                                {
                                    // Positionnement sur le mouvement concerné
                                    positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(CurrentItems.CurrentItem.ListeMouvement.CurrentItem, colonneMvt.Value);
                                }
                            }
                            else
                            {
                                // Positionnement sur le premier mouvement de l'écriture
                                positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(CurrentItems.CurrentItem.ListeMouvement[0], colonneMvt.Value);
                            }
                        }
                    }
                    else
                    {
                        // With an invalid header, focus is pulled back only when the entry is
                        // being modified and the entry's CheckBusinessResult fails on the header
                        // result. Otherwise the result stays null.
                        if (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == Enumerations.EtatEcriture.EnModification && !CurrentItems.CurrentItem.CheckBusinessResult(validformresult))
                        {
                            //Positionnement sur la colonne de l'écriture en cours
                            var colonnenEcritureRestour = DeterminerFocusColonneEcri(CurrentItems.CurrentItem.UpdatingEntity, null, true);
                            if (colonnenEcritureRestour.HasValue)
                            {
                                positionnement = PositionnementDatagridBuilder.CreerPositionnementEcriture(view, colonnenEcritureRestour.Value);
                            }
                        }
                    }
                }
            }

            return positionnement;
        }

        /// <summary>
        /// Determiner le focus sur la datagrid, à partir d'un mouvement.
        /// </summary>
        /// <param name="view">Mouvement courant.</param>
        /// <param name="sensInverse">if set to <c>true</c> [sens de déplacement du focus].</param> 
        /// <param name="colonneInitiale">Colonne d'origine.</param>
        /// <returns>
        /// Position du focus
        /// </returns>
        public ISaisieEcriturePositionnementFocus DeterminerFocusDepuisMouvement(MouvementUIView view, SaisieEcriColonneFocalisableMouvement? colonneInitiale, bool sensInverse)
        {
            // Null means no focus move was decided.
            ISaisieEcriturePositionnementFocus positionnement = null;
            // si le focus est arrivé sur la grille en provenance de la sideview, le mvt de la grille est null
            // on vérifie que le focus vient de l'activité
            if (view == null)
            {
                // A null row means focus came from the side view. It is recovered only when the
                // column is MouvementActivite, by using the current movement.
                if (colonneInitiale != null && colonneInitiale == SaisieEcriColonneFocalisableMouvement.MouvementActivite)
                {
                    if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null)
                    {
                        if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                        {
                            view = CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
                        }
                    }
                }
            }

            // Without a row or starting column, null is returned.
            if (view != null && colonneInitiale != null)
            {
                // The next column is searched using the current movement's updating entity, or
                // null when there is no current movement.
                var colonneMvt = DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null ? CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity : null, colonneInitiale.Value, sensInverse);
                if (colonneMvt.HasValue)
                {
                    positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(view, colonneMvt.Value);
                }
                else if (sensInverse)
                {
                    SaisieEcriColonneFocalisableMouvement? resultatColonneRes;
                    // On the first movement the search restarts on the same row from a null
                    // column; otherwise the previous movement's column is looked up.
                    if (view == CurrentItems.CurrentItem.ListeMouvement[0])
                    {
                        resultatColonneRes = DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null ? CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity : null, null, sensInverse);
                    }
                    else
                    {
                        resultatColonneRes = DeterminerFocusColonneMvtPrecedent(null, sensInverse);
                    }

                    if (resultatColonneRes.HasValue)
                    {
                        MouvementUIView mvtretrouve;
                        // Moving back within the first row needs no validation, so only moves off
                        // a later row validate it.
                        bool validationCourant = false;
                        if (view == CurrentItems.CurrentItem.ListeMouvement[0])
                        {
                            mvtretrouve = view;
                            validationCourant = true;
                        }
                        else
                        {
                            // The previous movement is relative to the current position; for
                            // example, position 2 gives index 1.
                            mvtretrouve = CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.CurrentPosition - 1];
                        }

                        positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(mvtretrouve, resultatColonneRes.Value);
                        if (!validationCourant)
                        {
                            // An invalid row still gets a position returned, but AnnulerTabulation
                            // asks for the triggering tab to be undone.
                            if (!view.Validate(CultureInfo.CurrentUICulture))
                            {
                                //annuler l'action qui a déclenché le changement de focus 
                                positionnement.AnnulerTabulation = true;
                            }
                        }
                    }
                }
                else // non inversé
                {
                    // Forward moves past the last column of a row go through the overridable tab
                    // handling.
                    positionnement = TraiterTabulerMouvement(view, sensInverse, positionnement);
                }
            }

            return positionnement;
        }

        /// <summary>
        /// Traiter le tabuler en partant d'une ligne de mouvement.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="sensInverse">if set to <c>true</c> [sens inverse].</param>
        /// <param name="positionnement">The positionnement.</param>
        /// <returns>
        /// Le positionnement du Focus
        /// </returns>
        protected virtual ISaisieEcriturePositionnementFocus TraiterTabulerMouvement(MouvementUIView view, bool sensInverse, ISaisieEcriturePositionnementFocus positionnement)
        {
            // Set when a new row is appended, so the appended row becomes the focus target.
            bool ajoutdelignerealise = false;
            // The ValidationSuiteTabulation state marks validation and row handling done during a
            // tab, and it is excluded again on both branches before returning.
            States.Include(ValidationSuiteTabulation);
            // Only a valid row lets focus leave it; an invalid one goes to the else branch.
            if (view.Validate(CultureInfo.CurrentUICulture))
            {
                SaisieEcriColonneFocalisableMouvement? resultatColonneRes = null;
                // A row counts as last if it is the final element or the current position is the
                // last index. For example, with Count 3, either the view at index 2 or
                // CurrentPosition 2 qualifies.
                if ((CurrentItems.CurrentItem.ListeMouvement.Count > 0 && view == CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.Count - 1]) || CurrentItems.CurrentItem.ListeMouvement.CurrentPosition == CurrentItems.CurrentItem.ListeMouvement.Count - 1)
                {
                    // The DemandeAjoutMvtParTabulation state is set only around Add and cleared in
                    // the finally block even if Add throws.
                    States.Include(DemandeAjoutMvtParTabulation);
                    try
                    {
                        // La ligne courante est la dernière de liste mvt, on doit rajouter une ligne vierge et permettre de saisir le compte
                        // Les champs "automatiques" sont mis à jour dans MouvementUIView.OnListeMouvementPropertyChanged
                        CurrentItems.CurrentItem.ListeMouvement.Add();
                    }
                    finally
                    {
                        States.Exclude(DemandeAjoutMvtParTabulation);
                    }

                    // Si on est en insert, on active quand même la cellule du compte : l'insertion peut quand même être annulée etc.
                    ajoutdelignerealise = CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null;
                    // The first column of the newly current row is searched from a null start.
                    resultatColonneRes = DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null ? CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity : null, null, sensInverse);
                }
                else
                {
                    // On se positionne sur la colonne du mouvement suivant
                    resultatColonneRes = DeterminerFocusColonneMvtSuivant(null, sensInverse);
                }

                if (resultatColonneRes.HasValue)
                {
                    MouvementUIView mvtretrouve;

                    // Target order: the appended row, then the row after the current position,
                    // then null when the current position is already the last.
                    if (ajoutdelignerealise)
                    {
                        mvtretrouve = CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
                    }
                    else if (CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1 < CurrentItems.CurrentItem.ListeMouvement.Count)
                    {
                        // For example, with CurrentPosition 1 and Count 3, the target is index 2.
                        mvtretrouve = CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1];
                    }
                    else
                    {
                        mvtretrouve = null;
                    }

                    positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(mvtretrouve, resultatColonneRes.Value);
                }
            }
            else
            {
                // An invalid row targets the account-number column with no row, and the tab is
                // cancelled so the user stays on the row.
                positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(null, SaisieEcriColonneFocalisableMouvement.MouvementCompteNumero);
                positionnement.AnnulerTabulation = true;
            }

            // Cleared on both branches before returning.
            States.Exclude(ValidationSuiteTabulation);
            // Stays as the passed-in value when no column was found after a valid row.
            return positionnement;
        }

        #endregion
    }
}

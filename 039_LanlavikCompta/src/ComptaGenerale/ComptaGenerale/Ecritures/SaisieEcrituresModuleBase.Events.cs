namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    public abstract partial class SaisieEcrituresModuleBase
    {
        #region checkstyle: max-len

        /// <summary>
        /// Se produit lorsque la valeur de la colonne indiquée change
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Informations à prpos de la colonne</param>
        private void JournalIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, Guid> e)
        {
            // Cleared on every journal change, before any early return.
            bool estNonValidee = false;
            _listeMvtInfosLettrage.Clear();

            //// l'état de lécriture en cours
            var ecritureEnCour = e.EntityView.UpdatingEntity;

            //// Mise à jour en session Journal => Ecriture
            EcritureUI ecritureUISessionJnl = this.RecupererEcritureSessionJnl(ecritureEnCour);
            MouvementUI mvtEnCours = null;
            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
            {
                // ATTENTION : on utilise bien l'UpdatingEntity
                mvtEnCours = e.EntityView.ListeMouvement.CurrentItem.UpdatingEntity;
            }

            if (ecritureEnCour != null)
            {
                if (this.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView) == EtatEcriture.EnAjout)
                {
                    estNonValidee = true;
                }

                // on met le modèle uniquement pour les écritures non validées
                if (estNonValidee && _rechercheJournalRealisee != null && Lanlavik.GuidHelper.IsEqual(_rechercheJournalRealisee.JournalId, e.CurrentValue) && !_rechercheJournalRealisee.CodeModeleTrouve.IsNullOrEmpty())
                {
                    // The template values are copied into locals and the search result is cleared
                    // before queuing, so the deferred call does not depend on a field that a later
                    // journal change may reset.
                    Guid modele = _rechercheJournalRealisee.CodeModeleTrouve.Value;
                    bool modeleEtalon = _rechercheJournalRealisee.ModeleIssusEtalon;
                    _rechercheJournalRealisee = null;
                    // Loading the template is deferred to the dispatcher and the method returns at
                    // once, so none of the usual journal-change updates below run in this case.
                    ApplicationBase.Current.Dispatcher.BeginInvoke(
                       (Action)(() =>
                       {
                           this.ChargerEcritureDepuisModele(modele, true, modeleEtalon);
                       }),
                       DispatcherPriority.Normal);
                    return;
                }
                else
                {
                    // Cleared here too so that a stale search result is never applied to a later
                    // journal change.
                    _rechercheJournalRealisee = null;
                    BusinessResult<Journal> journalResult = this.InstanceFor<JournalDataProvider>().ChargerJournal(ecritureEnCour.DossierId, ecritureEnCour.ExerciceId, e.CurrentValue);
                    // The previous journal is loaded as well so its entry class can be compared
                    // with the new one; a missing previous journal still lets the update run, with
                    // a null old class.
                    BusinessResult<Journal> oldjournalResult = this.InstanceFor<JournalDataProvider>().ChargerJournal(ecritureEnCour.DossierId, ecritureEnCour.ExerciceId, e.OldValue);
                    if (e.EntityView.CheckBusinessResult(journalResult) && journalResult.Value != null && e.EntityView.CheckBusinessResult(oldjournalResult))
                    {
                        // récupération du résultat complet pour éviter un nouvel appel en base
                        BusinessResult maj = this.EcritureStrategieBase.MajChangementJournalId(ecritureEnCour, ecritureUISessionJnl, mvtEnCours, _listeEcrituresChargeesId, estNonValidee, journalResult.Value.ClasseEcriture, oldjournalResult.Value?.ClasseEcriture, this.ContexteLibelleAuto, this.ContexteSaisieCourant.ModeAffichage);
                        if (e.EntityView.CheckBusinessResult(maj))
                        {
                            // utilisation de SetValues() afin que le reset soit lancé
                            e.EntityView.SetValues(ecritureEnCour, false);
                            e.EntityView.MettreAJourDroitTauxChange();
                            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null && mvtEnCours != null)
                            {
                                // mise à jour du mouvement de ligne courante la colonne journalId ayant un impact sur l'analytique
                                if (oldjournalResult.Value != null && journalResult.Value.ClasseEcriture != oldjournalResult.Value.ClasseEcriture && ecritureEnCour.ProvenanceEcriture != ProvenanceEcriture.Reprise)
                                {
                                    e.EntityView.ListeMouvement.SetValues(ecritureEnCour.ListeMouvement, true);
                                    mvtEnCours.ClasseEcriture = journalResult.Value.ClasseEcriture;
                                }

                                // Done last so the current grid line reflects its updated entity,
                                // including any class change made just above.
                                e.EntityView.ListeMouvement.CurrentItem.SetValues(mvtEnCours, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Se produit lorsque la valeur par défaut d'une ligne d'écriture (EcriUI) est définie
        /// </summary>
        /// <param name="sender">Objet ayant généré l'évènement</param>
        /// <param name="e">Informations lié à l'évènement</param>
        private void EcritureUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcritureUI, EcritureUIView> e)
        {
            EcritureUI ecritureUIPrecedente = null;
            if (this.ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.RechercheEcritures && this.ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.ReplicationEcriture)
            {
                // The general initialisation runs first, then the one that depends on the previous
                // line; both results are merged so the view reports every error together.
                BusinessResult result = this.EcritureStrategieBase.InitialiserEcriture(e.NewEntity, EntreeComptaUIContext.DefaultContext.IdEntreprise, this.InstanceFor<ExerciceCourantDProvider>().DonnerExerciceIdCourant(), EntreeComptaUIContext.DefaultContext.CodeCollaborateur, this.ContexteSaisieCourant.MasqueSaisieEcriture);

                // Dans le cas d'une saisie de type "Duplication de la ligne en cours", on recupere la ligne precedente.
                ecritureUIPrecedente = this.RecuperationEcriturePrecedente();
                bool estOrigineChangementExo = false;

                // Only an initialisation that follows a fiscal year change and already has a piece
                // date asks the strategy to recompute the monthly piece date.
                if (this.States.IsActive(InitialisationSuiteChangementExo))
                {
                    if (e.NewEntity.DatePiece != null)
                    {
                        // l'initialisation de l'écriture survient juste après un changement de date de pièce dans le nouvel exercice.
                        // la date de pièce avait déjà été proposée dans l'exercice précédent, pour autant elle n'avait pas été reportée en saisie car sur mois réouvert.
                        // Dans ce cas il faut faire en sorte de recalculer la date de pièce mensuelle si la pièce initiale a été saisie sur un mois clos.

                        // cf ISE-1020
                        estOrigineChangementExo = true;
                    }
                }

                BusinessResult resultInitialiserEcriture = this.EcritureStrategieBase.InitialiserEcriture(e.NewEntity, ecritureUIPrecedente, this._listeEcrituresChargeesId, this.ContexteSaisieCourant, this.JournalMaitreId, this.ContexteSaisieCourant.ModeAffichage, estOrigineChangementExo, this.ContexteLibelleAuto);

                result.Merge(resultInitialiserEcriture);

                e.EntityView.CheckBusinessResult(result);

                // Tout est recordable dans la grille sauf la date de l'écriture, les libellés et la devise
                e.IsRecordable = this.ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.Grille;
            }
            else
            {
                BusinessResult resultContexte = this.MettreAJourEcritureChargeeContexte();

                // The entry is initialised only if updating the loaded entry succeeded; a failure
                // is still reported through the view.
                if (resultContexte.IsSuccess)
                {
                    resultContexte.Merge(this.EcritureStrategieBase.InitialiserEcriture(e.NewEntity, ecritureUIPrecedente, this._listeEcrituresChargeesId, this.ContexteSaisieCourant, this.JournalMaitreId, this.ContexteSaisieCourant.ModeAffichage, false, this.ContexteLibelleAuto));
                }

                e.EntityView.CheckBusinessResult(resultContexte);
                // In this branch, values are carried over only in search mode, not in replication
                // mode.
                e.IsRecordable = this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.RechercheEcritures;
            }
        }

        /// <summary>
        /// Méthode de mise à jour de l'écriture chargée en contexte
        /// </summary>
        /// <returns>Résultat de traitement</returns>
        private BusinessResult MettreAJourEcritureChargeeContexte()
        {
            BusinessResult result = new BusinessResult();

            // on n'applique pas de règles lorqu'on est dans le mode duplication depuis modèle, mais seulement en mode Replication / recherche écritures
            if ((this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.ReplicationEcriture || this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.RechercheEcritures) &&
                this.ContexteSaisieCourant.EcritureChargee != null)
            {
                if (this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase != null)
                {
                    // Without a piece date, the current fiscal year and its first non-closing
                    // period are used. If no such period exists, PeriodeId is left unchanged.
                    if (!this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.DatePiece.HasValue)
                    {
                        ////ATTENTION : cette logique est à surveiller, l'exercice de l'écriture si pas précisée sera l'exercice courant
                        ////ExerciceId est obligatoire
                        this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.ExerciceId = this.InstanceFor<ExerciceCourantDProvider>().DonnerExerciceIdCourant();
                        ////PériodeId obligatoire  = périod de l'exercice par défaut
                        BusinessResult<List<Periode>> listePeriodesResult = this.FournisseurDonneesEcriture.DonnerListePeriode(this.ContexteSaisieCourant.EcritureChargee.DossierId, this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.ExerciceId);
                        result.Merge(listePeriodesResult);
                        if (listePeriodesResult.IsSuccessAndNotNull)
                        {
                            Periode periode = listePeriodesResult.Value.Find(p => !p.EstSituation);
                            if (periode != null)
                            {
                                this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.PeriodeId = periode.Id;
                                // Every attached document gets the same period as the entry.
                                this.ContexteSaisieCourant.EcritureChargee.ListeDocument.ForEach(d => d.PeriodeId = periode.Id);
                            }
                        }
                    }
                }

                // The master journal overrides the loaded entry's journal only when a master
                // journal is set and the two differ.
                if (this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase != null && !this.JournalMaitreId.IsNullOrEmpty() && !Lanlavik.GuidHelper.IsEqual(this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.JournalId, this.JournalMaitreId))
                {//journalId est obligatoire pour recalculer la signature digitale
                    this.ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.JournalId = this.JournalMaitreId;
                }

                if (this.ContexteSaisieCourant.EcritureChargee.EcritureInfosComplementaire != null)
                {//MasqueSaisieEcriture est obligatoire pour calculer le libellé (attention peut etre appelé plusieurs fois)
                    this.ContexteSaisieCourant.EcritureChargee.EcritureInfosComplementaire.MasqueSaisieEcriture = this.ContexteSaisieCourant.MasqueSaisieEcriture;
                }
            }

            return result;
        }

        /// <summary>
        /// Se produit lors de la validation de la date de pièce d'une écriture
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Informations à propos de l'événement</param>
        private void DatePieceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, DateTime?> e)
        {
            EcritureUI ecri = e.EntityView.UpdatingEntity;

            MouvementUI mvtEnCours = null;
            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
            {
                // ATTENTION : on utilise bien l'UpdatingEntity
                mvtEnCours = e.EntityView.ListeMouvement.CurrentItem.UpdatingEntity;
            }

            // If the monthly piece date outside closing periods yields a value, it replaces the
            // entered date, and SetValues pushes it back into the view before the other updates
            // run.
            BusinessResult<DateTime?> br = this.EcritureStrategieBase.InitialiserDatePieceMensuelleHorsSituation(ecri);
            if (e.EntityView.CheckBusinessResult(br) && br.Value.HasValue)
            {
                ecri.DatePiece = br.Value.Value;
                e.EntityView.SetValues(ecri, false);
            }

            this.MiseAJourSuiteChangementDtPiece(e, ecri, mvtEnCours);

            // Clearing the cached document storage path makes it be worked out again from the new
            // date.
            _cheminGedComptaGene = null;

            if (_viderBrouillard)
            {
                _changementExoEnCours = true;
                // The work is done on a deep copy so the entry shown in the view is not changed
                // until the draft is transferred.
                EcritureUI ecriChangementExercice = CloneableManager.DeepCopy(e.EntityView.UpdatingEntity);
                // Read before ExerciceId is overwritten below; the analytic mapping needs the year
                // the entry came from.
                Guid exercicePrecedentId = ecriChangementExercice.ExerciceId;

                // Affectation des valeurs de l'exercice
                ecriChangementExercice.ExerciceId = this.ExerciceId;

                ecriChangementExercice.ListeMouvement.ForEach(mvt => this.MettreAJourIdsMvt(mvt));

                foreach (MouvementUI mouvementUIAModifier in ecriChangementExercice.ListeMouvement)
                {
                    if (mouvementUIAModifier.ListeEcheanceMouvement != null)
                    {
                        // Due dates are cleared and not carried into the new fiscal year.
                        mouvementUIAModifier.ListeEcheanceMouvement.Clear();
                    }

                    if (mouvementUIAModifier.ListeAffectationAnalytique != null)
                    {
                        this.MettreAJourAnalytiqueSuiteChangementExo(e.EntityView, ecriChangementExercice, exercicePrecedentId, mouvementUIAModifier);
                    }
                }

                // The transfer is queued at Background priority so it runs after the current
                // property change and any pending binding updates have finished.
                ApplicationBase.Current.Dispatcher.BeginInvoke(
                    (Action)(() =>
                    {
                        this.TransfererBrouillardVersEcriture(this.EditView, ecriChangementExercice, ecriChangementExercice.ListeMouvement.FirstOrDefault());
                    }),
                    DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Vue de l'écriture en cours d'édition dans le module.
        /// </summary>
        protected EcritureUIView EditView
        {
            get { return this.CurrentItems != null ? this.CurrentItems.CurrentItem : null; }
        }

        /// <summary>
        /// Met à jour les identifiants du mouvement qui dépendent de l'exercice, suite au changement d'exercice
        /// </summary>
        /// <param name="mouvementUI">Mouvement à mettre à jour</param>
        private void MettreAJourIdsMvt(MouvementUI mouvementUI)
        {
            mouvementUI.ExerciceId = this.ExerciceId;
        }

        /// <summary>
        /// Reporte le brouillard de l'écriture saisie sur l'écriture en cours du module, une fois l'exercice changé
        /// </summary>
        /// <param name="ecritureUIView">Vue de l'écriture qui reçoit le brouillard</param>
        /// <param name="ecriChangementExercice">Ecriture saisie, passée sur le nouvel exercice</param>
        /// <param name="mouvementCourant">Mouvement à rendre courant</param>
        private void TransfererBrouillardVersEcriture(EcritureUIView ecritureUIView, EcritureUI ecriChangementExercice, MouvementUI mouvementCourant)
        {
            try
            {
                if (ecritureUIView == null && this.CurrentItems != null)
                {
                    Manager.AppendExecutedDefault(this.CurrentItems);
                    ecritureUIView = this.CurrentItems.CurrentItem;
                }

                if (ecritureUIView == null)
                {
                    return;
                }

                ecritureUIView.SetValues(ecriChangementExercice, true);
                ecritureUIView.InitialisationDataTotal(true);

                if (mouvementCourant != null && ecritureUIView.ListeMouvement != null)
                {
                    MouvementUIView mouvementView = ecritureUIView.ListeMouvement.FirstOrDefault(mvt => mvt.Id.IsEqual(mouvementCourant.Id));
                    if (mouvementView != null)
                    {
                        ecritureUIView.ListeMouvement.MoveCurrentTo(mouvementView);
                    }
                }
            }
            finally
            {
                _changementExoEnCours = false;
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour l'analytique suite au changement d'exercice
        /// </summary>
        /// <param name="ecritureUIView">Vue d'écriture</param>
        /// <param name="ecriChangementExercice">Ecriture suite au changement d'exercice</param>
        /// <param name="exercicePrecedentId">Exercice de départ</param>
        /// <param name="mouvementUIAModifier">Mouvement à modifier</param>
        private void MettreAJourAnalytiqueSuiteChangementExo(EcritureUIView ecritureUIView, EcritureUI ecriChangementExercice, Guid exercicePrecedentId, MouvementUI mouvementUIAModifier)
        {
            foreach (AffectationAnalytiqueMvtUI affect in mouvementUIAModifier.ListeAffectationAnalytique)
            {
                // The axis id is mapped from the previous fiscal year to the current one; ids are
                // specific to a fiscal year, so allocations must be re-pointed before the entry is
                // moved.
                BusinessResult<Guid> axeAnalytiqueIdResult = this.MouvementStrategieBase.MettreAJourAxeAnalytiqueId(ecriChangementExercice.DossierId, exercicePrecedentId, this.ExerciceId, affect.AxeId);
                if (ecritureUIView.CheckBusinessResult(axeAnalytiqueIdResult))
                {
                    // An empty axis id leaves this allocation and its lines untouched, still
                    // pointing at the previous year's axis.
                    if (!axeAnalytiqueIdResult.Value.IsNullOrEmpty())
                    {
                        affect.AxeId = axeAnalytiqueIdResult.Value;
                        if (affect.ListeAffectations != null)
                        {
                            bool succesMAJAffectation = true;
                            foreach (LigneAffectationAnalytique ligneAffectation in affect.ListeAffectations)
                            {
                                ligneAffectation.AxeAnalytiqueId = axeAnalytiqueIdResult.Value;
                                // The activity is looked up or created by its code root in the
                                // entry's new fiscal year, because the old activity id belongs to
                                // the previous year.
                                BusinessResult<Activite> activiteResult = this.InstanceFor<ActiviteDataProvider>().ChargerCreerActiviteParCode(ecriChangementExercice.DossierId, ecriChangementExercice.ExerciceId, ligneAffectation.RadicalCodeActivite);
                                if (activiteResult.IsSuccess && activiteResult.Value != null)
                                {
                                    ligneAffectation.ActiviteId = activiteResult.Value.Id;
                                    if (!ligneAffectation.QteAnalytiqueId.IsNullOrEmpty())
                                    {
                                        // The quantity is read in the previous fiscal year to get
                                        // its code, then looked up or created by that code in the
                                        // new year, because its id only holds in the year it came
                                        // from.
                                        BusinessResult<Quantite> quantiteActiviteBusinessResult = this.InstanceFor<QuantiteDataProvider>().ChargerQuantite(ecriChangementExercice.DossierId, exercicePrecedentId, ligneAffectation.QteAnalytiqueId.Value);
                                        if (quantiteActiviteBusinessResult.IsSuccess && quantiteActiviteBusinessResult.Value != null)
                                        {
                                            BusinessResult<Quantite> quantityResult = this.InstanceFor<QuantiteDataProvider>().ChargerCreerQuantiteParCode(ecriChangementExercice.DossierId, ecriChangementExercice.ExerciceId, quantiteActiviteBusinessResult.Value.Code);
                                            if (quantityResult.IsSuccess && quantityResult.Value != null)
                                            {
                                                ligneAffectation.QteAnalytiqueId = quantityResult.Value.Id;
                                            }
                                        }
                                        else
                                        {
                                            succesMAJAffectation = false;
                                        }
                                    }
                                }
                                else
                                {
                                    succesMAJAffectation = false;
                                }
                            }

                            // If any line failed to resolve its activity in the new fiscal year,
                            // or had a quantity that could not be reloaded from the previous year,
                            // every allocation line of this axis is dropped, not just the failing
                            // ones. A quantity reloaded from the old year but not recreated in the
                            // new one keeps its old id and does not count as a failure.
                            if (!succesMAJAffectation)
                            {
                                // Si le chargement de l'activité ou de la quantité est un échec, on supprime les lignes d'affectation
                                affect.ListeAffectations.Clear();
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}

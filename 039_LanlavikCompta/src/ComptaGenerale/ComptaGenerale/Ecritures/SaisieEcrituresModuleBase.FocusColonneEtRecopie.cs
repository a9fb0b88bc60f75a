/*
 * Chooses which datagrid column takes focus next while entries (écritures) and their movements
 * (mouvements) are typed, and provides helpers that copy values from the previous movement into
 * the one being typed. The focus methods gather state from CurrentItems, the entry context and the
 * company settings into a parameter object and hand it to FocusStrategieBase, keeping the answer
 * only when CheckBusinessResult accepts the result. The copy helpers write into the current
 * movement's UpdatingEntity, call MettreEcritureCouranteEnEdition, and then push the values back
 * to the view with SetValues. Most members read CurrentItems.CurrentItem and its ListeMouvement
 * directly, so they expect an entry and a movement to be current. The file also holds right-based
 * display properties, a lazily loaded GED location, the label-transfer command and the check for
 * opening asset creation.
 */
using System;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
	{
        #region Gestion Focus Datagrid

        /// <summary>
        /// Détermination du champ de l'écriture suivant
        /// </summary>
        /// <param name="colonneInitiale">Colonne de départ</param>
        /// <param name="sensInverse">Flag indiquant si c'est le precedent ou le suivant qui doit etre déterminé</param>
        public SaisieEcriColonneFocalisableEcriture? DeterminerFocusColonneEcri(EcritureUI ecritureUI, SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
        {
            // Stays null when CheckBusinessResult rejects the strategy's result, so every caller
            // must handle a null column.
            SaisieEcriColonneFocalisableEcriture? colonneCible = null;
            EcritureFocusParam ecritureFocusParam = new EcritureFocusParam();
            ecritureFocusParam.TailleNoCompte = this.TailleNoCompte;
            ecritureFocusParam.SensInverse = sensInverse;
            ecritureFocusParam.TypeSaisieEcriture = _contexteSaisieCourant.TypeSaisieEcriture;

            // The entry counts as being modified when its state is EnModification or when the
            // screen shows the Recap display, in which case it is treated as modified whatever its
            // state; with no current item, this flag is not set here.
            if (!CurrentItems.IsNullOrEmpty() && CurrentItems.CurrentItem != null)
            {
                ecritureFocusParam.EstEcritureEnModification = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnModification || ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Recap;
            }
            // The currency flag is copied only when Entreprise, Description and
            // InformationsComptables are all present; otherwise the parameter keeps its initial
            // value.
            Lanlavik.CFGIP.General.Tiers.Entreprise entreprise = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;
            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
            {
                ecritureFocusParam.EstGestionDevise = entreprise.Description.InformationsComptables.EstGestionDevise;
            }
            ecritureFocusParam.DroitForceAffichageDevise = AffichageDeviseRightType;
            // The strategy receives the starting column, the entry being navigated and every flag
            // gathered above, and returns the target column inside a BusinessResult.
            var result = FocusStrategieBase.DeterminerFocusColonneEcri(colonneInitiale, ecritureUI, ecritureFocusParam);
            if (CheckBusinessResult(result))
            {
                colonneCible = result.Value;
            }
            return colonneCible;
        }

        /// <summary>
        /// Détermination du champ de l'écriture précédent
        /// </summary>
        /// <param name="colonneInitiale">Colonne de départ</param>
        /// <param name="sensInverse">Flag indiquant le sens souhaité</param>
        public SaisieEcriColonneFocalisableEcriture? DeterminerFocusColonneEcriPrecedente(SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
        {
            // Targets the entry row just above CurrentPosition, for example row 4 when position is
            // 5; at position 0 the index would be -1, so this is only usable when a previous row
            // exists.
            return DeterminerFocusColonneEcri(CurrentItems[CurrentItems.CurrentPosition - 1].UpdatingEntity, colonneInitiale, sensInverse);
        }

        /// <summary>
        /// Détermination du champ de l'écriture éditée suivant
        /// </summary>
        /// <param name="mouvementUI">Mouvement</param>
        /// <param name="colonneInitiale">Colonne de départ</param>
        /// <param name="sensInverse">Flag indiquant si c'est le precedent ou le suivant qui doit etre déterminé</param>
        public SaisieEcriColonneFocalisableMouvement? DeterminerFocusColonneMvt(MouvementUI mouvementUI, SaisieEcriColonneFocalisableMouvement? colonneInitiale = null, bool sensInverse = false)
        {
            SaisieEcriColonneFocalisableMouvement? colonneCible = null;
            // The state, TVA-column and RB qualification flags always come from the current entry,
            // even when mouvementUI is a neighbouring row of that entry.
            MouvementFocusParam mouvementFocusParam = new MouvementFocusParam()
            {
                etat = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem),
                modeAffichageSaisie = ContexteSaisieCourant.ModeAffichage,
                SensInverse = sensInverse,
                TailleNoCompte = this.TailleNoCompte,
                EstColonneMontantTVASupprimee = CurrentItems.CurrentItem.SupprimerColMtTVA,
                EstQualificationRBCollaboratif = this.EstQualificationRBCollaboratif
            };

            // The current entry's UpdatingEntity is passed with the movement, so the strategy sees
            // values not yet committed.
            var result = FocusStrategieBase.DeterminerFocusColonneMvt(colonneInitiale, CurrentItems.CurrentItem.UpdatingEntity, mouvementUI, mouvementFocusParam);
            if (CheckBusinessResult(result))
            {
                colonneCible = result.Value;
            }
            return colonneCible;
        }

        /// <summary>
        /// Détermination du champ du premier mouvement
        /// </summary>
        /// <param name="sensInverse">Flag indiquant si c'est le precedent ou le suivant qui doit etre déterminé</param>
        public SaisieEcriColonneFocalisableMouvement? DeterminerFocusColonnePremierMvt(bool sensInverse)
        {
            // Uses the movement at index 0 and passes no starting column; the entry needs at least
            // one movement.
            return DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement[0].UpdatingEntity, null, sensInverse);
        }

        /// <summary>
        /// Détermination du champ du précédent mouvement
        /// </summary>
        /// <param name="colonneInitiale">Colonne de départ</param>
        /// <param name="sensInverse">Flag indiquant si c'est le precedent ou le suivant qui doit etre déterminé</param>
        public SaisieEcriColonneFocalisableMouvement? DeterminerFocusColonneMvtPrecedent(SaisieEcriColonneFocalisableMouvement? colonneInitiale, bool sensInverse)
        {
            // Targets the movement just above the current one, for example index 2 when
            // ListeMouvement.CurrentPosition is 3.
            return DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.CurrentPosition - 1].UpdatingEntity, colonneInitiale, sensInverse);
        }

        /// <summary>
        /// Détermination du champ du suivant mouvement
        /// </summary>
        /// <param name="colonneInitiale">Colonne de départ</param>
        /// <param name="sensInverse">Flag indiquant si c'est le precedent ou le suivant qui doit etre déterminé</param>
        public SaisieEcriColonneFocalisableMouvement? DeterminerFocusColonneMvtSuivant(SaisieEcriColonneFocalisableMouvement? colonneInitiale, bool sensInverse)
        {
            // Targets the movement just below the current one, for example index 4 when
            // ListeMouvement.CurrentPosition is 3; the current movement must not be the last.
            return DeterminerFocusColonneMvt(CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1].UpdatingEntity, colonneInitiale, sensInverse);
        }

        /// <summary>
        /// Détermine le focus dans le cas du recap de tva 
        /// </summary>
        public ISaisieEcriturePositionnementFocus DeterminerFocusDepuisRecapTVA(EcritureUIView view, SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
        {
            // A null return means this method sets no new position.
            ISaisieEcriturePositionnementFocus positionnement = null;
            // Focus leaves the TVA recap only when moving forward from its last row: with Count 3,
            // CurrentPosition 2 gives 2 + 1 == 3. Backward moves and any other row return null.
            if (sensInverse == false && CurrentItems.CurrentItem.ListeEcritureRecapTVA.CurrentPosition + 1 == CurrentItems.CurrentItem.ListeEcritureRecapTVA.Count)
            {
                // The incoming colonneInitiale is not passed on; null is given as the starting
                // column for the entry.
                SaisieEcriColonneFocalisableEcriture? colonneCible = DeterminerFocusColonneEcri(CurrentItems.CurrentItem.UpdatingEntity, null, sensInverse);
                if (colonneCible != null)
                {
                    positionnement = PositionnementDatagridBuilder.CreerPositionnementEcriture(CurrentItems.CurrentItem, colonneCible.Value);
                }
            }
            return positionnement;
        }

        /// <summary>
        /// Détermine le focus dans le cas d'un changement de colonne depuis les journaux maitre
        /// </summary>
        public ISaisieEcriturePositionnementFocus DeterminerFocusDepuisComposantJournalMaitre(EcritureUIView view, SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
        {
            ISaisieEcriturePositionnementFocus positionnement = null;
            // Backward moves from the master journal component return null.
            if (sensInverse == false)
            {
                // With no current entry there is nothing to focus, so a default row is appended
                // first; the next line then reads CurrentItems.CurrentItem.
                if (CurrentItems == null || CurrentItems.CurrentItem == null)
                {
                    //Gestion du focus si la première ligne de saisie est obligatoire
                    //Ajoute une ligne par défaut pour retomber sur la logique d'affectation du focus
                    Manager.AppendExecutedDefault(CurrentItems);
                }
                SaisieEcriColonneFocalisableEcriture? colonneCible = DeterminerFocusColonneEcri(CurrentItems.CurrentItem.UpdatingEntity, null, sensInverse);

                if (colonneCible != null)
                {
                    // Turns the chosen entry column into a datagrid position object for the
                    // current entry.
                    positionnement = PositionnementDatagridBuilder.CreerPositionnementEcriture(CurrentItems.CurrentItem, colonneCible.Value);
                }
            }
            return positionnement;
        }
        #endregion

        public EcritureUI RecuperationEcriturePrecedente()
        {
            EcritureUI ecriturePrecedente = null;

            int indexEditable;
            // While a new entry is being typed, it is taken to be the last row, so the editable
            // index is Count - 1; otherwise it is the current position.
            if (CurrentItems.EditState == EditState.New)
            {
                indexEditable = CurrentItems.Count - 1;
            }
            else
            {
                indexEditable = CurrentItems.CurrentPosition;
            }

            // Index 0 has no row above, so null is returned; with 5 rows in New state, index 4
            // gives row 3. The committed Entity is returned, not the UpdatingEntity.
            if (indexEditable > 0)
            {
                ecriturePrecedente = CurrentItems[indexEditable - 1].Entity;
            }
            return ecriturePrecedente;
        }

        public MouvementUI RecupererMouvementSuivant(int index)
        {
            MouvementUI mvtSuivant = null;
            // Returns null unless the whole chain of entry, movement list and current movement is
            // present.
            if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.ListeMouvement != null && this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                // A missing NoOrdre counts as 0, so the search below then looks for NoOrdre 1.
                int noOrdre = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.NoOrdre.GetValueOrDefault();
                // index is only used for this bound, against Count - 1; the movement itself is
                // found by NoOrdre equal to the current NoOrdre plus one, not by position.
                if (index < this.CurrentItems.CurrentItem.ListeMouvement.Count - 1)
                {
                    // If several movements share that NoOrdre, the loop keeps the last one; if
                    // none matches, null is returned.
                    foreach (MouvementUIView item in this.CurrentItems.CurrentItem.ListeMouvement.Where(x => x.NoOrdre == (noOrdre + 1)))
                    {
                        mvtSuivant = item.Entity;
                    }
                }
            }
            return mvtSuivant;
        }

        public EcritureUI RecupererEcritureSessionJnl(EcritureUI ecritureCouranteUI)
        {
            EcritureUI ecritureLieeUI = null;
            // The immediate previous entry is the fallback result when the backward walk finds no
            // entry of the same journal.
            EcritureUI ecriturePrecedente = RecuperationEcriturePrecedente();
            ecritureLieeUI = ecriturePrecedente;
            
            // The walk goes up row by row and stops at an entry whose Id is in
            // _listeEcrituresChargeesId. Example: rows A (journal 1), B (journal 2), current C
            // (journal 1), none of them loaded: B does not match, A does, so A is returned.
            while (ecriturePrecedente != null && !_listeEcrituresChargeesId.Contains(ecriturePrecedente.Id))
            {
                if (object.Equals(ecriturePrecedente.JournalId, ecritureCouranteUI.JournalId))
                {
                    ecritureLieeUI = ecriturePrecedente;
                    break;
                }

                // The row index comes from CurrentEntities, and the previous row is then read from
                // CurrentItems; at index 0 the walk ends with the fallback result.
                int ecriturePrecedenteIndex = CurrentEntities.IndexOf(ecriturePrecedente);
                if (ecriturePrecedenteIndex > 0)
                {
                    ecriturePrecedente = CurrentItems[ecriturePrecedenteIndex - 1].Entity;
                }
                else
                {
                    ecriturePrecedente = null;
                }
            }
            return ecritureLieeUI;
        }

        public BusinessResult<bool> RecopieMtDebitCredit(TypeMontant colonne)
        {
            // Value stays false unless an amount was actually copied below.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = false };
            MouvementUIView mvtSaisieView = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
            
            MouvementUIView mvtPrecedent = DonneViewMouvementPrecedent();
            if (mvtPrecedent != null)
            {
                MouvementUI precedent = mvtPrecedent.Entity;
                // The copy runs only when a previous movement exists and its amount in the
                // requested column (debit or credit) has no value.
                if ((colonne == TypeMontant.Debit && !precedent.MontantDebit.HasValue) ||
                    colonne == TypeMontant.Credit && !precedent.MontantCredit.HasValue)
                {
                    MouvementUI mvt = mvtSaisieView.UpdatingEntity;
                    EcritureUI ecriture = this.CurrentItems.CurrentItem.UpdatingEntity;
                    // Set to true when the current movement row is not a row being added, and
                    // passed to the strategy under that name.
                    bool centralisationTVAMemeCompte = !this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.IsAdding;
                    // The strategy writes into mvt using the previous movement, the entry state,
                    // the TVA-column flag, the folder's rounding decimals and the entry mask;
                    // Merge collects its messages into result.
                    result.Merge(EcritureStrategieBase.RecopieMtDebitCredit(mvt, precedent, colonne, ecriture,
                        EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), 
                        centralisationTVAMemeCompte,
                        CurrentItems.CurrentItem.SupprimerColMtTVA,
                        this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                        this.CurrentItems.CurrentItem.MasqueSaisieEcriture));

                    // Only on success is the entry put into edit mode and the view refreshed from
                    // mvt, and only then is Value set to true.
                    if (CheckBusinessResult(result))
                    {
                        MettreEcritureCouranteEnEdition();
                        mvtSaisieView.SetValues(mvt, false);
                        result.Value = true;
                    }

                }
            }
            return result;
        }

        public void RecopieNumeroMvtPrecedent(MouvementUIView mvtPrecedent)
        {
            // Does nothing when no previous movement is given or the current movement has no
            // UpdatingEntity.
            if (mvtPrecedent != null)
            {
                MouvementUI mvtSaisie = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

                if (mvtSaisie != null)
                {
                    // Numero is copied onto the editable entity first, the entry is put into edit
                    // mode, and the view is then refreshed from that entity.
                    mvtSaisie.Numero = mvtPrecedent.Numero;
                    MettreEcritureCouranteEnEdition();
                    this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(mvtSaisie, false);
                }
            }
        }

        public void RecopierAffectationAnalytiquePrecedent(MouvementUIView mvtPrecedent)
        {
            if (mvtPrecedent != null)
            {
                MouvementUIView mouvementUIViewActif = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;

                if (mouvementUIViewActif != null)
                {
                    // Only the first analytic assignment of the active movement is emptied.
                    if (!EnumerableHelper.IsNullOrEmpty(mouvementUIViewActif.ListeAffectationAnalytique))
                    {
                        //On détruit d'abord les lignes d'affectation de l'affectation analytique existante
                        mouvementUIViewActif.ListeAffectationAnalytique[0].ListeAffectations.Clear();
                    }

                    //On duplique la liste des lignes d'affectation en partant du principe que l'on n'a qu'une seule et unique affectation analytique par mouvement
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI affectationAnalytiqueMvt = mvtPrecedent.UpdatingEntity.ListeAffectationAnalytique.FirstOrDefault();
                    // Only the first analytic assignment on each side is used; when either side
                    // has none, no lines are copied.
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI affectationAnalytiqueMvtScreen = mouvementUIViewActif.UpdatingEntity.ListeAffectationAnalytique.FirstOrDefault();

                    if (affectationAnalytiqueMvt != null && affectationAnalytiqueMvtScreen != null)
                    {
                        // RepartitionAnalytiqueRules copies the previous movement's lines into the
                        // active movement's list.
                        RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(affectationAnalytiqueMvt.ListeAffectations, affectationAnalytiqueMvtScreen.ListeAffectations);
                        //Pour raffraichir l'affichage avec les nouvelles lignes d'affectations
                        mouvementUIViewActif.SetValues(mouvementUIViewActif.UpdatingEntity, true);
                    }
                }
            }
        }

        public MouvementUIView DonneViewMouvementPrecedent()
        {
            MouvementUIView mvtPrecedent = null;
            // Position-based: the previous movement is the row at ListeMouvement.CurrentPosition -
            // 1, and position 0 gives null.
            int indexMvtPrecedent = this.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;

            if (indexMvtPrecedent > 0)
            {
                mvtPrecedent = CurrentItems.CurrentItem.ListeMouvement[indexMvtPrecedent - 1];
            }
            return mvtPrecedent;
        }

        public MouvementUI DonnerMouvementPrecedent()
        {
            MouvementUI mvt = null;
            MouvementUIView mvtView = DonneViewMouvementPrecedent();
            if (mvtView != null)
            {
                // The UpdatingEntity is returned, so values still being edited are included.
                mvt = mvtView.UpdatingEntity;
            }
            return mvt;
        }

        public void ActionSurNoPieceCourante(bool incrementerLeMouvement)
        {
            MouvementUIView mouvementView = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
            // An empty or null piece number is left untouched.
            if (!string.IsNullOrEmpty(mouvementView.NoPiece))
            {
                NumeroPiece noPiece = new NumeroPiece(mouvementView.NoPiece);

                // The piece number changes only when NumeroPiece reports automatic incrementation;
                // the new value is written straight to the view.
                if (noPiece.VerifierIncrementationAuto())
                {
                    if (incrementerLeMouvement)
                    {
                        mouvementView.NoPiece = noPiece.IncrementerAutoNoPiece();
                    }
                    else
                    {
                        mouvementView.NoPiece = noPiece.DecrementerAutoNoPiece();
                    }
                }
            }
        }
        /// <summary>
        /// Proposition d'un numero de piece pour la saisie en cours : 
        /// si numéro de pièce avec incrémentation automatique, on incrémente en datasource de la vue : propagation de l'incrémentation
        /// </summary>
        public void ProposerNoPiece()
        {
            // The proposal starts from the previous movement's piece number, not the current one.
            MouvementUIView mouvementViewPrecedent = DonneViewMouvementPrecedent();
            if (mouvementViewPrecedent != null && mouvementViewPrecedent.NoPiece != null)
            {
                NumeroPiece noPiece = new NumeroPiece(mouvementViewPrecedent.NoPiece);
                if (noPiece.VerifierIncrementationAuto())
                {
                    MouvementUIView mvtUIView = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
                    // BeginEdit is called on the current movement's view before the incremented
                    // number is assigned to it.
                    mvtUIView.BeginEdit();
                    mvtUIView.NoPiece = noPiece.IncrementerAutoNoPiece();
                }
            }
        }
        
		/// <summary>
		/// True only when the current entry's right on the TVA amount column is Update; any other
		/// right, or no current entry, gives false.
		/// </summary>
		public bool EstColonneMontantTVAVisible
		{
			get
			{
				bool resultat = false;
				if ((this.CurrentItems != null) && (CurrentItems.CurrentItem != null))
				{
					if (CurrentItems.CurrentItem.MontantTVAMvtColonneRightType == RightType.Update)
					{
						resultat = true;
					}
				}
				return resultat;
			}
		}
		/// <summary>Retourne le droit d'affichage (Hidden, Hidden ou EditableField) de la colonne d'affichage de reglements</summary>
		public RightType ModeReglementEcritureRightType
		{
			get
			{
				// The right is asked from the strategy on each read; Value is returned whatever
				// CheckBusinessResult answers.
				BusinessResult<RightType> resultDroitAffichageModeReglement = EcritureStrategieBase.DonnerDroitAffichageModeReglement();
				CheckBusinessResult(resultDroitAffichageModeReglement);
				return resultDroitAffichageModeReglement.Value;
			}
		}
		/// <summary>Retourne le droit d'affichage (Hidden, Hidden ou EditableField) de la colonne d'affichage de la date d'échéance</summary>
		public RightType DateEcheanceEcritureRightType
		{
			get
			{
                // As for the payment mode, the right is fetched on every read and Value is
                // returned whatever the check answers.
                BusinessResult<RightType> resultDroitAffichageDateEcheance = EcritureStrategieBase.DonnerDroitAffichageDateEcheance();
				CheckBusinessResult(resultDroitAffichageDateEcheance);
				return resultDroitAffichageDateEcheance.Value;
			}
		}

		public InfosEmplacementDocumentsGed CheminGedComptaGene
		{
			get
			{
				// The location is loaded only when interop is allowed and nothing is cached yet;
				// the setter can preset it, which skips the load.
				if (ApplicationHelper.EstInteropAutorise && _cheminGedComptaGene == null)
				{//Uniquement pour l'interop
					// The exercise is loaded from the context's DossierId and ExerciceId, then the
					// GED location is looked up by that exercise's Id; if either step fails, the
					// field stays null and the next read tries again.
					BusinessResult<Exercice> exerciceResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.GetContext(this).DossierId, ExerciceId);
					if (CheckBusinessResult(exerciceResult) && exerciceResult.Value != null)
					{
						BusinessResult<InfosEmplacementDocumentsGed> emplacementResult = GEDHelper.ObtenirEmplacementDocumentsGed(exerciceResult.Value.Id);
						if (CheckBusinessResult(emplacementResult))
						{
							_cheminGedComptaGene = emplacementResult.Value;
						}
					}
				}
				return _cheminGedComptaGene;
			}
			set
			{
				_cheminGedComptaGene = value;
			}
		}

		#region Transfert de libellé 
		/// <summary>
		/// The command is declared as depending on the selection state and on the current position.
		/// </summary>
		[DependOn("CurrentItems.SelectionState")]
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand TransfertLibelleAutoCommand
		{
			get { return GetValue<ViewCommand>(TransfertLibelleAutoCommandProperty); }
		}

		private static void TransfertLibelleAutoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> eventArgs)
		{
			// Enabled only when default commands are accessible and the overridable
			// TransfertLibelleAutoCanExecute check passes.
			eventArgs.CanExecute =
				eventArgs.EntityView.CommandesAccessiblesParDefaut &&
				eventArgs.EntityView.TransfertLibelleAutoCanExecute();
		}

		private static void TransfertLibelleAutoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> eventArgs)
		{
			// Pending input in the focused control is pushed to its source first; the transfer
			// runs only when that update succeeds.
			if (BindingHelper.UpdateSourceFromFocusedElement())
			{
				eventArgs.EntityView.TransfertLibelleAutomatique();
			}
		}

		/// <summary>
		/// Does nothing here; derived modules provide the transfer.
		/// </summary>
		protected virtual void TransfertLibelleAutomatique() { }

		protected virtual bool TransfertLibelleAutoCanExecute()
		{
			// By default the command needs a current entry.
			return CurrentItems != null && CurrentItems.CurrentItem != null;
		}
		#endregion

		public SaisieImmobilisationHelper SaisieImmobilisationHelper
		{
			get
			{
				// Built on first read with DossierId and PreferencesGenerales, then reused on
				// later reads.
				if (_saisieImmobilisationHelper == null)
				{
					_saisieImmobilisationHelper = new SaisieImmobilisationHelper(DossierId, PreferencesGenerales);
				}
				return _saisieImmobilisationHelper;
			}
		}

        private bool OuvrirCreationImmoPossible()
        {
            // Asset creation can open only for an entry being added that has a DossierId, an
            // ExerciceId and a current movement; the right then depends on the movement's account,
            // debit and credit amounts, the entry state and whether asset creation was already
            // done.
            bool resultat = false;
            //Vérifie l'écriture courante et que le mouvement est non null
            if ((CurrentItems != null) && (CurrentItems.CurrentItem != null) && CurrentItems.CurrentItem.IsAdding
                && !CurrentItems.CurrentItem.DossierId.IsNullOrEmpty()
                && !CurrentItems.CurrentItem.ExerciceId.IsNullOrEmpty()
                && (CurrentItems.CurrentItem.ListeMouvement != null)
                && (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null))
            {
                //Passage du droit
                BusinessResult<RightType> result = EcritureStrategieBase.DonnerDroitCreationImmo(CurrentItems.CurrentItem.DossierId,
                                        CurrentItems.CurrentItem.ExerciceId,
                                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId,
                                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit,
                                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit,
                                        EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem),
                                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstCreationImmoRealisee);
                // The check's outcome is not used; only a right equal to Update makes the method
                // return true.
                CheckBusinessResult(result);
                resultat = (result.Value == RightType.Update);
            }
            return resultat;
        }
    }
}

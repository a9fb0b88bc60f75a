/*
 * Handles balancing, splitting and totals for bank-statement operations in the entry screen, and
 * moves focus between statement lines. SolderEcriture fills the empty debit or credit side of the
 * current movement with the operation's balancing amount, separating VAT when a VAT code requires
 * it. It then adds any generated VAT movement, validates the entry and raises
 * PositionnerFocusOperation so the view can move to the next operation. Splitting, from the
 * down-arrow or from VentilerOperationCommand, goes through VentileOperationEnGerantTva and then
 * moves focus to a counterpart movement. Selection totals are kept as DataTotal sums and turned
 * into the SoldeSelection text each time the selected total changes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Runtime.Serialization.Json;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows;
using Lanlavik.Data.Totalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        /// <summary>
        /// Raised by DoPositionnerFocusReleveBancaire and PositionnerNumeroCompteSuivant to ask the
        /// view to focus a column of an operation; both check for a subscriber first, so nothing
        /// happens when none is attached.
        /// </summary>
        public override event EventHandler<PositionnerFocusOperationEventArgs> PositionnerFocusOperation;

        /// <summary>
        /// Runs only when the movement has an account and neither a debit nor a credit amount; in
        /// every other case control reaches the error added at the end. Errors from the VAT checks
        /// are merged into the returned result, which also carries any focus-strategy errors.
        /// </summary>
        private BusinessResult SolderEcriture(Ecritures.SaisieEcritures.EcritureUIView ecritureCourante, MouvementUIView mouvementCourant)
        {
            int intI = 1;
            int col = 100;
            BusinessResult ret = new BusinessResult();
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(mouvementCourant.CompteId))
            {
                if (!mouvementCourant.MontantCredit.HasValue)
                {
                    if (!mouvementCourant.MontantDebit.HasValue)
                    {
                        EcritureUI currentEcriture = ecritureCourante.UpdatingEntity;
                        // The sign of this balancing amount picks the side to fill: negative goes
                        // to debit and zero or positive goes to credit.
                        decimal montantReleveBancaire = ReleveBancaireEcriStrategie.DonnerMontantSoldeOperation(currentEcriture);
                        if (string.IsNullOrWhiteSpace(mouvementCourant.Libelle))
                        {
                            // A blank label is copied from the movement just above, so only
                            // movements after the first one in the list can inherit a label.
                            int p = ecritureCourante.ListeMouvement.CurrentPosition;
                            if (p > 0)
                            {
                                Ecritures.SaisieEcritures.MouvementUIView MvtViewPreced = ecritureCourante.ListeMouvement.GetItemView(p - 1);
                                if (MvtViewPreced != null)
                                {
                                    // Each write is preceded by BeginEdit so the changes belong to
                                    // the edit that EndEdit closes once validation succeeds.
                                    mouvementCourant.BeginEdit();
                                    mouvementCourant.Libelle = MvtViewPreced.Libelle;
                                }
                            }
                        }
                        // Reflection lets one code path write either the debit pair or the credit
                        // pair of net and VAT properties, depending on the sign chosen below.
                        Type type = typeof(MouvementUIView);
                        System.Reflection.PropertyInfo propMtHT;
                        System.Reflection.PropertyInfo propMtTVA;
                        if (montantReleveBancaire < 0)
                        {
                            propMtHT = type.GetProperty(MouvementUIView.MontantDebitProperty.Name);
                            propMtTVA = type.GetProperty(MouvementUIView.MontantTVADebitProperty.Name);
                        }
                        else
                        {
                            propMtHT = type.GetProperty(MouvementUIView.MontantCreditProperty.Name);
                            propMtTVA = type.GetProperty(MouvementUIView.MontantTVACreditProperty.Name);
                        }

                        // The side is already fixed, so only the magnitude is stored: a balancing
                        // amount of -150 becomes a debit of 150.
                        montantReleveBancaire = System.Math.Abs(montantReleveBancaire);

                        // With no VAT code, the whole amount is written as the net amount and no
                        // VAT is set.
                        if (Lanlavik.GuidHelper.IsNullOrEmpty(mouvementCourant.TVAId))
                        {
                            mouvementCourant.BeginEdit();
                            propMtHT.SetValue(mouvementCourant, montantReleveBancaire);
                        }
                        else
                        {
                            BusinessResult<bool> Res;
                            // Checks whether the VAT code is tied to reverse-charge
                            // (auto-liquidation); a failed check returns at once, before any
                            // amount is written.
                            Res = EcritureRules.EstTVARatacheAutoLiquidation(mouvementCourant.DossierId, (Guid)mouvementCourant.TVAId, FournisseurDonneesEcriture);
                            ret.Merge(Res);
                            if (!ret.IsSuccess)
                            {
                                return ret;
                            }
                            // For reverse-charge VAT the full amount is written as net, with no
                            // VAT share separated.
                            if (Res.Value)
                            {
                                mouvementCourant.BeginEdit();
                                propMtHT.SetValue(mouvementCourant, montantReleveBancaire);
                            }
                            else
                            {
                                // The statement amount is treated as tax-inclusive and split as
                                // amount / (1 + rate / 100), rounded to the
                                // dossier's decimal count. With 120, a rate of 20 and a divisor of
                                // 100, the net is 100. The divisor is the fixed percentage base.
                                decimal? mtHT = (montantReleveBancaire / (intI + (mouvementCourant.TauxTVA / col))).ArrondirMontant(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                                // VAT is taken as the remainder so that net plus VAT always equals
                                // the statement amount despite rounding: 100 at 5.5 gives 94.79
                                // net with two decimals, so VAT is 5.21.
                                decimal? mtTVA = montantReleveBancaire - mtHT;

                                mouvementCourant.BeginEdit();
                                propMtHT.SetValue(mouvementCourant, mtHT);
                                propMtTVA.SetValue(mouvementCourant, mtTVA);
                            }
                        }
                        BusinessResult<MouvementUI> resultMouvTVA;
                        // A separate VAT movement may be produced from the updated movement; when
                        // one is returned successfully it is committed into the current
                        // operation's movement list.
                        resultMouvTVA = CreerMouvementTVASiNecessaire(mouvementCourant.UpdatingEntity);
                        ret.Merge(resultMouvTVA);
                        if (resultMouvTVA.IsSuccess && resultMouvTVA.Value != null)
                        {
                            CurrentItems.CurrentItem.ListeMouvement.AddEntity(resultMouvTVA.Value, ListViewAddState.Committed);

                            //Ventilation de l'opération en modifiant la currentItem de l'opération ecriture de l'ui pour passer EstVentillée à true.
                            ecritureCourante.InfosReleveBancaire.BeginEdit();
                            // An operation holding an extra VAT movement counts as split, which
                            // also disables the split command through its EstVentilee dependency.
                            ecritureCourante.InfosReleveBancaire.EstVentilee = true;

                            //On vide également les montants de TVA du mouvement affecté qui était propéablement déjà chargé.
                            mouvementCourant.InfosReleveBancaire.BeginEdit();
                            // The VAT amounts are cleared on this movement so the tax is held only
                            // by the newly added VAT movement.
                            mouvementCourant.MontantTVADebit = null;
                            mouvementCourant.MontantTVACredit = null;
                            mouvementCourant.InfosReleveBancaire.MontantTVA = null;
                        }

                        // Focus moves only after validation succeeds; otherwise the method returns
                        // the result without ending the edit or moving focus.
                        if (ecritureCourante.Validate(CultureInfo.CurrentUICulture))
                        {
                            ecritureCourante.EndEdit();

                            // Dernière écriture 
                            if (ecritureCourante == CurrentItems.LastOrDefault())
                            {
                                return ret;
                            }

                            // Récupérer l'écriture suivante
                            var ecritureSuivante = DonnerVueOperationSuivante(CurrentItems.CurrentPosition);

                            // Pas d'écriture suivante
                            if (ecritureSuivante == null)
                            {
                                return ret;
                            }

                            // On détermine la bonne colonne
                            BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> resultat;
                            // The strategy picks the column for the next operation from that
                            // operation and its current movement; a null choice falls back to the
                            // piece-number column when the focus request is built.
                            resultat = FocusStrategieBase.DeterminerFocusColonneReleveBancaire(
                                null, ecritureSuivante.UpdatingEntity,
                                ecritureSuivante.ListeMouvement.CurrentItem.UpdatingEntity,
                                new MouvementFocusParam
                                {
                                    FournisseurDonneesEcriture = FournisseurDonneesEcriture,
                                    EstQualificationRBCollaboratif = EstQualificationRBCollaboratif
                                });

                            ret.Merge(resultat);
                            if (!resultat.IsSuccess)
                                return ret;

                            // On positionne le focus
                            var param = new PositionnementFocusReleveBancaire(
                                ecritureSuivante, resultat.Value ?? SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroPiece);
                            DoPositionnerFocusReleveBancaire(this, param);
                        }
                        return ret;
                    }
                }
            }
            // Reached when the account is empty or an amount has already been entered; the error
            // uses the resource key of the balance command.
            ret.AddError(BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Ecritures.SaisieReleveBancaireForm.CanExecuteSolde");
            return ret;

        }

        #region ViewStrategy implementation
        /// <summary>
        /// This override and the six that follow return RightType.None for commands that this
        /// bank-statement module does not offer.
        /// </summary>
        public override Lanlavik.Rights.RightType ChargesPriveCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType AffecterReglementCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType EcheancesCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType DesactiverValidationAutoCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType CessionImmoCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType RembourserContratCommandRightType
        {
            get { return RightType.None; }
        }

        public override Lanlavik.Rights.RightType RemboursementEmpruntCommandRightType
        {
            get { return RightType.None; }
        }

        /// <summary>
        /// Resolved through InstanceFor on every access rather than kept in a field.
        /// </summary>
        private TypeOperationDataProvider TypeOperationDataProvider
        {
            get { return InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description); }
        }

        /// <summary>
        /// The VAT-amount column right takes two steps: it stays None unless the statement-level
        /// VAT management right is something other than None and the display right is then read
        /// successfully. A failed result at either step is passed to CheckBusinessResult and leaves
        /// None.
        /// </summary>
        public override RightType DonneRightTypeMvtTVA(Enumerations.EtatEcriture etat, bool supprimerColMtTVA)
        {
            RightType right = RightType.None; ;
            var res = ReleveBancaireEcriStrategie.DonneDroitGestionTVANiveauReleveBancaire(CurrentEntities);
            if (CheckBusinessResult(res))
            {
                if (res.Value != RightType.None)
                {
                    res = ReleveBancaireEcriStrategie.DonnerDroitAffichageMontantTVA();
                    if (CheckBusinessResult(res))
                    {
                        right = res.Value;
                    }
                }
            }
            return right;
        }


        /// <summary>
        /// Movement labels can always be updated here, whatever the entry or its edit state.
        /// </summary>
        public override Lanlavik.Rights.RightType DonneRightTypeLibelleMouvement(EcritureUI ecritureUI, Boolean estEcritureEnModification)
        {
            return Lanlavik.Rights.RightType.Update;
        }

        /// <summary>
        /// charge les paramètres de la saisie d'écritures
        /// </summary>
        /// <returns><see cref="ParamSaisieEcritures"/></returns>
        protected override ParamSaisieEcritures ChargerParamSaisie()
        {
            // Parameters are loaded for the company and user of the default UI context, using the
            // strategy's bank-statement rules; the loaded value is returned after
            // CheckBusinessResult has handled the result.
            var resultBr = InstanceFor<ParamSaisieReleveBancaireDataProvider>(ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire)
                                                    .ChargerParamSaisieReleveBancaire(EntreeComptaUIContext.DefaultContext.IdEntreprise, EntreeComptaUIContext.DefaultContext.UtilisateurId,
                                                                                      ReleveBancaireEcriStrategie.ReleveBancaireEcritureRules);
            CheckBusinessResult(resultBr);
            return resultBr.Value;
        }

        protected override BusinessResult<bool> VentileOperationEnGerantTva()
        {
            // Adds to the base split: when it succeeds and reports that splitting happened, focus
            // goes to the account-number column of the current counterpart movement so its details
            // can be completed.
            BusinessResult<bool> result = base.VentileOperationEnGerantTva();
            if (result.IsSuccess && result.Value)
            {
                //On focalise la première ligne des mouvements de contrepartie pour compléter les infos
                if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    var position = new PositionnementFocusMouvement(CurrentItems.CurrentItem.ListeMouvement.CurrentItem,
                          SaisieEcriColonneFocalisableMouvement.MouvementCompteNumero);

                    PositionnerFocusMvt(new PositionnerFocusMouvementEventArgs { PositionMouvement = position });
                }
            }
            return result;
        }

        /// <summary>
        /// Créé un mouvement automatiquement vers le bas dans la vue des mouvements
        /// (un mvt de débit si le montant du relevé bancaire est un crédit et réciproquement pour une écriture débit)
        /// </summary>
        /// <param name="vue">Vue de l'écritur</param>
        /// <returns>Indique si le mouvement a été ajouté ou non</returns>
        public override BusinessResult<bool> VentilerFlecheBas(Ecritures.SaisieEcritures.EcritureUIView vue)
        {
            // Value starts false and stays false on every early exit; only a fully added and
            // initialised movement sets it to true.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;
            if (vue != null)
            {
                // An operation that is already split is left unchanged.
                if (vue.InfosReleveBancaire.EstVentilee != true)
                {
                    //On force la MAJ des données en cours de saisies
                    if (BindingHelper.UpdateSourceFromFocusedElement())
                    {
                        // The strategy decides from the entry whether the operation must switch to
                        // split mode.
                        if (ReleveBancaireEcriStrategie.DoitPasserEnModeVentilee(vue.UpdatingEntity))
                        {
                            result.Merge(VentileOperationEnGerantTva());
                            if (result.IsSuccess)
                            {
                                // A null column means there is nowhere to put focus, so no new
                                // movement is created.
                                SaisieEcriColonneFocalisableMouvement? focusRequested = DeterminerFocusColonnePremierMvt(false);
                                if (focusRequested.HasValue)
                                {
                                    // The new movement gets empty statement information and is
                                    // added uncommitted; it is then initialised against the entry
                                    // with the dossier's account-number length before focus moves
                                    // to it.
                                    MouvementUI mouvUi = new MouvementUI();
                                    mouvUi.InfosReleveBancaire = new MvtUiInfosReleveBancaire();
                                    vue.ListeMouvement.AddEntity(mouvUi, ListViewAddState.None);
                                    result.Merge(EcritureStrategieBase.InitialiserMouvement(mouvUi, null, vue.UpdatingEntity, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, true, null, false, ContexteLibelleAuto));
                                    if (result.IsSuccess)
                                    {
                                        var position = new PositionnementFocusMouvement(vue.ListeMouvement.CurrentItem, focusRequested.Value);
                                        PositionnerFocusMvt(new PositionnerFocusMouvementEventArgs { PositionMouvement = position });
                                        result.Value = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Autorise ou pas le passage à la ligne de mouvement suivante après avoir éclater le montant du mouvement courant pour la VT de releve bancaire
        /// </summary>
        /// <returns><c>True</c> si le positionnement est autorisé, <c>False</c> sinon</returns>
        protected override bool AutoriseChangementPositionnementApresEclaterMontant()
        {
            // Returning false keeps the cursor on the current movement line after its amount has
            // been split.
            return false;
        }


        /// <summary>
        /// L'initialisation n'a que le total débit et crédit du relevé bancaire
        /// </summary>
        private void InitialisationDataTotalReleveBancaire(bool forcerCreation)
        {
            // Re-initialisation ou création du total
            if (forcerCreation && CurrentItems.HasDataTotal)
            {
                // A forced rebuild clears the existing definitions first so the sums below are not
                // registered twice.
                CurrentItems.DataTotal.Clear();
            }
            // Two sums, TotalDebit over MontantDebit and TotalCredit over MontantCredit, are
            // grouped by DossierId.
            if (forcerCreation || CurrentItems.HasDataTotal == false)
            {
                // Somme des écritures
                CurrentItems.DataTotal.AddSum("TotalDebit", "MontantDebit");
                CurrentItems.DataTotal.AddSum("TotalCredit", "MontantCredit");
                // Total par dossier
                CurrentItems.DataTotal.InitTree(new string[] { "DossierId" });
            }
            // The selected-items total is set up and the handler that refreshes SoldeSelection is
            // attached.
            if (forcerCreation || CurrentItems.DataTotal.IsInitialized == false)
            {
                // Initialisation le total des opérations sélectionnées
                CurrentItems.InitDataTotalSelectedItems();
                CurrentItems.DataTotalSelectedItems.TotalChanged += DataTotalSelectedItems_TotalChanged;
            }
            // Totals are recalculated on every call, whether or not anything was rebuilt.
            CurrentItems.InitTotals();
        }

        /// <summary>
        /// Computed once from the base currency and cached in precisionDevise; it falls back to 2
        /// decimals when the lookup fails or returns no value.
        /// </summary>
        private int PrecisionDevise
        {
            get
            {
                if (!precisionDevise.HasValue)
                {
                    var res = EcritureStrategieBase.DonnerPrecisionDevise(DonnerDeviseBase());
                    if (res.IsSuccess)
                    {
                        precisionDevise = res.Value;
                    }
                    if (!precisionDevise.HasValue)
                        precisionDevise = 2;
                }
                return precisionDevise.Value;
            }
        }

        /// <summary>
        /// Rebuilds the selection balance text; it stays empty when the selected total is missing
        /// or not initialised, or when both totals are null.
        /// </summary>
        private void DataTotalSelectedItems_TotalChanged(object sender, TotalChangedEventArgs e)
        {
            string totalSousEtatLibelle = "";
            if (CurrentItems.HasDataTotalSelectedItems && CurrentItems.DataTotalSelectedItems.IsInitialized)
            {
                decimal? totalDebit = null;
                decimal? totalCredit = null;
                // In the other display order the totals are swapped so the text follows the column
                // order: debit 300 and credit 200 are read as debit 200 and credit 300.
                if (OrdreAffichageMontantsDebitCredit == Enumerations.PresentationMontantsDebitCredit.DebitCredit)
                {
                    totalDebit = CurrentItems.DataTotalSelectedItems.GetTotal("TotalDebit");
                    totalCredit = CurrentItems.DataTotalSelectedItems.GetTotal("TotalCredit");
                }
                else
                {
                    totalCredit = CurrentItems.DataTotalSelectedItems.GetTotal("TotalDebit");
                    totalDebit = CurrentItems.DataTotalSelectedItems.GetTotal("TotalCredit");
                }
                // A missing side counts as 0, and the balance is formatted with the currency
                // precision.
                if (totalDebit.HasValue || totalCredit.HasValue)
                    totalSousEtatLibelle = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.SoldeSelection",
                                                                                    EcritureRules.DonnerSoldeMontant(totalDebit ?? 0, totalCredit ?? 0, PrecisionDevise));
            }
            SoldeSelection = totalSousEtatLibelle;
        }

        /// <summary>
        /// Bindable text backed by SoldeSelectionProperty and written only by the total-changed
        /// handler.
        /// </summary>
        public String SoldeSelection
        {
            get { return GetValue(SoldeSelectionProperty); }
            set { SetValue(SoldeSelectionProperty, value); }
        }


        /// <summary>
        /// Positionne le focus sur une colonne dans la grille des écrtitures en fonction des actions faites
        /// par l'utilisateur en retournant dans la zone de saisie des montants. 
        /// </summary>
        /// <param name="positionnement">Information sur le positionnement du focus</param>
        protected override void DoPositionnerFocusReleveBancaire(Object sender, PositionnementFocusReleveBancaire positionnement)
        {
            // Without a subscriber the request is dropped.
            if (PositionnerFocusOperation != null)
            {
                PositionnerFocusOperation(sender, new PositionnerFocusOperationEventArgs() { PositionOperation = positionnement });
            }
        }

        /// <summary>
        /// Permet de positionner le focus sur la colonne des numéros de compte en fonction 
        /// de la ligne d'écriture.
        /// </summary>
        /// <param name="index">Position de la ligne d'écriture en cours.</param>
        public bool EstFocusNumeroCompteSuivantPossible(int index)
        {
            bool focusPossible = true;

            // Only an index with a following entry is accepted: with 5 entries, index 3 focuses
            // entry 4, while index 4 or a negative index returns false.
            if ((index >= 0) && (index < this.CurrentEntities.Count - 1))
            {
                this.PositionnerNumeroCompteSuivant(this.CurrentItems[index + 1]);
            }
            else
            {
                focusPossible = false;
            }

            return focusPossible;
        }

        /// <summary>
        /// Positionne le focus sur la colonne des numéros de compte en fonction de l'écriture passée en paramètre.
        /// </summary>
        /// <param name="ecriture">Ecriture a positionner le focus en fonction de l'ui Event push qui Déclenche le focus</param>
        protected void PositionnerNumeroCompteSuivant(Ecritures.SaisieEcritures.EcritureUIView ecriture)
        {
            // Focus moves only when the view is listening, a target entry is given and the current
            // item validates.
            if (this.PositionnerFocusOperation != null && ecriture != null && this.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentCulture))
            {
                SaisieReleveBancaireColonneFocalisableEcri phyColonneAFocaliserEcri = SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte;

                var param = new PositionnementFocusReleveBancaire(ecriture, phyColonneAFocaliserEcri);
                this.PositionnerFocusOperation(this, new PositionnerFocusOperationEventArgs() { PositionOperation = param });
            }
        }

        /// <summary>
        /// Est ce que la validation automatique est activée ?
        /// </summary>
        protected override bool EstValidationAutoActivee()
        {
            // Automatic validation is switched off in this module.
            return false;
        }

        /// <summary>
        /// Loads one treatment report by its id for the current domain, deserialises the streamed
        /// response and, on success, shows the first report in a modal detail dialog. The using
        /// block disposes the response stream.
        /// </summary>
        private static void AfficherRapportTraitementImportRB(Guid idRapport)
        {
            TreatmentReport rapport = new TreatmentReport()
            {
                DomainId = ClientContext.Current.DomainId,
                TreatmentType = new TreatmentType(),
                Id = idRapport

            };
            // The treatment type is the numeric value of the bank-statement enum member, narrowed
            // to short.
            rapport.TreatmentType.Id = (short)Lanlavik.Data.EnumHelper.GetNumericValue((Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.ComptaReleveBancaire));
            TreatmentReportParameters parameters = new TreatmentReportParameters();
            parameters.TreatmentReports = new List<TreatmentReport>();
            parameters.TreatmentReports.Add(rapport);
            using (Lanlavik.ServiceModel.Streaming.StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                Lanlavik.Progiciel.Treatment.TreatmentReportResponse result = (Lanlavik.Progiciel.Treatment.TreatmentReportResponse)serializer.ReadObject(response.Stream);
                if (response.Br.IsSuccess && !result.TreatmentReports.IsNullOrEmpty())
                {
                    TreatmentReport treatmentReport = result.TreatmentReports[0];
                    if (treatmentReport != null)
                        Lanlavik.Progiciel.Windows.Controls.Treatment.TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = treatmentReport });
                }
            }
        }

        /// <summary>
        /// Accède à la commande de Ventiler une opération d'un relevé bancaire.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.IsReadOnly")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee")]
        public ViewCommand VentilerOperationCommand
        {
            // The DependOn paths make the command's state re-evaluate when the position, read-only
            // flag or split flag of the current item changes.
            get { return this.GetValue(VentilerOperationCommandProperty); }
        }

        /// <summary>
        /// Enabled only when there is a current item with statement information that is not yet
        /// split; the answer then comes from DonneAutorisationModifierMouvement.
        /// </summary>
        private static void VentilerOperationCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            e.CanExecute = (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire != null
                                && e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee != true) ? e.EntityView.DonneAutorisationModifierMouvement(e.EntityView) : false;
        }
        private static void VentilerOperationCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Runs the same split as the down-arrow path, and its errors are reported through
            // CheckBusinessResult.
            e.EntityView.CheckBusinessResult(e.EntityView.VentileOperationEnGerantTva());
        }

        /// <summary>
        /// Accède à la commande de dé-ventiler une opération d'un relevé bancaire.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItems.CurrentPosition")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.IsReadOnly")]
        [Lanlavik.Data.DependOn("CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee")]
        public ViewCommand DeventilerOperationCommand
        {
            // Value comes from DeventilerOperationCommandProperty and depends on the same three
            // paths as the split command.
            get { return this.GetValue(DeventilerOperationCommandProperty); }
        }

    }
}

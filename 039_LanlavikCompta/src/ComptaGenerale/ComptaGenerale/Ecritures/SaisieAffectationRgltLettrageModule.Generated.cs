/*
 * Drives a dialog that matches the amount carried by a ParamRgltLettrage against an account's
 * unlettered movements and builds the resulting manual lettrage. Initialiser stores the parameter
 * and adds a new entity, whose ids, amounts, movement list and lettrage code come from that
 * parameter; the Initialized handler then pre-selects either the movements of an existing
 * affectation or the first movement whose amount mirrors the entity's. Selection changes keep
 * CodeLettrage in step, except while the InitialisationSaisie state or the item's automatic
 * selection state is active. On save, the gap is checked against the dossier's lettrage preference
 * threshold, possibly with a user prompt, and a save that stays successful leaves the built
 * MvtInfosLettrage in ParamRetour.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Lanlavik .Compta .ComptaGenerale .ComptaGenerale .Ecritures .SaisieAffectationRgltLettrage ;
using Lanlavik .Compta .ComptaGenerale .Preferences ;
using Lanlavik .Windows .Data ;
using Lanlavik .Windows .Data .PropertyDescription ;
using Lanlavik .Compta .ComptaGenerale .ComptaGenerale .Rapprochements .Preferences ;
using Lanlavik .Compta .ComptaGenerale .ComptaGenerale .Rapprochements .Enumerations ;
using Lanlavik .Compta .ComptaGenerale ;
using Lanlavik .Compta .Common ;
using Lanlavik .Data ;
using Lanlavik .ServiceModel ;
using Lanlavik .Windows ;
using Lanlavik ;
using Lanlavik .Compta .ComptaGenerale .Periodes .Exercices ;
using Lanlavik .Compta .ComptaGenerale .ComptaGenerale .Rapprochements .Lettrages ;
using Lanlavik .Compta .ComptaGenerale .ComptaGenerale .Ecritures ;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    ///<summary>
    ///SaisieAffectationRgltLettrageModule
    ///</summary>
    public class SaisieAffectationRgltLettrageModule : UIItemModule<AffectationRgltLettrageUI, AffectationRgltLettrageUIView>
    {
        #region ctr

        static SaisieAffectationRgltLettrageModule()
        {
        }

        /// <summary>
        /// State held active for the whole of Initialiser, so IsSelected changes raised while the
        /// entity is being created do not overwrite the lettrage code chosen in the default values.
        /// </summary>
        private State _initialisationSaisie = new State("InitialisationSaisie");

        /// <summary>
        /// Hooks the entity lifecycle: default values on creation, movement pre-selection on
        /// initialisation, code updates on selection changes and the gap check on save. The
        /// selection hook goes through the type's static IsSelectedProperty rather than through a
        /// particular row.
        /// </summary>
        public SaisieAffectationRgltLettrageModule()
        {
            AffectationRgltLettrageUIView.AffectationRgltLettrageUIViewInstance.SetDefaultValues += AffectationRgltLettrageUIViewInstance_SetDefaultValues;
            
            AffectationRgltLettrageUIView.AffectationRgltLettrageUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView>>(AffectationRgltLettrageUIViewInstance_Initialized);

            MouvementNonLettreUIView.IsSelectedProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<MouvementNonLettreUI, EntityViewBase<MouvementNonLettreUI>, bool>>(IsSelectedProperty_Changed);

            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs> (Manager_SaveExecuted);
        }

        public State InitialisationSaisie
        {
            get { return _initialisationSaisie; }
        }

        /// <summary>
        /// Keeps CodeLettrage in step with the user's selection. Ticking a movement that already
        /// belongs to a lettrage adopts that lettrage's code, and unticking any movement falls back
        /// to the next default code from the service. Ticking an unlettered movement leaves the
        /// code unchanged.
        /// </summary>
        private void IsSelectedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementNonLettreUI, EntityViewBase<MouvementNonLettreUI>, bool> e)
        {
            // Changes made while Initialiser runs, or while CurrentItem's SelectionAutoEnCours
            // state is active, are ignored, so the code set by those steps stays in place.
            if (!States.IsActive(InitialisationSaisie) && !(States.IsActive(CurrentItem.SelectionAutoEnCours)))
            {
                if (e.CurrentValue)
                {
                    if (!e.EntityView.UpdatingEntity.LettrageId.IsNullOrEmpty())
                    {
                        CurrentItem.CodeLettrage = e.EntityView.UpdatingEntity.CodeLettrage;
                        return;
                    }
                }
                else
                {
                    // If the lookup fails, CheckBusinessResult reports it and the current code is
                    // kept.
                    BusinessResult<string> bResult = DeterminerCodeLettrageParDefaut();

                    if (CheckBusinessResult(bResult))
                    {
                        CurrentItem.CodeLettrage = bResult.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a newly created entity from ParamRgltLettrage. If no parameter has been set, the
        /// only thing set is IsRecordable.
        /// </summary>
        private void AffectationRgltLettrageUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView> e)
        {
            BusinessResult bResult = new BusinessResult();

            if(ParamRgltLettrage != null)
            {
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.DossierId = ParamRgltLettrage.DossierId;
                e.NewEntity.ExerciceId = ParamRgltLettrage.ExerciceId;                
                e.NewEntity.CompteId = ParamRgltLettrage.CompteId;
                e.NewEntity.MontantDebit = ParamRgltLettrage.MontantDebit;
                e.NewEntity.MontantCredit = ParamRgltLettrage.MontantCredit;
                // Reopening an existing affectation reuses its label and its lettrage code instead
                // of computing a new code.
                if (ParamRgltLettrage.affectationExistante != null)
                {
                    e.NewEntity.LibelleMvtEcart = ParamRgltLettrage.affectationExistante.LibelleMvtEcart;
                    e.NewEntity.CodeLettrage = ParamRgltLettrage.affectationExistante.Lettrage.Code;
                }
                else
                {
                    // Merging into bResult lets the single CheckBusinessResult call below report a
                    // failed code lookup. A null code is never written to the entity.
                    BusinessResult<string> bResultat = DeterminerCodeLettrageParDefaut();
                    bResult.Merge(bResultat);
                    if (bResult.IsSuccess)
                    {
                        if (bResultat.Value != null)
                        {
                            e.NewEntity.CodeLettrage = bResultat.Value;
                        }
                    }
                }
                // The movements are copied into a fresh list, so adding or removing items on the
                // entity's list does not change the parameter's list.
                e.NewEntity.ListeMvtNonLettre = new List<MouvementNonLettreUI>();
                e.NewEntity.ListeMvtNonLettre.AddRange(ParamRgltLettrage.ListeMvtNonLettre);
            }

            CheckBusinessResult(bResult);
                                    
            // This is set whatever the outcome of the code lookup.
            e.IsRecordable = true;
        }
          
        /// <summary>
        /// Pre-selects movements only when the entity is created, not when it is loaded. For an
        /// existing affectation, it selects every movement of that affectation's lettrage and
        /// copies its GenererEcart flag. Otherwise it selects at most one movement whose amount
        /// mirrors the entity's.
        /// </summary>
        private void AffectationRgltLettrageUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AffectationRgltLettrageUI, AffectationRgltLettrageUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            if(ParamRgltLettrage.affectationExistante != null)
            {
                foreach (MouvementNonLettreUIView mouvementNonLettreUIView in CurrentItem.ListeMvtNonLettre)
                {
                    if (ParamRgltLettrage.affectationExistante.Lettrage.ListeMvt.Exists(m => GuidHelper.IsEqual(m.Id, mouvementNonLettreUIView.MouvementId)))
                    {
                        mouvementNonLettreUIView.IsSelected = true;
                    }
                }
                e.EntityView.GenererEcart = ParamRgltLettrage.affectationExistante.EstGestionEcritureODEcart;
            }
            else
            {
                foreach (MouvementNonLettreUIView mouvementNonLettreUIView in CurrentItem.ListeMvtNonLettre)
                {
                    // Mirroring means the same value on the opposite side. An entity with
                    // MontantDebit 150 selects a movement with MontantCredit 150, and an entity
                    // with MontantCredit 80 selects one with MontantDebit 80. A missing amount on
                    // either side never matches.
                    if ((CurrentItem.MontantDebit.HasValue && mouvementNonLettreUIView.MontantCredit.HasValue && CurrentItem.MontantDebit.Value == mouvementNonLettreUIView.MontantCredit.Value) || 
                       (CurrentItem.MontantCredit.HasValue && mouvementNonLettreUIView.MontantDebit.HasValue  && CurrentItem.MontantCredit.Value == mouvementNonLettreUIView.MontantDebit.Value))
                    {
                        mouvementNonLettreUIView.IsSelected = true;
                        // The loop stops at the first match, so only one movement is pre-selected
                        // even when several carry the same amount.
                        return;
                    }
                }
            }
        }   

        /// <summary>
        /// Runs the gap check at save time. A zero gap skips the check and goes straight to
        /// building ParamRetour.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            decimal lEcartReglement = AffectationRgltLettrageRules.DonnerEcartRglt(CurrentItem.EcartLettrageDebit, CurrentItem.EcartLettrageCredit);

            if(lEcartReglement!=0)
            {
                // The threshold comes from the dossier's lettrage preferences. If they fail to
                // load or are absent, no prompt is shown.
                BusinessResult<CO_PrefLettrage> lResult = LettragePrefDataProvider.ChargerSynthese(base.CurrentEntity.DossierId);
            
                if (CheckBusinessResult(lResult) && lResult.Value != null)
                {
                    decimal lMontantSeuilAutorise;

                    // A missing MontantEcartReglementManuel counts as zero and is rounded to the
                    // dossier's number of decimals before the comparison.
                    lMontantSeuilAutorise = lResult.Value.MontantEcartReglementManuel.GetValueOrDefault().ArrondirMontant(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    bool lEcartRgltSupSeuil = AffectationRgltLettrageRules.EcartRgltSupSeuil(lMontantSeuilAutorise, CurrentItem.EcartLettrageDebit, CurrentItem.EcartLettrageCredit);

                    if (CurrentItem.GenererEcart)
                    {
                        // Generating a gap entry while EcartRgltSupSeuil is true needs explicit
                        // confirmation, and cancelling fails the save.
                        if(lEcartRgltSupSeuil)
                        {
                            if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrageForm.ConfirmerGenererEcart", CultureInfo.CurrentUICulture, lMontantSeuilAutorise)) == MessageBoxResult.Cancel)
                            {
                                e.Success = false;
                            }
                        }
                    }
                    else
                    {
                        // When generation is off and EcartRgltSupSeuil is false, the user is
                        // offered to turn generation on. Accepting sets GenererEcart and refusing
                        // fails the save. When generation is off and EcartRgltSupSeuil is true,
                        // the save goes on with no prompt.
                        if (!lEcartRgltSupSeuil)
                        {
                            if (DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrageForm.ProposerGenererEcart", CultureInfo.CurrentUICulture, lEcartReglement)) == MessageBoxResult.OK)
                            {
                                CurrentItem.GenererEcart = true;
                            }
                            else
                            {
                                e.Success = false;
                            }
                        }
                    }
                }
            }
            // ParamRetour is filled only when the save is still successful, so a refused or
            // cancelled prompt leaves its previous value.
            if (e.Success)
            {
                ParamRetour = DonnerLettrageRetour(false);
            }
        }

        /// <summary>
        /// The parameter must be set before Manager.Add, because the default-value handler reads
        /// ParamRgltLettrage. A null parameter adds no entity. The state is excluded in finally, so
        /// it is cleared even when Add throws.
        /// </summary>
        public void Initialiser(ParamRgltLettrage parametre)
        {
            States.Include(InitialisationSaisie);
                
            try
            {
                if (parametre != null)
                {
                    ParamRgltLettrage = parametre;
                    Manager.Add();
                }
            }
            finally
            {
                States.Exclude(InitialisationSaisie);
            }
        }

        public ParamRgltLettrage ParamRgltLettrage { get; set; }
        public MvtInfosLettrage ParamRetour { get; set; }

        /// <summary>
        /// With annulerLettrage true, the result holds only a new Id and an empty
        /// ListeDelettrageMvtId. Otherwise the lettrage first lists the movement from
        /// ParamRgltLettrage.MouvementId, with no dates and the entity's amounts, and then each
        /// selected movement in list order.
        /// </summary>
        public MvtInfosLettrage DonnerLettrageRetour(bool annulerLettrage)
        {
            MvtInfosLettrage mvtInfosLettrage = new MvtInfosLettrage();
            mvtInfosLettrage.Id = Guid.NewGuid();
            mvtInfosLettrage.ListeDelettrageMvtId = new List<Guid>();

            if (!annulerLettrage)
            {
                List<IMvtLettrage> lListeMvtLettrage = new List<IMvtLettrage>();

                // Integrer le mouvement de reste à régler
                lListeMvtLettrage.Add(AffectationRgltLettrageRules.CreerMvtLettrage(ParamRgltLettrage.MouvementId, default(DateTime), null, CurrentEntity.MontantDebit, CurrentEntity.MontantCredit));

                // Integrer les mouvements selectionnees
                mvtInfosLettrage.LibelleMvtAReprendre = string.Empty;
                foreach (MouvementNonLettreUIView mouvementNonLettreUIView in CurrentItem.ListeMvtNonLettre)
                {
                    if (mouvementNonLettreUIView.IsSelected == true)
                    {
                        lListeMvtLettrage.Add(AffectationRgltLettrageRules.CreerMvtLettrage(mouvementNonLettreUIView.MouvementId, mouvementNonLettreUIView.DatePiece, mouvementNonLettreUIView.DateModification.Value, mouvementNonLettreUIView.MontantDebit, mouvementNonLettreUIView.MontantCredit));
                        // A selected movement that already carries a code is recorded in
                        // ListeDelettrageMvtId as well as in the new lettrage.
                        if(!String.IsNullOrEmpty(mouvementNonLettreUIView.CodeLettrage))
                        {
                            mvtInfosLettrage.ListeDelettrageMvtId.Add(mouvementNonLettreUIView.MouvementId);
                        }
                        // This is overwritten for each selected movement, so it ends as the label
                        // of the last one selected, or stays empty when nothing is selected.
                        mvtInfosLettrage.LibelleMvtAReprendre = mouvementNonLettreUIView.Libelle;
                    }
                }

                // The lettrage is built as a manual lettrage under the current collaborator code.
                // Its partial flag comes from the debit and credit gaps together with
                // GenererEcart.
                mvtInfosLettrage.Lettrage = LettrageRules.CreerLettrage(CurrentEntity.DossierId, CurrentEntity.CodeLettrage, lListeMvtLettrage, ModeLettrage.LettrageManuel, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, AffectationRgltLettrageRules.EstLettragePartiel(CurrentItem.EcartLettrageDebit, CurrentItem.EcartLettrageCredit, CurrentItem.GenererEcart));
                mvtInfosLettrage.CompteLettrageId = CurrentEntity.CompteId;
                mvtInfosLettrage.ExerciceId = CurrentEntity.ExerciceId;
                mvtInfosLettrage.LibelleMvtEcart = CurrentEntity.LibelleMvtEcart;
                mvtInfosLettrage.EstGestionEcritureODEcart = CurrentItem.GenererEcart;
            }
            return mvtInfosLettrage;
        }

        /// <summary>
        /// Proposes a code by taking the account's last lettrage code for the dossier and exercice
        /// and incrementing it. If that code cannot be incremented, it uses
        /// PremierCodeLettrageAuto. A failed service call is returned unchanged.
        /// </summary>
        private BusinessResult<string> DeterminerCodeLettrageParDefaut()
        {
            BusinessResult<string> bResult = ServiceProviderHelper<ILettrageService>.Instance.ChargerDernierCodeLettrageCompte(ParamRgltLettrage.DossierId, ParamRgltLettrage.ExerciceId, ParamRgltLettrage.CompteId);
           if (bResult.IsSuccess)
            {
                if (CodeLettrageRules.EstCodeLettrageIncrementable(bResult.Value))
                {
                   bResult = CodeLettrageRules.IncrementerCodeLettrage(bResult.Value);
                }
                else
                {
                    bResult.Value = CodeLettrageRules.PremierCodeLettrageAuto;
                }
            }
            return bResult;

        }

        /// <summary>
        /// This is resolved through InstanceFor on every access rather than cached.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Like ExerciceDataProvider, this is resolved on every access; it supplies the lettrage
        /// preferences read during the save check.
        /// </summary>
        public LettragePrefDataProvider LettragePrefDataProvider
        {
            get
            {
                return InstanceFor<LettragePrefDataProvider>(LettragePrefDataProvider.Description);
            }
        }

        #endregion

    }
}

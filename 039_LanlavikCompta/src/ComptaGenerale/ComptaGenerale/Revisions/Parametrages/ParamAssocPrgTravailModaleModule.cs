/*
 * Drives a modal screen that associates a work programme version with an accounting period of the
 * current dossier, or keeps the one already associated. OnInitialized checks the dossier, picks a
 * default period and loads any existing association. PeriodeId and EstContinuerAvecProgTrv change
 * events then keep the programme label, the closed-period flag and the proposed version in step
 * with the screen. On save, VerifierProgTrvValide gates the work, and MAJProgTrv records the
 * association and updates the programme through services only when a new version was chosen.
 * ProgTrvVersionId, progTrvPerioAssocie and the cached dossier and supervision fields carry state
 * between these steps.
 */
#region Imports
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Streaming;



using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.CFGIP.Common;
using Periode = Lanlavik.Compta.ComptaGenerale.Periodes.Periode;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages {
    /// <summary>
    /// Module bound to an AssociationPeriodePgTrvUI entity. It also implements
    /// IFournisseurUtilisateur, so it can pass itself to the dictionary and value providers used
    /// when evaluating display conditions.
    /// </summary>
    public class ParamAssocPrgTravailModaleModule : UIItemModule<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView>, IFournisseurUtilisateur {
        #region Proprietes statiques
        /// <summary>
        /// Command descriptor for deleting the association content; its execute handler is static
        /// and gets the module from the event args.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewCommandProperty<ParamAssocPrgTravailModaleModule> SupprimerContenuDossierCommandProperty;
        /// <summary>
        /// True when a VersionPrgTrvAsso is associated with the period; only
        /// ProgTrvAssocieParDefautProperty_Changed keeps it in step.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, bool> PossedeProgTrvAssocieParDefautProperty;
        /// <summary>
        /// True when RevisionsRules forbids changing the association for the current period and
        /// exercise; set by EvaluerPeriode and read by most rights properties.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, bool> EstPerioExoViseClotureProperty;
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string> LibelleProgTrvProperty;
        /// <summary>
        /// Warning text shown when the period is closed; written as a side effect of
        /// ValoriserLibellePeriode.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string> MessagePeriodeViseeCloseArchiProperty;
        /// <summary>
        /// Warning text set by DroitRadioboutonAssocier when the branch supervises the association,
        /// and cleared after a deletion.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string> MessagePeriodeSuperviseeProperty;
        /// <summary>
        /// Non-empty only when the label shows a ProgTrvPerio with no current VersionPrgTrvAsso;
        /// drives VisibiliteProgTrvNonDisponible.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string> ProgTrvNonDisponibleProperty;
        /// <summary>
        /// Version associated with the period as loaded by EvaluerProgTrvParDefaut, or null; its
        /// Changed event updates PossedeProgTrvAssocieParDefaut.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, VersionPrgTrvAsso> ProgTrvAssocieParDefautProperty;
        #endregion

        #region Proprietes privees
        /// <summary>
        /// Cached result of the branch supervision lookup, valid for the period held in
        /// _periodeIdPrec.
        /// </summary>
        private bool _possedeAssoSuperVisaBranche;
        /// <summary>
        /// Lazily loaded CFGIP dossier behind DossierCFGIP; it stays null while loading fails, so
        /// the next access retries.
        /// </summary>
        private CFGIP.General.Tiers.Dossier _dossierCFGIP;
        /// <summary>
        /// Period for which _possedeAssoSuperVisaBranche was last computed. It starts empty, so the
        /// first read with a real period queries the provider.
        /// </summary>
        private Guid _periodeIdPrec = Guid.Empty; 
        #endregion

        #region Méthode
        /// <summary>
        /// Registers each view property once for the type. The string names given here are the
        /// names of the instance properties declared further down that read and write these
        /// descriptors.
        /// </summary>
        static ParamAssocPrgTravailModaleModule() {
            ViewCommandProperty<ParamAssocPrgTravailModaleModule> supprimerContenuDossierCommandLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewCommandProperty<ParamAssocPrgTravailModaleModule>(
                "SupprimerContenuDossierCommand",
                new EventHandler<ViewCommandExecutedEventArgs<ParamAssocPrgTravailModaleModule>>(SupprimerContenuDossierCommandProperty_Execute));
            SupprimerContenuDossierCommandProperty = supprimerContenuDossierCommandLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, bool> possedeProgTrvAssocieParDefautLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, bool>("PossedeProgTrvAssocieParDefaut");
            PossedeProgTrvAssocieParDefautProperty = possedeProgTrvAssocieParDefautLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, bool> estPerioExoViseClotureLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, bool>("EstPerioExoViseCloture");
            EstPerioExoViseClotureProperty = estPerioExoViseClotureLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, string> libelleProgTrvLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string>("LibelleProgTrv");
            LibelleProgTrvProperty = libelleProgTrvLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, string> messagePeriodeViseeCloseArchiLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string>("MessagePeriodeViseeCloseArchi");
            MessagePeriodeViseeCloseArchiProperty = messagePeriodeViseeCloseArchiLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, string> messagePeriodeSuperviseeLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string>("MessagePeriodeSupervisee");
            MessagePeriodeSuperviseeProperty = messagePeriodeSuperviseeLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, string> progTrvNonDisponibleLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, string>("ProgTrvNonDisponible");
            ProgTrvNonDisponibleProperty = progTrvNonDisponibleLocal;

            ViewValueProperty<ParamAssocPrgTravailModaleModule, VersionPrgTrvAsso> progTrvAssocieParDefautLocal = new ViewBase<ItemOfEntity<AssociationPeriodePgTrvUI>>.ViewValueProperty<ParamAssocPrgTravailModaleModule, VersionPrgTrvAsso>("ProgTrvAssocieParDefaut");
            ProgTrvAssocieParDefautProperty = progTrvAssocieParDefautLocal;
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public ParamAssocPrgTravailModaleModule() {
            // Save goes through Manager_SaveExecuted, which sets e.Success itself, so failures or
            // a refused confirmation leave the save unsuccessful.
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            // These Changed events are declared on the view types; each module instance attaches
            // its own handlers here, before OnInitialized assigns PeriodeId and
            // EstContinuerAvecProgTrv.
            AssociationPeriodePgTrvUIView.PeriodeIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView, Guid>>(PeriodeIdProperty_Changed);
            AssociationPeriodePgTrvUIView.EstContinuerAvecProgTrvProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView, bool?>>(EstContinuerAvecProgTrvProperty_Changed);
            // Keeps PossedeProgTrvAssocieParDefaut equal to whether ProgTrvAssocieParDefaut is
            // non-null.
            ProgTrvAssocieParDefautProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<AssociationPeriodePgTrvUI>, ParamAssocPrgTravailModaleModule, VersionPrgTrvAsso>>(ProgTrvAssocieParDefautProperty_Changed);
            
            // Instance validation adds the missing-version business error checked in
            // AssociationPeriodePgTrvUIViewInstance_Validating.
            AssociationPeriodePgTrvUIView.AssociationPeriodePgTrvUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView>>(AssociationPeriodePgTrvUIViewInstance_Validating);
        }

        /// <summary>
        /// Initialisation du module : controle du dossier, valorisation de la periode et du programme par defaut
        /// </summary>
        public override void OnInitialized() {
            // Base initialisation runs first so the manager, context and InstanceFor lookups used
            // below are available.
            base.OnInitialized();

            // The dossier comes from the default UI context, not from CurrentItem, because no
            // entity exists yet at this point.
            var dossierResultW = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if(CheckBusinessResult(dossierResultW) && dossierResultW.Value != null) {
                // A company dossier whose code is exactly "ZZ" (ordinal comparison) and that
                // DossierRules classifies as GI is refused with a warning showing its code.
                if(dossierResultW.Value.EstEntreprise && string.Equals(dossierResultW.Value.Code, "ZZ", StringComparison.Ordinal) && DossierRules.EstDossierGI(dossierResultW.Value)) {
                    // The critical state skips all entity set-up below, so the screen has no
                    // current entity to work on.
                    IsCriticalState = true;
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.MsgInterditPourComptaCentreZZFmt", dossierResultW.Value.Code));
                }
            } else {
                // A failed or empty dossier load also puts the module into the critical state.
                IsCriticalState = true;
            }

            if(!IsCriticalState) {
                // Starts a fresh UI entity with a new key; nothing is loaded from an existing
                // record.
                CurrentEntity = new AssociationPeriodePgTrvUI() {
                    Key = Guid.NewGuid()
                };
                // DossierId must be set before the period and programme lookups, which all filter
                // on it.
                CurrentItem.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                // Period first, then programme: EvaluerProgTrvParDefaut queries with
                // CurrentItem.PeriodeId, which is empty if no default period was found.
                ValoriserPeriodeIdParDefaut();
                // Sets EstContinuerAvecProgTrv to true when the period already has an associated
                // version or a ProgTrvPerio, and false otherwise.
                EvaluerProgTrvParDefaut();

                // Only an explicit false (no existing association) proposes a default version;
                // true or null keeps the current one, so its id is set aside.
                if(CurrentItem.EstContinuerAvecProgTrv.HasValue && !CurrentItem.EstContinuerAvecProgTrv.Value) {
                    ObtenirProgTrvAssociableParDefaut();
                } else {
                    //VersionId
                    ProgTrvVersionId = CurrentItem.VerPrgTrvId;
                    // VerPrgTrvId is cleared while continuing, because validation accepts an empty
                    // id in that case and save then skips MAJProgTrv.
                    CurrentItem.VerPrgTrvId = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Permet de definir si la propriete AssociationPeriodeUI est valide
        /// </summary>
        /// <param name="sender">source de l'evenement</param>
        /// <param name="e">Les parametres d'execution</param>
        private void AssociationPeriodePgTrvUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView> e) {
            // The version id is required only when the user is not continuing with the existing
            // programme.
            if(GuidHelper.IsNullOrEmpty(e.EntityView.VerPrgTrvId)) {
                // Raises the error when EstContinuerAvecProgTrv is null or false; for example an
                // empty id with true passes, and an empty id with null fails.
                if(!e.EntityView.EstContinuerAvecProgTrv.HasValue || e.EntityView.EstContinuerAvecProgTrv.HasValue && !e.EntityView.EstContinuerAvecProgTrv.Value) {
                    // The error is attached to VerPrgTrvId so the view flags that field.
                    e.EntityView.CheckBusinessError(() => e.EntityView.VerPrgTrvId,
                            BusinessErrorKindsCompta.Revisions.ErreurAssoProgTrvNull,
                            BusinessErrorResCompta.Revisions.ErreurAssoProgTrvNull,
                            e.EntityView.VerPrgTrvId);
                }
            }
        }

        /// <summary>
        /// Evenement lorsque ProgTrvAssocieParDefaut est change.
        /// Permet de valoriser PossedeProgTrvAssocieParDefaut
        /// </summary>
        /// <param name="sender">source de l'evenement</param>
        /// <param name="e">Les parametres d'execution</param>
        private void ProgTrvAssocieParDefautProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<AssociationPeriodePgTrvUI>, ParamAssocPrgTravailModaleModule, VersionPrgTrvAsso> e) {
            // Any non-null version, even one with empty fields, counts as having a default
            // association.
            if(ProgTrvAssocieParDefaut == null) {
                PossedeProgTrvAssocieParDefaut = false;
            } else {
                PossedeProgTrvAssocieParDefaut = true;
            }
        }

        /// <summary>
        /// Evenement lorsque EstContinuerAvecProgTrv est change.
        /// Permet de valoriser VersionPrgTrvId
        /// </summary>
        /// <param name="sender">source de l'evenement</param>
        /// <param name="e">Les parametres d'execution</param>
        private void EstContinuerAvecProgTrvProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView, bool?> e) {
            // Null is treated as false, so clearing the choice proposes a default version just as
            // unchecking does.
            if(e.CurrentValue.GetValueOrDefault()) {
                //BeginEdit
                if(!e.EntityView.IsEditing) {
                    // BeginEdit is needed before VerPrgTrvId is modified below, and is skipped
                    // when an edit is already open.
                    e.EntityView.BeginEdit();
                }

                //VersionId
                ProgTrvVersionId = e.EntityView.VerPrgTrvId;
                // The id stays in ProgTrvVersionId for the visibility check and is cleared on the
                // entity so validation and save treat the choice as continuing.
                e.EntityView.VerPrgTrvId = Guid.Empty;
            } else {
                // Switching away from continuing looks up the default associable version for the
                // period and dossier.
                ObtenirProgTrvAssociableParDefaut();
            }
        }

        /// <summary>
        /// Evenement lorsque PeriodeId est change.
        /// Permet de valoriser le masque.
        /// Permet de valoriser les versions de programme de travail par defaut.
        /// Permet de valoriser LibelleProgTrv
        /// </summary>
        /// <param name="sender">source de l'evenement</param>
        /// <param name="e">Les parametres d'execution</param>
        private void PeriodeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssociationPeriodePgTrvUI, AssociationPeriodePgTrvUIView, Guid> e) {
            // An empty period id does nothing, which leaves the previous flags and labels on
            // screen.
            if(!GuidHelper.IsNullOrEmpty(e.CurrentValue)) {
                // Order matters: the closed flag is computed first, then the associated programme
                // is reloaded, and the label is built from the programme just loaded.
                EvaluerPeriode();
                EvaluerProgTrvParDefaut();
                ValoriserLibelleProgTrv();
            }
        }

        /// <summary>
        /// Permet de savoir si le programme associé est encore visible dans le poste de travail
        /// </summary>
        /// <returns>True : visible ou false: non visible</returns>
        private bool EstProgrammeAssocieVisible() {
            // Defaults to not visible; only a complete chain of successful loads can set it to
            // true.
            bool estVisible = false;

            // resultW collects every step's violations, and each later step runs only while it is
            // still successful.
            BusinessResult resultW = new BusinessResult();
            // Loads the period from CurrentItem; when DossierId or PeriodeId is empty the result
            // holds no value and the later steps are skipped.
            BusinessResult<Periode> periodeW = ObtenirPeriodeActuelle();
            resultW.Merge(periodeW);

            BusinessResult<Exercice> exoW = new BusinessResult<Exercice>();
            if(resultW.IsSuccess && periodeW.Value != null) {
                // The exercise is needed both for the filter parameters and for computing
                // reference values.
                exoW = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periodeW.Value.ExerciceId);
                resultW.Merge(exoW);
            }

            BusinessResult<VersionPrgTrvAsso> versionW = new BusinessResult<VersionPrgTrvAsso>();
            // The perimeter lookup runs even when the period failed, but its result only gates the
            // version lookup.
            BusinessResult<Perimetre> perimetreW = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
            resultW.Merge(perimetreW);
            if(resultW.IsSuccess && exoW.Value != null && perimetreW.Value != null) {
                // Looks up the remembered ProgTrvVersionId at the period end date.
                // UtilisateurPerimetreId makes its own perimeter lookup and throws
                // InvalidOperationException when no perimeter is found.
                versionW = VersionPrgTrvAssoProvider.ObtenirVerPrgTrvAssoParId(ProgTrvVersionId, periodeW.Value.DtFin, DonnerFiltreEvolueParam(exoW.Value), UtilisateurPerimetreId);
                resultW.Merge(versionW);
            }

            // A version not found for that date leaves estVisible false.
            if(resultW.IsSuccess && versionW.Value != null) {
                // With no display condition, or a condition without an assistant, the programme is
                // always visible.
                if(versionW.Value.ConditionAffichageCaracteristiques == null || !versionW.Value.ConditionAffichageCaracteristiques.PossedeAssistant) {
                    estVisible = true;
                } else {
                    // Both the dictionary and value providers receive this module so they can
                    // resolve the current user through DonnerIdUtilisateur.
                    FournisseurDictionnaireManager fournisseurDico = new FournisseurDictionnaireManager(this);
                    FournFiltreEvolueCptaManager fournisseurCptaManager = new FournFiltreEvolueCptaManager();
                    //Determiner les colonnes a l'aide du fournisseur et l'assistant
                    var listeChampW = FiltreEvolueComptaRules.DonnerListeChampsAutorises(
                        versionW.Value.ConditionAffichageCaracteristiques.AssistantCondition,
                        ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.CentreAssociation,
                        false,
                        fournisseurCptaManager,
                        fournisseurDico, false);
                    // The list of allowed fields is used as the field set when the condition is
                    // evaluated below.
                    resultW.Merge(listeChampW);

                    // DossierCFGIP supplies the company for reference values; if it cannot be
                    // loaded the programme is treated as not visible.
                    if(resultW.IsSuccess && DossierCFGIP != null) {
                        List<string> champsFiltrable;
                        // The module is passed twice, once per provider role the constructor
                        // takes.
                        FournisseurValDicoManager fournisseurVal = new FournisseurValDicoManager(this, this);
                        //Trouver les valeurs references
                        var valeurReferenceResult = FiltreEvolueComptaRules.DonnerValeurReference(
                            versionW.Value.ConditionAffichageCaracteristiques,
                            TypeEcriture.Genere,
                            exoW.Value,
                            fournisseurVal,
                            fournisseurCptaManager,
                            fournisseurDico,
                            ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.CentreAssociation,
                            CurrentItem.DossierId,
                            DossierCFGIP.Entreprise,
                            out champsFiltrable, false, null);
                        // champsFiltrable is filled by the call above and is used with its
                        // reference values in EstFiltreVerifie.
                        resultW.Merge(valeurReferenceResult);

                        // Visibility becomes the outcome of applying the assistant condition to
                        // this dossier's reference values.
                        if(resultW.IsSuccess) {
                            // EstFiltreVerifie returns true only when the condition holds for this
                            // dossier, and that result becomes the visibility.
                            estVisible = FiltreEvolueComptaRules.EstFiltreVerifie(
                                versionW.Value.ConditionAffichageCaracteristiques.AssistantCondition,
                                listeChampW.Value,
                                champsFiltrable,
                                valeurReferenceResult.Value);
                        }
                    }
                }
            }

            // Any collected violation is reported to the user and forces not visible, even if an
            // earlier branch set it to true.
            if(!CheckBusinessResult(resultW)) {
                estVisible = false;
            }
            return estVisible;
        }

        /// <summary>
        /// Permet de creer un FiltreEvolueComptaUIParam a partir d'un dossier comptable.
        /// </summary>
        /// <param name="exerciceP">Le exercice dossier</param>
        /// <returns>Un FiltreEvolueComptaUIParam valoriser</returns>
        private FiltreEvolueComptaUIParam DonnerFiltreEvolueParam(Exercice exerciceP) {
            // The filter parameters use the same mode flag, generated entry type and dossier data
            // as the visibility check. The dossier id comes from ContextDossierCourant rather than
            // from CurrentItem.
            return new FiltreEvolueComptaUIParam(this,
                                                   ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.CentreAssociation,
                                                   false,
                                                   TypeEcriture.Genere,
                                                   exerciceP,
                                                   DossierCFGIP,
                                                   InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
        }

        /// <summary>
        /// Recupere la theorie de la periode situation pour verifier si il existe un PrgTrvPerio sur la derniere période du dernier exercice clos.
        /// </summary>
        /// <param name="periodeActuelle">La periode cliquee en cours</param>
        /// <returns>Le résultat de l'action avec True si il existe un PrgTrvPerio sur la derniere période du dernier exercice clos</returns>
        private BusinessResult<bool> ExisteProgTravailSurExercicePourSituation(Periode periodeActuelle) {
            // For a period that is not a situation, the result stays successful with Value false.
            BusinessResult<bool> resultW = new BusinessResult<bool>();

            // Only situation periods look for a ProgTrvPerio on the non-situation period of their
            // exercise.
            if(periodeActuelle.EstSituation) {
                // The non-situation period is found by the situation's end date within the current
                // dossier.
                BusinessResult<Periode> perioHSituResultW = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periodeActuelle.DtFin);
                resultW.Merge(perioHSituResultW);

                // If no such period is found, Value is left false and no streaming call is made.
                if(resultW.IsSuccess && perioHSituResultW.Value != null) {
                    // Complete content level asks the stream for the full ProgTrvPerio.
                    ProgTrvPerio progTrvPerio = new ProgTrvPerio();
                    ProgTrvPerioStreamParameters parameters = new ProgTrvPerioStreamParameters {
                        DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        PeriodeId = perioHSituResultW.Value.Id,
                        NiveauContenu = NiveauContenuFeuilTrvDossier.Complet,
                    };
                    // The streaming service instance is released in the finally block whether the
                    // call succeeds or throws.
                    IRevisionStreamingService service = ServiceProviderHelper<Revisions.IRevisionStreamingService>.Instance;
                    try {
                        // The using block disposes the response stream once it has been read.
                        using(StreamResponse response = service.ChargerProgTrvPerio(parameters)) {
                            resultW.Merge(response.Br);
                            if(resultW.IsSuccess) {
                                // The stream carries a serialized ProgTrvPerioStreamReponse and is
                                // read only when the response's business result succeeded.
                                DataContractSerializer serializer = new DataContractSerializer(typeof(ProgTrvPerioStreamReponse));
                                ProgTrvPerioStreamReponse reponse = (ProgTrvPerioStreamReponse)serializer.ReadObject(response.Stream);
                                progTrvPerio = reponse.ProgTrvPerio;
                            }
                        }
                    } finally {
                        ServiceStreamingHelper.LibererServiceStreaming(service);
                    }
                    // Value reports whether the deserialized response carried a ProgTrvPerio.
                    resultW.Value = progTrvPerio != null;
                }
            }

            // Callers check success before reading Value, because a failed load still returns a
            // result.
            return resultW;
        }
        #endregion

        #region Event manager
        /// <summary>
        /// Permet d'executer le processus de sauvegarde initiale.
        /// </summary>
        /// <param name="sender">Manager qui envoi l'evenement</param>
        /// <param name="e">Evenement d'ecouteur</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e) {
            // Starts as failed so that every path that does not explicitly succeed blocks the
            // save.
            e.Success = false;   //Par défaut

            // Validation may show a confirmation; accepting it counts as valid and lets the save
            // continue.
            BusinessResult<bool> progTrvValideW = VerifierProgTrvValide();
            bool resultProgTrvValideIsValide = CheckBusinessResult(progTrvValideW) && progTrvValideW.Value;

            // Tracks whether the programme update ran, so the completion message appears only
            // then.
            bool supprimerProgTrv = false;
            // The wait cursor covers the service work only and is released in finally, before any
            // message box opens.
            Wait.EnableWaitStatus();
            try {
                // When validation fails, e.Success stays false and nothing is written.
                if(resultProgTrvValideIsValide) {
                    // The programme is updated only for a newly chosen version: not continuing and
                    // a non-empty VerPrgTrvId.
                    if(!CurrentItem.EstContinuerAvecProgTrv.GetValueOrDefault() && !GuidHelper.IsNullOrEmpty(CurrentItem.VerPrgTrvId)) {
                        supprimerProgTrv = MAJProgTrv(e);
                    } else {
                        // Continuing with the existing association, or having no version id, needs
                        // no service call, so the save just succeeds.
                        e.Success = true;
                    }
                }
            } finally {
                Wait.DisableWaitStatus();
            }

            // The completion message is shown only after MAJProgTrv reports a successful update.
            if(supprimerProgTrv) {
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.MiseAJourTerminee"), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Permet d'executer le service de mise a jour du programme de travail
        /// </summary>
        /// <param name="e">L'evenement de sauvegarde</param>
        /// <returns>True si la mise à jour à été fait</returns>
        private bool MAJProgTrv(ExecutedEventArgs e) {
            // Returns false when any load or service call fails; e.Success is set only on the
            // fully successful path.
            bool estMAJFaite = false;

            // The period is reloaded by id so that its exercise and end date can be used.
            BusinessResult<Periode> perioResultW = ObtenirPeriodeActuelle();
            if(CheckBusinessResult(perioResultW) && perioResultW.Value != null) {
                // Resolves CurrentItem.VerPrgTrvId to a full version valid at the period end date.
                BusinessResult<VersionPrgTrvAsso> verPrgTrvAssoResultW = ObtenirVersionProgTrvAsso(perioResultW.Value);
                if(CheckBusinessResult(verPrgTrvAssoResultW) && verPrgTrvAssoResultW.Value != null) {
                    bool suppressionProgTrv = false;

                    // First existence check, made before the association is recorded.
                    BusinessResult<bool> resultExisteProgTrvSurExerciceW = ExisteProgTravailSurExercicePourSituation(perioResultW.Value);
                    // The && short-circuits, so EnregistrerAssocPrgTrv runs only when the
                    // existence check succeeded. The version is converted to a ProgTrvPerio for
                    // this domain, dossier and period.
                    if(CheckBusinessResult(resultExisteProgTrvSurExerciceW) && CheckBusinessResult(ServiceProviderHelper<IRevisionService>.Instance.EnregistrerAssocPrgTrv(ParamAssoPrTrvTransformation.VerPrTrvPrLkpVersProgTrvPerio(verPrgTrvAssoResultW.Value, ClientContext.Current.DomainId, CurrentItem.DossierId, CurrentItem.PeriodeId)))) {
                        //Vérification pour savoir si il existe un PrgTrvPerio sur la derniere période du dernier exercice clos pour la mise à jour des situations
                        if(perioResultW.Value.EstSituation && !resultExisteProgTrvSurExerciceW.Value) {
                            // For a situation with nothing found before saving, the check is
                            // queried again after EnregistrerAssocPrgTrv, and its answer becomes
                            // the suppression flag.
                            resultExisteProgTrvSurExerciceW = ExisteProgTravailSurExercicePourSituation(perioResultW.Value);
                            suppressionProgTrv = resultExisteProgTrvSurExerciceW.Value;
                        }

                        // The update service gets the version's domain version id, the dossier,
                        // period and version ids, the context domain and the suppression flag.
                        if(CheckBusinessResult(resultExisteProgTrvSurExerciceW) && CheckBusinessResult(ServiceProviderHelper<IParamProgTravailService>.Instance.MAJProgTrv(verPrgTrvAssoResultW.Value.VersionDomaineId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, perioResultW.Value.Id, verPrgTrvAssoResultW.Value.Id, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, suppressionProgTrv))) {
                            e.Success = true;
                            estMAJFaite = true;
                        }

                    }
                }

            }
            return estMAJFaite;
        }

        /// <summary>
        /// Permet d'obtenir la version du programme de travail à partir du programme associé.
        /// </summary>
        /// <param name="periode">La periode en cours</param>
        /// <returns>Le resultat de l'action avec VersionPrgTrvAsso</returns>
        private BusinessResult<VersionPrgTrvAsso> ObtenirVersionProgTrvAsso(Periode periode) {
            // Starts empty, so a failed exercise load returns a failed result with a null value.
            BusinessResult<VersionPrgTrvAsso> result = new BusinessResult<VersionPrgTrvAsso>();

            // The exercise is needed to build the filter parameters for the version lookup.
            var exoResult = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periode.ExerciceId);
            result.Merge(exoResult);

            // CheckBusinessResult reports any violation to the user, and each later step runs only
            // when it passes.
            if(CheckBusinessResult(result)) {
                // Looks up the version chosen on the entity, not the remembered ProgTrvVersionId.
                var listeResult = VersionPrgTrvAssoProvider.ObtenirVerPrgTrvAssoParId(CurrentItem.VerPrgTrvId, periode.DtFin, DonnerFiltreEvolueParam(exoResult.Value), UtilisateurPerimetreId);
                result.Merge(listeResult);

                // Value is copied only on success with a found version, otherwise it stays null.
                if(CheckBusinessResult(result) && listeResult.Value != null) {
                    result.Value = listeResult.Value;
                }
            }

            return result;
        } 

        /// <summary>
        /// Permet de savoir si le programme associé est actif et disponible avant le traitement de sauvegarde.
        /// </summary>
        /// <returns>True si il est actif et que il est visible dans le poste de travail</returns>
        private BusinessResult<bool> VerifierProgTrvValide() {
            // Both branches produce a BusinessResult<bool> that is checked the same way
            // afterwards.
            BusinessResult<bool> resultW;
            // Null counts as not continuing.
            if(CurrentItem.EstContinuerAvecProgTrv.GetValueOrDefault()) {
                // When continuing, asks whether the association already on the dossier and period
                // is still active.
                resultW = VersionProgTrvAssoProvider.VerifierProgTrvActif(CurrentItem.DossierId, CurrentItem.PeriodeId);
                CheckBusinessResult(resultW);
            } else {
                // For a new choice, activity is checked from the version id and the domain's
                // perimeter.
                BusinessResult<Perimetre> resultPerimetre = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                if(resultPerimetre.IsSuccess && resultPerimetre.Value != null) {
                    resultW = ServiceProviderHelper<IParamProgTravailService>.Instance.EstProgTravailActifDepuisVersion(CurrentItem.VerPrgTrvId, resultPerimetre.Value.Id);
                } else {
                    // A missing or failed perimeter produces a result carrying those violations
                    // with Value false.
                    resultW = new BusinessResult<bool>();
                    resultW.Merge(resultPerimetre);
                }
            }
            // Both success and a true value are required.
            bool resultIsValide = CheckBusinessResult(resultW) && resultW.Value;

            // For a continued association, an active programme must also still pass its display
            // condition.
            if(resultIsValide) {
                if(CurrentItem.EstContinuerAvecProgTrv.GetValueOrDefault()) {
                    resultIsValide = EstProgrammeAssocieVisible();
                }
            }

            // Any invalid case asks for confirmation; OK overrides the outcome to valid.
            if(!resultIsValide && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.AssocProgTrvNonValide")) == MessageBoxResult.OK) {
                resultIsValide = true;
            }

            // Value holds the final decision, while any violations from the checks stay in the
            // result.
            resultW.Value = resultIsValide;
            return resultW;
        }

        /// <summary>
        /// Permet de valoriser LibelleProgTrv avec le libelle du programme associé.
        /// </summary>
        private void ValoriserLibelleProgTrv() {
            // Three cases: a current associated version, a ProgTrvPerio without a current version,
            // or nothing associated.
            StringBuilder bufferString = null;
            // The version takes precedence and clears the not-available warning.
            if(ProgTrvAssocieParDefaut != null) {
                ProgTrvNonDisponible = string.Empty;

                // Code, version du perimetre (poste travail), Libelle, Version No, Date
                bufferString = new StringBuilder(ProgTrvAssocieParDefaut.ProgTrvCode + ".");
                // For example code P1, perimeter label V2, label Revue, version 3 gives "P1.V2 -
                // Revue - 3 " followed by the localized Du text and the short date.
                bufferString.Append(ProgTrvAssocieParDefaut.VersionPerimetreLibelle + " - ");
                bufferString.Append(ProgTrvAssocieParDefaut.ProgTrvLibelle + " - ");
                bufferString.Append(ProgTrvAssocieParDefaut.VersionNo + " ");
                // The connecting word comes from the resources, and the date uses the current
                // culture's short format.
                bufferString.Append(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.Du") + " ");
                bufferString.Append(ProgTrvAssocieParDefaut.VersionDate.ToShortDateString());

                // The label is set only after the full string has been built.
                LibelleProgTrv = bufferString.ToString();
            } else if(progTrvPerioAssocie != null) {
                //Non visible (conditions d'apparition pas valide) ou inactif ou supprimé (programme par défaut)
                ProgTrvNonDisponible = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.NonDisponible");

                // Code, Libelle, Version No
                bufferString = new StringBuilder(progTrvPerioAssocie.ProgTrvCode + ".");
                // The shorter form has no perimeter label or date; for example P1, Revue and 3
                // give "P1.Revue - 3".
                bufferString.Append(progTrvPerioAssocie.Libelle + " - ");
                bufferString.Append(progTrvPerioAssocie.ProgTrvVersionNo);

                // This label appears together with the not-available warning set just above.
                LibelleProgTrv = bufferString.ToString();
            } else {
                // With neither kind of association, the warning is cleared and the resource text
                // for no associated programme is shown.
                ProgTrvNonDisponible = string.Empty;
                LibelleProgTrv = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibelleAucunProgTrvAssoc");
            }
        }

        /// <summary>
        /// Permet de verifier si la periode est close ou archive et de savoir si dans ce cas, il n'y a pas d'association possible
        /// </summary>
        private void EvaluerPeriode() {
            // With no period, the previous EstPerioExoViseCloture value is kept.
            if(!GuidHelper.IsNullOrEmpty(CurrentItem.PeriodeId)) {
                BusinessResult<Periode> perioResultW = ObtenirPeriodeActuelle();
                if(CheckBusinessResult(perioResultW) && perioResultW.Value != null) {
                    BusinessResult<Exercice> exoResultW = ExerciceDataProvider.ChargerExercice(CurrentItem.DossierId, perioResultW.Value.ExerciceId);
                    if(CheckBusinessResult(exoResultW) && exoResultW.Value != null) {
                        // The flag is the inverse of PeutModifierAssociation. If a load fails it
                        // is not updated and keeps its previous value.
                        EstPerioExoViseCloture = !RevisionsRules.PeutModifierAssociation(perioResultW.Value, exoResultW.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'evaluer si le dossier possède un programme associé en dur
        /// </summary>
        private void EvaluerProgTrvParDefaut() {
            // Mise a jour des VersionPrgTrvAsso et ProgTrvPerio
            BusinessResult<VersionPrgTrvAsso> progTrvAssoResultW = VersionProgTrvAssoProvider.ObtenirVerPrgTrvAssocie(CurrentItem.DossierId, CurrentItem.PeriodeId);
            // Violations are reported, but a null value falls through to the ProgTrvPerio lookup.
            CheckBusinessResult(progTrvAssoResultW);
            // A version currently associated with the period takes priority over any ProgTrvPerio.
            if(progTrvAssoResultW.Value != null) {
                ProgTrvAssocieParDefaut = progTrvAssoResultW.Value;
                // The entity points at the associated version and the continue option is selected.
                CurrentItem.VerPrgTrvId = progTrvAssoResultW.Value.Id;
                // This assignment raises EstContinuerAvecProgTrvProperty_Changed, which moves the
                // id into ProgTrvVersionId and clears it.
                CurrentItem.EstContinuerAvecProgTrv = true;
                // Clearing the ProgTrvPerio makes ValoriserLibelleProgTrv use the version label.
                progTrvPerioAssocie = null;
            } else {
                // Setting null updates PossedeProgTrvAssocieParDefaut to false through its Changed
                // handler.
                ProgTrvAssocieParDefaut = null;

                //progTrvPerio pour avoir les identifiants en cas d'annulation/suppression
                BusinessResult<ProgTrvPerio> progTrvResultW = VersionProgTrvAssoProvider.ChargerProgTrvPerio(CurrentItem.DossierId, CurrentItem.PeriodeId);
                // Merging both results makes the report below include violations from either
                // lookup.
                progTrvAssoResultW.Merge(progTrvResultW);
                CheckBusinessResult(progTrvAssoResultW);

                // An edit must be open before the continue flag is changed.
                if(!CurrentItem.IsEditing) {
                    CurrentItem.BeginEdit();
                }

                // An existing ProgTrvPerio still counts as something to continue with, even
                // without a current version.
                if(progTrvResultW.Value != null) {
                    progTrvPerioAssocie = progTrvResultW.Value;
                    CurrentEntity.EstContinuerAvecProgTrv = true;
                } else {
                    // Nothing associated: continue is set to false, which leads OnInitialized or
                    // the change handler to propose a default version.
                    progTrvPerioAssocie = null;
                    CurrentItem.EstContinuerAvecProgTrv = false;
                }
            }
        }

        /// <summary>
        /// Permet de mettre à jour PossedeProgTrvAssocieParDefaut avec une version de programme associé en fonction des paramètres.
        /// </summary>
        private void ObtenirProgTrvAssociableParDefaut() {
            //determination si c'est une entreprise de Test
            bool isDossierDeTest = false;
            // Only the association-centre mode looks at the test-dossier flag; other modes always
            // pass false.
            if(ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.CentreAssociation) {
                // The dossier id is read from this module's context.
                var dossierResultW = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
                if(CheckBusinessResult(dossierResultW) && dossierResultW.Value != null && dossierResultW.Value.DossierEntreprise != null && !GuidHelper.IsNullOrEmpty(dossierResultW.Value.DossierEntreprise.EntrepriseId)) {
                    BusinessResult resultW;
                    // Reads the CFGIP dossier of the linked company to get its accounting
                    // information.
                    CFGIP.General.Tiers.Dossier dossieCFGIP = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(dossierResultW.Value.DossierEntreprise.EntrepriseId, out resultW);
                    dossierResultW.Merge(resultW);
                    if(CheckBusinessResult(dossierResultW) && dossieCFGIP != null) {
                        // A null EstDossierDeTest counts as not a test dossier.
                        isDossierDeTest = dossieCFGIP.Entreprise.Description.InformationsComptables.EstDossierDeTest.GetValueOrDefault(); //Card F13291
                    }
                }
            }

            // Asks for the default version for the domain, dossier and period, taking the test
            // flag into account.
            BusinessResult<Guid?> versionResultW = VersionProgTrvAssoProvider.ObtenirVerPrgTrvAssDefaut(ClientContext.Current.DomainId, CurrentItem.DossierId, CurrentItem.PeriodeId, isDossierDeTest);
            if(CheckBusinessResult(versionResultW)) {
                // A successful call with a null or empty id means no default exists.
                if(!GuidHelper.IsNullOrEmpty(versionResultW.Value)) {
                    if(!CurrentItem.IsEditing) {
                        CurrentItem.BeginEdit();
                    }

                    // Opening the edit first is needed before VerPrgTrvId is assigned.
                    CurrentItem.VerPrgTrvId = versionResultW.Value.Value;
                } else {
                    //VersionId
                    ProgTrvVersionId = CurrentItem.VerPrgTrvId;
                    // No default: the current id is moved into ProgTrvVersionId and cleared on the
                    // entity, as when continuing. A failed call leaves both unchanged.
                    CurrentItem.VerPrgTrvId = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Permet de valoriser la periode par defaut.
        /// </summary>
        private void ValoriserPeriodeIdParDefaut() {
            //recuperation période travail 7 puis recup exercice en jouant dates limites et enfin la bonne période liée à l'exercice
            BusinessResult<List<PeriodeTravail>> perioTravResult = PeriodeTravailDataProvider.ChargerListePeriodeTravail(CurrentItem.DossierId);

            // A failed, null or empty work-period list leaves PeriodeId unset.
            if(CheckBusinessResult(perioTravResult) && perioTravResult.Value != null && perioTravResult.Value.HasElement()) {
                //recherche dans liste periode travail pour la période travail 7
                PeriodeTravail periodeW = (from periodeDeListe in perioTravResult.Value
                                           where periodeDeListe.TypePeriodeTravail == TypePeriodeTravail.Septieme
                                           select periodeDeListe).FirstOrDefault();

                // Only the first work period of type Septieme is used; if there is none, no period
                // is chosen.
                if(periodeW != null) {
                    // A work period that already names its period is used directly.
                    if(!GuidHelper.IsNullOrEmpty(periodeW.PeriodeId)) {
                        if(!CurrentItem.IsEditing) {
                            CurrentItem.BeginEdit();
                        }
                        CurrentItem.PeriodeId = periodeW.PeriodeId.Value;
                    } else {
                        // Otherwise the period is derived from the exercise that contains the work
                        // period's end date.
                        ValoriserPeriodeIdDepuisExercice(periodeW);
                    }
                }
            }
        }

        /// <summary>
        /// Recupere la periodeId par rapport à une période travail donnée
        /// </summary>
        /// <param name="periodeW">Periodes travail</param>
        private void ValoriserPeriodeIdDepuisExercice(PeriodeTravail periodeW) {
            // Filters exercises by the dossier from the default UI context.
            FiltreExercice exoFiltre = new FiltreExercice() {
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
            };
            //trouver exercice à partir de la date la plus haute de la période travail
            BusinessResult<Exercice> exoResult = ExerciceDataProvider.ChargerExerciceParDate(exoFiltre, periodeW.DateFin.GetValueOrDefault());

            // A null DateFin becomes DateTime.MinValue through GetValueOrDefault; if no exercise
            // covers that date, no period is set.
            if(CheckBusinessResult(exoResult) && exoResult.Value != null) {
                // The non-situation period of that exercise is chosen.
                BusinessResult<Periode> perioResult = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exoResult.Value.Id);

                if(CheckBusinessResult(perioResult) && perioResult.Value != null) {
                    if(!CurrentItem.IsEditing) {
                        CurrentItem.BeginEdit();
                    }
                    // Assigning PeriodeId raises PeriodeIdProperty_Changed for this module.
                    CurrentItem.PeriodeId = perioResult.Value.Id;
                }
            }
        }

        /// <summary>
        /// Permet de valoriser le libelle de la periode actuelle
        /// </summary>
        /// <returns>Le libelle de la periode actuelle</returns>
        private string ValoriserLibellePeriode() {
            // Returns an empty label when either id is missing or any load fails.
            string libellePeriode = string.Empty;

            // Both ids are required because the period is loaded by dossier and id.
            if(!GuidHelper.IsNullOrEmpty(CurrentItem.PeriodeId) && !GuidHelper.IsNullOrEmpty(CurrentItem.DossierId)) {
                BusinessResult<Periode> perioResultW = ObtenirPeriodeActuelle();
                if(CheckBusinessResult(perioResultW) && perioResultW.Value != null) {
                    BusinessResult<Exercice> exoResultW = ExerciceDataProvider.ChargerExercice(CurrentItem.DossierId, perioResultW.Value.ExerciceId);
                    if(CheckBusinessResult(exoResultW) && exoResultW.Value != null) {
                        // Situation and exercise periods use different resource formats, each
                        // filled with the exercise start date and the period end date.
                        if(perioResultW.Value.EstSituation) {
                            libellePeriode = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeSituation", exoResultW.Value.DtDeb.ToShortDateString(), perioResultW.Value.DtFin.ToShortDateString());
                        } else {
                            libellePeriode = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeExercice", exoResultW.Value.DtDeb.ToShortDateString(), perioResultW.Value.DtFin.ToShortDateString());
                        }

                        // This side effect reads EstPerioExoViseCloture, so the closed message
                        // follows whatever EvaluerPeriode last computed.
                        if(EstPerioExoViseCloture) {
                            MessagePeriodeViseeCloseArchi = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.PeriodeCloseVisee");
                        } else {
                            MessagePeriodeViseeCloseArchi = string.Empty;
                        }
                    }
                }
            }
            return libellePeriode;
        }

        /// <summary>
        /// Permet d'obtenir la periode en cours
        /// </summary>
        /// <returns>le resultat en cours avec l'objet Periode</returns>
        private BusinessResult<Periode> ObtenirPeriodeActuelle() {
            // Empty ids return an empty result, so callers see success with a null Value and no
            // load is made.
            BusinessResult<Periode> result = new BusinessResult<Periode>();
            // DossierId and PeriodeId must both be set before the period can be loaded.
            if(!GuidHelper.IsNullOrEmpty(CurrentItem.DossierId) && !GuidHelper.IsNullOrEmpty(CurrentItem.PeriodeId)) {
                result = PeriodeDataProvider.ChargerPeriodeParId(CurrentItem.DossierId, CurrentItem.PeriodeId);
            }
            return result;
        } 
        #endregion

        #region Commandes
        /// <summary>
        /// Commande de suppression du contenu du dossier
        /// </summary>
        public ViewCommand SupprimerContenuDossierCommand {
            get {
                // Returns the command instance stored under the descriptor registered in the
                // static constructor.
                return GetValue<ViewCommand>(SupprimerContenuDossierCommandProperty);
            }
        }

        /// <summary>
        /// Execution de la commande de suppression du contenu du dossier, apres confirmation
        /// </summary>
        /// <param name="sender">source de l'evenement</param>
        /// <param name="e">Les parametres d'execution</param>
        private static void SupprimerContenuDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamAssocPrgTravailModaleModule> e) {
            // The handler is static, so the module comes from the event args and every call goes
            // through it.
            ParamAssocPrgTravailModaleModule module = e.EntityView;
            BusinessResult<Periode> perioResultW = module.ObtenirPeriodeActuelle();
            if(module.CheckBusinessResult(perioResultW) && perioResultW.Value != null) {
                // When the exercise is not found, the confirmation shows the default DateTime as
                // the start date.
                DateTime dateDebutExercice = default(DateTime);
                FiltreExercice exoFiltre = new FiltreExercice() {
                    DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                };
                // The exercise is found by the period end date to get its start date for the
                // message.
                BusinessResult<Exercice> exoResultW = module.ExerciceDataProvider.ChargerExerciceParDate(exoFiltre, perioResultW.Value.DtFin);
                if(module.CheckBusinessResult(exoResultW) && exoResultW.Value != null) {
                    dateDebutExercice = exoResultW.Value.DtDeb;
                }

                // The message shows the range from the exercise start to the period end.
                MessageBoxResult reponse = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.ConfirmerSuppressionContenu", dateDebutExercice.ToShortDateString(), perioResultW.Value.DtFin.ToShortDateString()));
                // OK deletes; Cancel marks the command as handled; any other answer does nothing
                // more.
                if(reponse == MessageBoxResult.OK) {
                    module.TraiterSuppressionContenuDossier();
                } else if(reponse == MessageBoxResult.Cancel) {
                    // Marks the command as handled so the cancelled confirmation stops here.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Permet de supprimer l'association du programme de travail et de reinitialiser l'affichage
        /// </summary>
        private void TraiterSuppressionContenuDossier() {
            // The wait status is enabled before the service call and disabled at the end of this
            // method.
            Wait.EnableWaitStatus();
            // Deletes the period's programme association in the current domain and dossier.
            BusinessResult resultW = ServiceProviderHelper<IRevisionService>.Instance.SupprimerAssocPrgTrv(ClientContext.Current.DomainId, CurrentItem.DossierId, CurrentItem.PeriodeId);
            if(!resultW.IsSuccess) {
                // Generic entry-deletion messages are replaced by wording for this screen by
                // comparing each violation text with the localized resource string.
                foreach(var violation in resultW.AllViolations()) {
                    // Matching is by exact message text, so only violations whose message equals
                    // the resource string are rewritten.
                    if(object.Equals(violation.Message, ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeArreteJnl"))) {
                        violation.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.SupprInterditeJnlArrete");
                    } else if(object.Equals(violation.Message, ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeValidEcri"))) {
                        violation.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.SupprInterditeEcriValidee");
                    } else if(object.Equals(violation.Message, ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeExoClos"))) {
                        violation.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.SupprInterditeExoClos");
                    }
                }
            }

            // Violations are reported with the rewritten messages; the screen is reset only on
            // success.
            if(CheckBusinessResult(resultW)) {
                if(!IsEditing) {
                    CurrentItem.BeginEdit();
                }
                // The reset mirrors the no-association state: the id is set aside, the version
                // cleared and continue turned off.
                ProgTrvVersionId = CurrentItem.VerPrgTrvId;
                CurrentItem.VerPrgTrvId = Guid.Empty;
                // Nulling the version sets PossedeProgTrvAssocieParDefaut to false through its
                // Changed handler.
                ProgTrvAssocieParDefaut = null;
                // Setting continue to false raises EstContinuerAvecProgTrvProperty_Changed, which
                // proposes a default version.
                CurrentItem.EstContinuerAvecProgTrv = false;
                LibelleProgTrv = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibelleAucunProgTrvAssoc");
                MessagePeriodeSupervisee = "";
                ProgTrvNonDisponible = string.Empty;
            }
            Wait.DisableWaitStatus();
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Droit de la commande de suppression
        /// </summary>
        [DependOn("EstPerioExoViseCloture")]
        [DependOn("PossedeProgTrvAssocieParDefaut")]
        public RightType DroitCommandeSupprimer {
            get {
                // Read-only only when the period is closed and a ProgTrvPerio exists; a current
                // version alone does not lock it.
                if(EstPerioExoViseCloture && progTrvPerioAssocie != null) {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit de la liste des programmes de travail
        /// </summary>
        [DependOn("CurrentItem.EstContinuerAvecProgTrv")]
        [DependOn("EstPerioExoViseCloture")]
        public RightType DroitListeProgTrv {
            get {
                // The programme list is locked while continuing with the existing programme or
                // when the period is closed.
                if(CurrentItem.EstContinuerAvecProgTrv.GetValueOrDefault() || EstPerioExoViseCloture) {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Indique si la periode possede une association supervisee par la branche
        /// </summary>
        public bool PossedeAssoSuperVisaBranche {
            get {
                // The provider is queried only when the period differs from the one recorded in
                // _periodeIdPrec, which DroitRadioboutonAssocier updates.
                if(!GuidHelper.IsEqual(CurrentItem.PeriodeId, _periodeIdPrec)) {
                    BusinessResult<bool> indicateurResultW = VersionProgTrvAssoProvider.ObtenirIndicateurSupervisaBranche(CurrentItem.DossierId, CurrentItem.PeriodeId);
                    if(CheckBusinessResult(indicateurResultW)) {
                        // The cached value is replaced on each new query; a failed lookup stores
                        // false.
                        _possedeAssoSuperVisaBranche = indicateurResultW.Value;
                    } else {
                        _possedeAssoSuperVisaBranche = false;
                    }
                }
                return _possedeAssoSuperVisaBranche;
            }
        }

        /// <summary>
        /// Droit du bouton radio d'association
        /// </summary>
        [DependOn("EstPerioExoViseCloture")]
        [DependOn("CurrentItem.PeriodeId")]
        public RightType DroitRadioboutonAssocier {
            get {
                // Read-only when the period is closed, or when the branch supervises the
                // association.
                RightType droit = RightType.Update;
                if(EstPerioExoViseCloture) {
                    droit = RightType.ReadOnly;
                } else if(!EstPerioExoViseCloture && PossedeAssoSuperVisaBranche) {
                    // Reading this right also sets the supervision message.
                    MessagePeriodeSupervisee = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.PossedeSupervisaBranche");
                    droit = RightType.ReadOnly;
                }
                // Records the period the cache now reflects, so later reads of
                // PossedeAssoSuperVisaBranche for the same period reuse it.
                _periodeIdPrec = CurrentItem.PeriodeId;
                return droit;
            }
        }

        /// <summary>
        /// Droit du bouton radio pour continuer avec le programme associe
        /// </summary>
        [DependOn("EstPerioExoViseCloture")]
        [DependOn("PossedeProgTrvAssocieParDefaut")]
        public RightType DroitRadioboutonContinuerAssoc {
            get {
                // && binds tighter than ||: read-only when closed, or when there is neither an
                // associated version nor a ProgTrvPerio.
                if(EstPerioExoViseCloture || !PossedeProgTrvAssocieParDefaut && progTrvPerioAssocie == null) {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Identifiant de la version du programme de travail memorisee
        /// </summary>
        public Guid ProgTrvVersionId {
            // Holds the version id set aside when the entity's VerPrgTrvId is cleared for the
            // continue case; EstProgrammeAssocieVisible reads it.
            get;
            set;
        }

        /// <summary>
        /// Bound flag; PossedeProgTrvAssocieParDefautProperty_Changed keeps it in step with
        /// ProgTrvAssocieParDefaut.
        /// </summary>
        public bool PossedeProgTrvAssocieParDefaut {
            get {
                return GetValue<bool>(PossedeProgTrvAssocieParDefautProperty);
            }
            set {
                SetValue<bool>(PossedeProgTrvAssocieParDefautProperty, value);
            }
        }

        /// <summary>
        /// Bound flag written by EvaluerPeriode and listed as a dependency of most rights and
        /// visibility properties.
        /// </summary>
        public bool EstPerioExoViseCloture {
            get {
                return GetValue<bool>(EstPerioExoViseClotureProperty);
            }
            set {
                SetValue<bool>(EstPerioExoViseClotureProperty, value);
            }
        }

        /// <summary>
        /// Recomputed from the data providers on every read after a period change; each read also
        /// refreshes MessagePeriodeViseeCloseArchi.
        /// </summary>
        [DependOn("CurrentItem.PeriodeId")]
        public string LibellePeriode {
            get {
                return ValoriserLibellePeriode();
            }
        }

        /// <summary>
        /// Bound label written by ValoriserLibelleProgTrv and TraiterSuppressionContenuDossier.
        /// </summary>
        public string LibelleProgTrv {
            get {
                return GetValue<string>(LibelleProgTrvProperty);
            }
            set {
                SetValue<string>(LibelleProgTrvProperty, value);
            }
        }

        public string MessagePeriodeViseeCloseArchi {
            get {
                return GetValue<string>(MessagePeriodeViseeCloseArchiProperty);
            }
            set {
                SetValue<string>(MessagePeriodeViseeCloseArchiProperty, value);
            }
        }

        public string MessagePeriodeSupervisee {
            get {
                return GetValue<string>(MessagePeriodeSuperviseeProperty);
            }
            set {
                SetValue<string>(MessagePeriodeSuperviseeProperty, value);
            }
        }

        [DependOn("ProgTrvNonDisponible")]
        public Visibility VisibiliteProgTrvNonDisponible {
            get {
                // Whitespace counts as empty, so only a real message shows the not-available
                // marker.
                if(!string.IsNullOrWhiteSpace(ProgTrvNonDisponible)) {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Bound text set to the not-available resource in the ProgTrvPerio case of
        /// ValoriserLibelleProgTrv.
        /// </summary>
        public string ProgTrvNonDisponible {
            get {
                return GetValue<string>(ProgTrvNonDisponibleProperty);
            }
            set {
                SetValue<string>(ProgTrvNonDisponibleProperty, value);
            }
        }

        /// <summary>
        /// Setting this property raises the Changed event handled in
        /// ProgTrvAssocieParDefautProperty_Changed.
        /// </summary>
        public VersionPrgTrvAsso ProgTrvAssocieParDefaut {
            get {
                return GetValue<VersionPrgTrvAsso>(ProgTrvAssocieParDefautProperty);
            }
            set {
                SetValue<VersionPrgTrvAsso>(ProgTrvAssocieParDefautProperty, value);
            }
        }

        /// <summary>
        /// The period's ProgTrvPerio, kept only when no current version is associated; it feeds the
        /// label and the rights checks.
        /// </summary>
        private ProgTrvPerio progTrvPerioAssocie {
            get;
            set;
        }

        [DependOn("MessagePeriodeViseeCloseArchi")]
        [DependOn("EstPerioExoViseCloture")]
        public Visibility VisibiliteMessagePerioViseeClose {
            get {
                // Hidden only when there is no message and the period is not closed.
                if(StringHelper.IsNullOrEmpty(MessagePeriodeViseeCloseArchi) && !EstPerioExoViseCloture) {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Each access resolves the provider again through InstanceFor; the same pattern applies to
        /// the other provider properties below.
        /// </summary>
        public PeriodeTravailDataProvider PeriodeTravailDataProvider {
            get {
                return InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description);
            }
        }

        public ExerciceDataProvider ExerciceDataProvider {
            get {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        public PeriodeDataProvider PeriodeDataProvider {
            get {
                return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);
            }
        }

        public VersionProgTrvAssoProvider VersionPrgTrvAssoProvider {
            get {
                return InstanceFor<VersionProgTrvAssoProvider>(VersionProgTrvAssoProvider.Description);
            }
        }

        private CFGIP.General.Tiers.Dossier DossierCFGIP {
            get {
                // Loads once and caches the result; a failure leaves the field null so a later
                // access tries again.
                if(_dossierCFGIP == null) {
                    var dossierResultW = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(CurrentItem.DossierId);
                    if(CheckBusinessResult(dossierResultW) && dossierResultW.Value != null && dossierResultW.Value.DossierEntreprise != null) {
                        BusinessResult resultW;
                        // The CFGIP dossier is read from the company linked to the accounting
                        // dossier.
                        _dossierCFGIP = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(dossierResultW.Value.DossierEntreprise.EntrepriseId, out resultW);
                        CheckBusinessResult(resultW);
                    }
                }
                return _dossierCFGIP;
            }
        }

        /// <summary>
        /// Donne l'identifiant de l'utilisateur courant
        /// </summary>
        /// <param name="codeUtilisateur">Code de l'utilisateur</param>
        /// <returns>Le resultat avec l'identifiant de l'utilisateur</returns>
        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur) {
            // Ignores the code and always returns the user id from the default UI context.
            return new BusinessResult<Guid?>() {
                Value = UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId
            };
        }

        public Guid UtilisateurPerimetreId {
            get {
                // Looks up the perimeter of the client's domain on every read; violations are
                // reported to the user first.
                BusinessResult<Perimetre> resultPerimetre = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
                CheckBusinessResult(resultPerimetre);
                if(resultPerimetre.IsSuccess && resultPerimetre.Value != null) {
                    return resultPerimetre.Value.Id;
                }
                // No perimeter means no user scope, so callers get InvalidOperationException
                // instead of an empty id.
                throw new InvalidOperationException();
            }
        }
        #endregion
    }
}

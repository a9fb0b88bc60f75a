#region Inclusions

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    ///     Module de saisie des emprunts
    /// </summary>
    public class SaisieEmpruntModule : UIItemModule<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>, IVisaModule
    {
        #region États

        /// <summary>
        ///     Etat de calcul d'échéancier.
        /// </summary>
        public static readonly State EcheancierEnCalcul = new State("EcheancierEnCalcul");

        /// <summary>
        ///     Etat de report d'échéance en cours.
        /// </summary>
        public static readonly State ReportEcheanceEnCours = new State("ReportEcheanceEnCours");

        /// <summary>
        ///     Etat indiquant les traitements effectués sur l'emprunt après la validation d'une échéance
        /// </summary>
        public static readonly State EcheanceApresValidation = new State("ApresValidationEcheance");

        /// <summary>
        ///     Etat de la saisie des emprunts indiquant que les traitements sur l'emprunt et la dernière échéance validée
        ///     sont en cours d'exécution.
        /// </summary>
        public static readonly State TraitementsEcheanceApresValidationEnCours =
            new State("TraitementsEcheanceApresValidationEnCours");

        /// <summary>
        ///     Etat de changement de la date sans effectuer le recalcul de l'échéancier
        /// </summary>
        public static readonly State DateSansChangingChanged = new State("DateSansChangingChanged");

        /// <summary>
        ///     Etat de changement du taux initial sans effectuer le recalcul de l'échéancier
        /// </summary>
        public static readonly State TauxInitialSansChangingChanged = new State("TauxInitialSansChangingChanged");

        /// <summary>
        ///     Etat de changement de l'objet sans effectuer le recalcul de l'échéancier
        /// </summary>
        public static readonly State IdSansChangingChanged = new State("IdSansChangingChanged");

        #endregion

        #region Propriétés

        #region Dossier ID

        /// <summary>
        /// Dossier identifier
        /// </summary>
        public static readonly ViewValueProperty<SaisieEmpruntModule, Guid> DossierIdProperty =
            new ViewValueProperty<SaisieEmpruntModule, Guid>("DossierId");

        /// <summary>
        ///     Dossier
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        #endregion

        #region ExerciceId

        /// <summary>
        ///     Identifiant de l'exercice
        /// </summary>
        public static readonly ViewValueProperty<SaisieEmpruntModule, Guid> ExerciceIdProperty =
            new ViewValueProperty<SaisieEmpruntModule, Guid>("ExerciceId");

        /// <summary>
        ///     Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        #endregion

        #region ExerciceAnalytiqueId

        /// <summary>
        ///     Identifiant de l'exercice analytique
        /// </summary>
        public static readonly ViewValueProperty<SaisieEmpruntModule, Guid> ExerciceAnalytiqueIdProperty =
            new ViewValueProperty<SaisieEmpruntModule, Guid>("ExerciceAnalytiqueId");

        /// <summary>
        ///     Identifiant de l'exercice analytique
        /// </summary>
        public Guid ExerciceAnalytiqueId
        {
            get { return GetValue(ExerciceAnalytiqueIdProperty); }
            set { SetValue(ExerciceAnalytiqueIdProperty, value); }
        }

        #endregion

        #region AxeId

        /// <summary>
        ///     Identifiant de l'axe analytique
        /// </summary>
        public static readonly ViewValueProperty<SaisieEmpruntModule, Guid> AxeIdProperty =
            new ViewValueProperty<SaisieEmpruntModule, Guid>("AxeId");

        /// <summary>
        ///     Identifiant de l'axe analytique
        /// </summary>
        public Guid AxeId
        {
            get { return GetValue(AxeIdProperty); }
            set { SetValue(AxeIdProperty, value); }
        }

        #endregion

        private CO_PrefAnalytique _prefsAnalytiques;

        /// <summary>
        ///     Indique si les affectations analytiques existantes doivent être supprimées à l'enregistrement.
        /// </summary>
        private bool _estAffectationsAnalytiquesEcrasees;

        /// <summary>
        ///     Préférences analytiques
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                if (_prefsAnalytiques == null)
                {
                    BusinessResult<CO_PrefAnalytique> resultat =
                        this.InstanceFor<AnalytiquePrefDataProvider>().ChargerSynthese(this.DossierId);
                    if (CheckBusinessResult(resultat))
                        _prefsAnalytiques = resultat.Value;
                }

                return _prefsAnalytiques;
            }
        }

        /// <summary>
        ///     Indiquer si on doit afficher l'onglet de répartition analytique.
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                if (PreferencesAnalytiques != null)
                {
                    if (PreferencesAnalytiques.GereDecoupe.HasValue)
                        return PreferencesAnalytiques.GereDecoupe.Value;
                }

                return false;
            }
        }

        #region Adaptateur

        /// <summary>
        ///     Obtient l'Adaptateur des emprunts metier
        /// </summary>
        public EmpruntAdaptateur Adaptateur
        {
            get { return InstanceFor<EmpruntAdaptateur>(); }
        }

        #endregion

        #region ObjetEmpruntDataProvider

        /// <summary>
        ///     Obtient le DataProvider des objets des emprunt
        /// </summary>
        public ObjetEmpruntDataProvider ObjetEmpruntDataProvider
        {
            get { return InstanceFor<ObjetEmpruntDataProvider>(); }
        }

        #endregion

        #region FormTitle

        /// <summary>
        ///     Le Titre du formulaire
        /// </summary>
        [DependOn("CurrentItem.ModeCreation")]
        public string FormTitle
        {
            get
            {
                string titreFenetre = string.Empty;
                if (CurrentItem != null && CurrentItem.ModeCreation)
                    titreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntForm.FormTitle");
                else
                    titreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ModificationEmpruntForm.FormTitle");

                return string.Format(CultureInfo.CurrentCulture,
                            ApplicationResources.Instance.GetString("Common.Forms.TitreFenetreAvecCodeExercice"),
                            titreFenetre,
                            InstanceFor<ContextDossierCourant>().CodeAlphaExerciceParDefaut);
            }
        }

        #endregion

        #region GererVisas

        /// <summary>
        ///     Indique si l'on souhaite gérer les visas.
        /// </summary>
        public bool GererVisas
        {
            get
            {
                if (ExerciceConsultation != null && !ExerciceRules.EstExerciceClosOuArchive(ExerciceConsultation))
                {
                    if (!InstanceFor<ContextDossierCourant>().DateSituation.HasValue)
                        return true;

                    return DateHelper.IsEqualTo(InstanceFor<ContextDossierCourant>().DateSituation,
                                                 ExerciceConsultation.DtFin);
                }

                return false;
            }
        }

        #endregion

        #region ExerciceConsultation

        /// <summary>
        ///     Exercice de consultation des emprunts.
        /// </summary>
        public Exercice ExerciceConsultation { get; set; }

        #endregion

        #region ExerciceConsultationEmprunt

        /// <summary>
        ///     Exercice de consultation des emprunts.
        /// </summary>
        public Guid? ExerciceConsultationEmprunt { get; set; }

        #endregion

        #region DateFinExerciceConsultation

        /// <summary>
        ///     Date de fin de l'exercice de consultation.
        /// </summary>
        public DateTime? DateFinExerciceConsultation
        {
            get
            {
                if (ExerciceConsultation != null)
                    return ExerciceConsultation.DtFin;

                return null;
            }
        }

        #endregion

        #region DernierVisaModule

        /// <summary>
        ///     Visa du module sur l'emprunt sélectionné (courant)
        /// </summary>
        private VisaModule _dernierVisaModule;

        /// <summary>
        ///     Visa du module sur l'emprunt sélectionné (courant)
        /// </summary>
        public VisaModule DernierVisaModule
        {
            get { return _dernierVisaModule; }
            set
            {
                if (_dernierVisaModule != value)
                {
                    _dernierVisaModule = value;

                    if (value != null && CurrentItem != null)
                        CurrentItem.Entity.DateReferenceVisaModuleEmprunt = value.DateReference;

                    RaisePropertyChanged("DernierVisaModule");
                }
            }
        }

        #endregion

        #region SuccesEnregistrement

        /// <summary>
        ///     Indiquer si l'enregistrement d'un emprunt s'est déroulé correctement.
        /// </summary>
        private bool _succesEnregistrement;

        /// <summary>
        ///     Accesseur en lecture/écriture pour le succès de l'enregistrement.
        /// </summary>
        public bool SuccesEnregistrement
        {
            get { return _succesEnregistrement; }
            set { _succesEnregistrement = value; }
        }

        #endregion

        #region EstEnCoursReport

        /// <summary>
        ///     Indique si l'on est en cours de report.
        /// </summary>
        public bool EstEnCoursReport
        {
            get { return States.IsActive(ReportEcheanceEnCours); }
        }

        #endregion

        #region EmpruntEstModifie

        /// <summary>
        ///     Indique si l'emprunt courant a été modifié
        /// </summary>
        public bool EmpruntEstModifie { get; set; }

        #endregion

        #region EcheancierEstModifie

        /// <summary>
        ///     Indique si l'échéancier courant a été modifié
        /// </summary>
        public bool EcheancierEstModifie { get; set; }

        #endregion

        #region CompteEmpruntEstModifie

        /// <summary>
        ///     Indique si le compte de trésorerie, de contrepartie,
        ///     de capital restant dû ou de capital à l'échéance a été modifié
        /// </summary>
        public bool CompteEmpruntEstModifie { get; set; }

        #endregion

        /// <summary>
        ///     Etat de suppression de l'emprunt.
        /// </summary>
        public bool EmpruntAEteSupprime { get; set; }

        #endregion

        #region Evénements

        /// <summary>
        ///     Evenement d'enregistrement
        /// </summary>
        public event EventHandler Saving;

        /// <summary>
        ///     Evenement d'enregistrement réussi
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        ///     Evenement de demande d'annulation d'enregistrement
        /// </summary>
        public event EventHandler Canceled;

        /// <summary>
        ///     Evenement de demande du raffraichissement du TextBox de la succursale de l'échéance.
        /// </summary>
        public event EventHandler DemandeRafraichissementFocusEcheancier;

        #endregion

        #region Constructeur statique

        /// <summary>
        ///     Abonnement aux changements de la date de réalisation
        /// </summary>
        static SaisieEmpruntModule()
        {
            // These are static subscriptions, made once per type rather than once per module
            // instance. The handlers reach the module through e.EntityView.Module.
            EmpruntSaisieVisuelView.DateRealisationProperty.Changing += DateRealisationProperty_Changing;
            EmpruntSaisieVisuelView.DateRealisationProperty.Changed += DateRealisationProperty_Changed;
        }

        /// <summary>
        ///     Demande confirmation avant de modifier la date de réalisation lorsque des affectations analytiques existent
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private static void DateRealisationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            // Asks only when a previous date existed, affectations exist and the date really
            // changes. Setting CancelValue keeps the old date and leaves the affectations
            // untouched.
            if (e.CurrentValue.HasValue
                && !e.EntityView.Affectations.IsNullOrEmpty()
                && !DateHelper.IsEqualTo(e.CurrentValue, e.ProposedValue)
                && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.ChangementDateRealisation")) == MessageBoxResult.Cancel)
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        ///     Vide les affectations analytiques et recharge l'exercice et l'axe analytiques après changement de la date de réalisation
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private static void DateRealisationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            // Runs only after the Changing handler has accepted the new date. Clearing the
            // affectations and raising the flag makes Save delete the stored analytic splits
            // before it writes the loan.
            SaisieEmpruntModule module = e.EntityView.Module as SaisieEmpruntModule;
            e.EntityView.Affectations.Clear();
            // This flag is read and reset by Save. Without it, the old stored splits would remain
            // next to the new ones once the date changes.
            module._estAffectationsAnalytiquesEcrasees = true;
            // The analytic fiscal year and axis are derived from the realisation date, so they are
            // reloaded in this order. The axis list is requested for the fiscal year that has just
            // been set.
            module.ChargerExoIdAnalytique(module.CurrentItem.ModeCreation);
            module.ChargerAxeIdAnalytique();
        }

        #endregion

        #region Constructeur

        /// <summary>
        ///     Constructeur de SaisieEmpruntModule
        /// </summary>
        public SaisieEmpruntModule(Guid exerciceConsultation)
        {
            ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            ExerciceConsultationEmprunt = exerciceConsultation;

            ChargerExoIdAnalytique(true);
            ChargerAxeIdAnalytique();

            EmpruntSaisieVisuel empruntDefault;
            VisaEntite visaEmpruntDefault;
            VisaModule visaModuleDefault;
            BusinessResult erreur;

            ObtenirEmpruntParDefaut(out empruntDefault, out visaEmpruntDefault, out visaModuleDefault, this,
                                    out erreur);

            if (BusinessResultHelperCompta.HasViolations(erreur))
            {
                ThrowBusinessResult(erreur);
                return;
            }

            InitialiserEmprunt(true, empruntDefault, visaEmpruntDefault, visaModuleDefault);
            InitialiserEvenementsVuesEmpruntEtSousEntites();
        }

        public void ChargerExoIdAnalytique(bool modeCreation)
        {
            BusinessResult<List<Exercice>> resultat =
                    this.InstanceFor<ExerciceDataProvider>()
                        .ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            if (!resultat.IsSuccess)
            {
                ThrowBusinessResult(resultat);
                return;
            }

            // Throws InvalidOperationException when ExerciceConsultationEmprunt is null or matches
            // no loaded fiscal year. The default constructor sets it before calling this method,
            // so that constructor meets the precondition.
            DateTime dateFinExerciceConsultation = resultat.Value.First(ex => Equals(ex.Id, this.ExerciceConsultationEmprunt.Value)).DtFin;

            DateTime? dateRealisation = null;
            if (this.CurrentItem != null)
                dateRealisation = this.CurrentItem.DateRealisation;

            // The analytic fiscal year depends on the realisation date of the current item. That
            // date is null while the constructor runs, so the first call relies on the
            // creation-mode rule alone.
            this.ExerciceAnalytiqueId = CalculAnalytiqueRules.DeterminerExerciceIdEmpruntsContrats(resultat.Value, dateRealisation, dateFinExerciceConsultation, modeCreation);
        }

        public void ChargerAxeIdAnalytique()
        {
            BusinessResult<IEnumerable<Axe>> resultat =
                this.InstanceFor<AxeDataProvider>().ChargerListeAxe(null, this.DossierId, this.ExerciceAnalytiqueId);

            if(CheckBusinessResult(resultat) && !resultat.Value.IsNullOrEmpty())
                this.AxeId = resultat.Value.First().Id;
        }

        /// <summary>
        ///     Constructeur avec l'ID de l'emprunt pour le module de saisie des emprunt
        /// </summary>
        /// <param name="empruntId">
        ///     Identifiant métier de l'emprunt
        /// </param>
        /// <param name="exerciceConsultation">
        ///     Exercice de consultation
        /// </param>
        public SaisieEmpruntModule(Guid empruntId, Guid exerciceConsultation)
        {
            ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            BusinessResult resultat;
            BusinessResult<List<Exercice>> exercices =
                this.InstanceFor<ExerciceDataProvider>()
                    .ChargerListeExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            if (!exercices.IsSuccess)
            {
                this.ThrowBusinessResult(exercices);
                return;
            }

            // When the chosen fiscal year is open, consultation moves to the first open fiscal
            // year. A closed or archived year is kept as chosen. Find returns null when the
            // identifier is not in the list.
            if (exercices.Value.Find(ex => Equals(ex.Id, exerciceConsultation)).EtatExerciceId == EtatExercice.Ouvert)
                this.ExerciceConsultationEmprunt = ExerciceRules.ObtenirPremierExerciceOuvert(exercices.Value).Id;
            else
                this.ExerciceConsultationEmprunt = exerciceConsultation;

            // Serves as a provisional analytic fiscal year for the load that follows.
            // ChargerExoIdAnalytique recomputes it once the loan, and so its realisation date, is
            // known.
            ExerciceAnalytiqueId = ExerciceConsultationEmprunt.Value;

            InitialiserEmpruntParId(empruntId, ExerciceAnalytiqueId, out resultat);

            // This must come after InitialiserEmpruntParId, because the rule needs
            // CurrentItem.DateRealisation, which is only set once the loan has been loaded.
            this.ChargerExoIdAnalytique(false);
            this.ChargerAxeIdAnalytique();

            if (BusinessResultHelperCompta.IsSuccess(resultat))
                InitialiserEvenementsVuesEmpruntEtSousEntites();
        }

        /// <summary>
        ///     Constructeur avec l'ID de l'emprunt pour le module de saisie des emprunt
        /// </summary>
        /// <param name="empruntMetier">
        /// Identifiant métier de l'emprunt
        /// </param>
        /// <param name="visaEmprunt">
        /// Le visa de l'emprunt actif.
        /// </param>
        /// <param name="visaModule">
        /// Le visa du module de l'emprunt actif.
        /// </param>
        public SaisieEmpruntModule(Emprunt empruntMetier, VisaEntite visaEmprunt, VisaModule visaModule)
        {
            ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;

            BusinessResult erreur;
            EmpruntSaisieVisuel empruntVisuel = Adaptateur.ValoriserEmpruntsEtVisas(empruntMetier, ExerciceId, visaEmprunt, visaModule, this, out erreur);

            if (BusinessResultHelperCompta.HasViolations(erreur))
            {
                ThrowBusinessResult(erreur);
                return;
            }

            InitialiserEmprunt(false, empruntVisuel, visaEmprunt, visaModule);
            InitialiserEvenementsVuesEmpruntEtSousEntites();

            // DossierId and the consultation fiscal year are set only after the loan has been
            // initialised. ChargerExoIdAnalytique, called just below, needs both of them.
            this.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            this.ExerciceConsultationEmprunt = this.ExerciceId;

            this.ChargerExoIdAnalytique(false);
            this.ChargerAxeIdAnalytique();
        }

        #endregion

        #region Méthodes

        #region Save

        /// <summary>
        ///     Enregistre les modifications apportées à l'emprunt courant
        /// </summary>
        /// <returns>Vrai si l'enregistrement est OK, Faux sinon</returns>
        public bool Save()
        {
            // Traitements sur l'emprunt et la dernière échéance validée
            EcheancierEmpruntRulesVisuel.TraitementApresValidationEcheance(CurrentItem.DerniereEcheanceValidee,
                                                                           CurrentItem.DemandeTriEcheancier);

            // Afin de s'assurer de la propagation des erreurs sur les échéances lors de l'enregistrement.
            EmpruntRulesVisuel.ValiderSousEntitesEmprunt(CurrentItem);

            if (CurrentItem.Validate(System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                BusinessResult res;
                try
                {
                    Wait.EnableWaitStatus();

                    // Copies the forced amount back onto the entity before validation and saving.
                    // If the item was not already in edit mode, it is put into edit mode for the
                    // copy and taken out again afterwards.
                    if (CurrentItem.VersementForce != CurrentItem.MontantForce)
                    {
                        bool itemEnLecture = CurrentItem.IsEditing;
                        if (!CurrentItem.IsEditing)
                            CurrentItem.BeginEdit();

                        try
                        {
                            CurrentItem.VersementForce = CurrentItem.MontantForce;
                        }
                        finally
                        {
                            if (!itemEnLecture)
                                CurrentItem.EndEdit();
                        }
                    }

                    decimal montantCapitalFinalEcheancier = default(decimal);

                    // The final remaining capital is read from the last instalment in sort order.
                    // With an empty schedule it stays 0, and the rights check receives a count of
                    // 0 and an amount of 0.
                    if (CurrentItem.Echeancier.Count > 0)
                        montantCapitalFinalEcheancier =
                            CurrentItem.Echeancier.OrderBy(vueEcheance => vueEcheance.NumeroTri).Last().
                                MontantCapitalFinal;

                    EmpruntRules.VerifierDroitsEnregistrementEmprunt(CurrentItem.Echeancier.Count,
                                                                     montantCapitalFinalEcheancier, out res);

                    if (!BusinessResultHelperCompta.HasViolations(res))
                    {
                        if (Saving != null)
                            Saving(this, new EventArgs());

                        //tri echeancier pour enregistrer les numeros
                        EcheancierEmpruntRulesVisuel.TrierVueEcheancier(CurrentItem.Echeancier);

                        // The linked documents and the last approval are captured before
                        // EnregistrerEmprunt and restored after it, whatever the outcome of the
                        // save.
                        GedInteropEntityCollectionContainer gedDocs = CurrentItem.GedDocuments;

                        VisaEntite mem = CurrentItem.DernierVisaEntite;

                        // Deletes the stored CRD splits of this loan only when the realisation
                        // date has changed since the last save. Any violations are merged into
                        // res.
                        if (this._estAffectationsAnalytiquesEcrasees)
                        {
                            List<Guid> identifiants = new List<Guid>();
				            identifiants.Add(CurrentEntity.Id);
				            res.Merge(ServiceProviderHelper<IRepartitionAnalytiqueService>.Instance.SupprimerRepartitionsAnalytiques(DossierId, null, identifiants, ProvenanceRepartitionAnalytique.CrdEmprunt));

                            if (BusinessResultHelperCompta.HasViolations(res))
                            {
                                SuccesEnregistrement = false;
                                ThrowBusinessResult(res);
                                return false;
                            }

                            this._estAffectationsAnalytiquesEcrasees = false;
                        }

                        // res is reassigned here by the out parameter. Violations from the
                        // deletion above have already ended the save.
                        Guid resultat = Adaptateur.EnregistrerEmprunt(CurrentEntity, ExerciceAnalytiqueId,
                                                                      ObjetEmpruntDataProvider, out res);

                        CurrentItem.DernierVisaEntite = mem;

                        // Restaurer les documents liés GED
                        CurrentItem.Documents = gedDocs;

                        if (!BusinessResultHelperCompta.HasViolations(res))
                        {
                            CurrentItem.Id = resultat;

                            // GED
                            GEDHelper.EnregistrerPourSaisie<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(CurrentItem);

                            SuccesEnregistrement = true;

                            // tri echeancier
                            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(CurrentItem.Echeancier);

                            // recalcul de la date d'origine a l'affichage
                            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(CurrentItem.Echeancier);

                            // recalcul de données
                            // si une donnée du metier element d'affichage est incorrecte on le recalcul
                            InitialiserDonneesCalculeesDansVueEmprunt();

                            EmpruntEstModifie = true;
                        }
                        else
                        {
                            SuccesEnregistrement = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SuccesEnregistrement = false;
                    // Using "throw ex" restarts the stack trace at this line.
                    throw ex;
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }

                // This check is reached when the rights check fails or the save fails. Saved and
                // the context notification are raised only when neither has violations.
                if (BusinessResultHelperCompta.HasViolations(res))
                {
                    ThrowBusinessResult(res);
                    return false;
                }

                if (Saved != null)
                    Saved(this, new EventArgs());

                if (EntityContext != null)
                    EntityContext.NotifyEntityAction(EnumEntityAction.Saved);

                return true;
            }

            return false;
        }

        #endregion

        #region SupprimerEmpruntCourant

        /// <summary>
        ///     Supprime l'emprunt courant
        /// </summary>
        /// <returns>Vrai si la suppression réussie, Faux sinon</returns>
        public bool SupprimerEmpruntCourant()
        {
            BusinessResult resultat;

            Adaptateur.SupprimerEmprunt(CurrentItem.Id, out resultat);

            if (BusinessResultHelperCompta.HasViolations(resultat))
            {
                ThrowBusinessResult(resultat);
                return false;
            }

            if (EntityContext != null)
                EntityContext.NotifyEntityAction(EnumEntityAction.Deleted);

            return true;
        }

        #endregion

        #region Applyes Behaviors

        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            if (CurrentEntity.TauxInterets == null)
                CurrentEntity.TauxInterets = new List<TauxSaisieVisuel>();
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // A successful first save switches a new loan into modification-in-creation mode. The
            // affectations property is raised after every save attempt so that bound views
            // refresh.
            e.Success = Save();

            if (CurrentItem.ModeCreation && e.Success)
            {
                CurrentItem.ModeModificationEnCreation = true;
            }

            EmpruntSaisieVisuelView.AffectationsProperty.RaiseProperty(CurrentItem);
        }

        #endregion

        #region CancelEdit

        /// <summary>
        ///     Annuler les modifications du bloc emprunt et de l'échéancier courant.
        /// </summary>
        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();

            // Remettre à jour l'indicateur d'échéancier en cas de recalcul en cours sur la popup "Échéancier"
            CurrentItem.RecalculEcheancierNecessaire = false;

            if (Canceled != null)
                Canceled(this, new EventArgs());
        }

        #endregion
        #region ClearCancelEditInternal

        /// <summary>
        ///     Méthode de restauration des echeanciers conservés lors de l'annulation des modifications
        /// </summary>
        protected override void ClearCancelEditInternal()
        {
            base.ClearCancelEditInternal();
            //tri echeancier
            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(CurrentItem.Echeancier);
            // recalcul de la date d'origine a l'affichage
            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(CurrentItem.Echeancier);
        }

        #endregion

        #region PreviewCommandExecutedHandler

        /// <summary>
        ///     Traite les interceptions des commandes d'ajout/suppression des sous vues de l'emprunt
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.DeleteCommand) &&
                e.Parameter is SaisieEmpruntModule)
            {
                BusinessResult erreur;
                EmpruntRulesVisuel.AutoriserSuppressionEmprunt(CurrentItem, out erreur);

                if (BusinessResultHelperCompta.HasViolations(erreur))
                {
                    ThrowBusinessResult(erreur);
                    return;
                }
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand) &&
                     e.Parameter is ListView<EcheanceSaisieVisuelView>)
            {
                // Inserts at the current position of a non-empty schedule, so the new instalment
                // appears next to the selected one. An empty schedule uses Add instead.
                if (CurrentItem.Echeancier.Count > 0)
                    CurrentItem.Echeancier.Insert(CurrentItem.Echeancier.CurrentPosition);
                else
                    CurrentItem.Echeancier.Add();
            }

            else if (e.Command.Equals(UIModuleManager.PostCommand) &&
                     e.Parameter is SaisieEmpruntModule)
            {
                // Afin de s'assurer de la propagation des erreurs sur les échéances lors de l'enregistrement.
                EmpruntRulesVisuel.ValiderSousEntitesEmprunt(CurrentItem);
            }
        }

        #endregion

        #region EntityContext

        private EntityLocalUIContext _contexte;

        /// <summary>
        ///     Accesseur en lecture/écriture sur le LocalUIContext
        /// </summary>
        public EntityLocalUIContext EntityContext
        {
            get { return _contexte; }
            set
            {
                _contexte = value;
                // Each assignment of a non-null context subscribes the handlers again. Assigning a
                // second context without detaching the first leaves the first one subscribed as
                // well.
                InitialiserSynchroContexte();
            }
        }

        #region Méthodes privées

        /// <summary>
        ///     Méthode qui initialise la synchronisation entre SaisieEmpruntModule et EntityContext
        /// </summary>
        private void InitialiserSynchroContexte()
        {
            if (EntityContext != null)
            {
                EntityContext.Changing += new EventHandler<LocalUIContextChangingEventArgs>(EntityContext_Changing);
                EntityContext.Changed += new EventHandler(EntityContext_Changed);
                EntityContext.Detaching += new EventHandler<LocalUIContextDetachingEventArgs>(EntityContext_Detaching);
            }
        }

        /// <summary>
        ///     Méthode appelée lorsque l'item local UIContext possède sur module est détaché
        /// </summary>
        /// <param name="sender">Propriétaire de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void EntityContext_Detaching(object sender, LocalUIContextDetachingEventArgs e)
        {
            if (EntityContext != null)
            {
                EntityContext.Changing -= EntityContext_Changing;
                EntityContext.Changed -= EntityContext_Changed;
                EntityContext.Detaching -= EntityContext_Detaching;
                // The field is cleared directly rather than through the setter, so no new
                // subscription is made.
                _contexte = null;
            }
        }

        /// <summary>
        ///     Méthode pour libérer le lien entre SaisieEmpruntModule et EntityContext
        /// </summary>
        public void LibererSynchroContexte()
        {
            if (EntityContext != null)
                EntityContext.Detach(this);
        }

        /// <summary>
        ///     Méthode permettant de récharger l'emprunt depuis le contexte
        /// </summary>
        /// <param name="sender">Propriétaire de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void EntityContext_Changed(object sender, EventArgs e)
        {
            // Si on est pas dans la saisie on recharge pour échéancier interactif
            if (!IsModifying)
                RafraichirEmpruntSuivantContexte();
        }

        /// <summary>
        ///     Rafraichit l'emprunt à partir du contexte
        /// </summary>
        private void RafraichirEmpruntSuivantContexte()
        {
            BusinessResult resultat;
            InitialiserEmpruntParId(EntityContext.EntityId, this.ExerciceAnalytiqueId, out resultat);
            CheckBusinessResult(resultat);
        }

        /// <summary>
        ///     Flag qui permettra d'annuler le changement d'emprunt
        /// </summary>
        /// <param name="sender">Propriétaire de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void EntityContext_Changing(object sender, LocalUIContextChangingEventArgs e)
        {
            // Refuses the change of loan while any edit, modification or addition is pending on
            // the module.
            e.Cancel = IsModifying || IsEditing || IsModified || IsAdded || IsAdding;
        }

        #endregion Méthodes privées

        #endregion EntityContext

        #region Gestion des visas
        /// <summary>
        /// Si nécessaire pose le visa de l'emprunt en cours. Uniquement si l'emprunt n'est pas créé.
        /// La date de la situation servira de date de visa sur l'emprunt.
        /// </summary>
        public void PoserVisa()
        {
            // Places an approval only on an existing, unapproved loan, and only when approvals are
            // managed. Pending changes are saved first; if that save fails, nothing is placed.
            if (CurrentItem != null && CurrentItem.DernierVisaEntite == null && !CurrentItem.ModeCreation && GererVisas)
            {
                if (Manager.SaveExecutedDefault(this))
                {
                    // Calcul du visa.
                    BusinessResult erreur = null;
                    // ExerciceConsultation is passed as the approval context. GererVisas has
                    // already required it to be non-null.
                    VisaEntite visa = EmpruntAdaptateur.PoserVisa(CurrentEntity, ExerciceConsultation, out erreur);

                    if (BusinessResultHelperCompta.HasViolations(erreur))
                    {
                        ThrowBusinessResult(erreur);
                        return;
                    }

                    CurrentItem.DernierVisaEntite = visa;
                    EmpruntEstModifie = true;

                    if (EntityContext != null)
                        EntityContext.NotifyEntityAction(EnumEntityAction.Saved);

                    //Evite le recalcul de l'échéancier.
                    CurrentItem.Echeancier.Refresh();
                }
            }
        }

        /// <summary>
        /// Si nécessaire supprime le visa de l'emprunt en cours. Uniquement si l'emprunt n'est pas créé.
        /// </summary>
        public void AnnulerVisa()
        {
            if (CurrentItem != null && CurrentItem.DernierVisaEntite != null && !CurrentItem.ModeCreation && GererVisas)
            {
                if (Manager.SaveExecutedDefault(this))
                {
                    BusinessResult erreur = null;
                    EmpruntAdaptateur.AnnulerVisa(CurrentEntity, ExerciceConsultation, out erreur);

                    if (BusinessResultHelperCompta.HasViolations(erreur))
                    {
                        ThrowBusinessResult(erreur);
                        return;
                    }
                    // After cancellation, the previous approval, if there is one, is reloaded and
                    // becomes the current one.
                    CurrentItem.DernierVisaEntite = EmpruntAdaptateur.ChargerDernierVisa((Guid)CurrentItem.Id, out erreur);

                    if (BusinessResultHelperCompta.HasViolations(erreur))
                    {
                        ThrowBusinessResult(erreur);
                        return;
                    }
                    EmpruntEstModifie = true;

                    if (EntityContext != null)
                        EntityContext.NotifyEntityAction(EnumEntityAction.Saved);

                    //Evite le recalcul de l'échéancier.
                    CurrentItem.Echeancier.Refresh();
                }
            }
        }
        #endregion

        #region RecalculEcheancier
        /// <summary>
        /// Demander le changement des parametres d'origine des echeances ainsi que le recalcul de l'echeancier
        /// </summary>
        /// <param name="dateRecalcul">date de l"échéance d'origine</param>
        /// <param name="numeroOrdre">numero de l'ordre de l'échéance d'origine</param>
        public bool DemanderRecalculEcheancier(DateTime dateRecalcul, int numeroOrdre)
        {
            // A schedule row still being edited must validate first. Otherwise the whole request
            // is abandoned and false is returned.
            if (!ValiderEcheanceCourante())
                return false;
            #region Nouvel emprunt
            // With no instalments, the schedule is computed from scratch and no date dialog is
            // shown.
            if (CurrentItem.Echeancier.Count <= 0)
            {
                EmpruntRulesVisuel.CalculerEcheancier(this.CurrentItem, this);
            }
            #endregion Nouvel emprunt
            else //Il existe des échéances
            {
                BusinessResult resultat = new BusinessResult();

                #region OpenWindow
                // Valorise un echeancier métier passé en paramètre
                List<EcheanceEmprunt> echeancier = new List<EcheanceEmprunt>();
                EmpruntAdaptateur.ValoriserEcheancierMetierAPartirEcheancierVisuel(
                    out echeancier,
                    this.CurrentItem.Entity.Echeancier);

                DateTime dateRefEcheancier = dateRecalcul;
                int ordreRef = numeroOrdre;
                DialogResult chose;

                // Demande de recalcul + Date origine + Numero d'ordre
                InterviewverVisuelEmprunt.LancerRecalculEcheancierExecute(null, ref dateRefEcheancier, out chose);

                // The flag is reset once the dialog closes, whether or not the user confirmed.
                this.CurrentItem.RecalculEcheancierNecessaire = false;

                if (chose == DialogResult.OK)
                #endregion OpenWindow
                {
                    DateTime? datePremiereEcheanceNormale = null;
                    DateTime? dateDerniereEcheanceVerrouillee = null;
                    bool dateRecalculSuperieureAuReport = false;

                    //Protection objet en cours d'édition
                    this.CurrentItem.Echeancier.Validate(CultureInfo.CurrentUICulture);

                    EcheancierEmpruntRulesVisuel.TraitementApresValidationEcheance(this.CurrentItem.DerniereEcheanceValidee, this.CurrentItem.DemandeTriEcheancier);

                    // Récupération de la première date normale et de la dernière date verrouillée actuelles, et vérification
                    // si la date de recalcul est supérieure au report.
                    foreach (EcheanceSaisieVisuelView echeance in this.CurrentItem.Echeancier)
                    {
                        // Première échéance normale actuelle.
                        if (echeance.Statut == EnumStatutEcheanceEmprunt.Normale)
                        {
                            if (!datePremiereEcheanceNormale.HasValue ||
                                 (datePremiereEcheanceNormale.HasValue && DateHelper.IsLessThan(echeance.DateEcheance, datePremiereEcheanceNormale))
                                )
                            {
                                datePremiereEcheanceNormale = echeance.DateEcheance;
                            }
                        }

                        // Dernière date verrouillée (hors report) actuelle.
                        if (echeance.TypeVerrouillage == EnumTypeVerrouillageEcheanceEmprunt.VerrouillageManuel)
                        {
                            if (!dateDerniereEcheanceVerrouillee.HasValue ||
                                 (dateDerniereEcheanceVerrouillee.HasValue && DateHelper.IsLessThan(dateDerniereEcheanceVerrouillee, echeance.DateEcheance))
                                )
                            {
                                dateDerniereEcheanceVerrouillee = echeance.DateEcheance;
                            }
                        }

                        // Vérifier que les dates de recalcul sont supérieures ou égales à la date de report.
                        if (DateHelper.IsGreaterThanOrEqualTo(echeance.DateEcheance, dateRefEcheancier)
                            && echeance.Statut == EnumStatutEcheanceEmprunt.Reporté
                            && DateHelper.IsLessThan(echeance.DateOrigine, dateRefEcheancier)
                            )
                        {
                            dateRecalculSuperieureAuReport = true;
                        }
                    }

                    // Vérification de la date de recalcul de l'échéancier.
                    EcheancierComptaRules.VerifierDateRecalculEcheancier(
                        dateRefEcheancier,
                        datePremiereEcheanceNormale,
                        dateDerniereEcheanceVerrouillee,
                        !CurrentItem.EstEmpruntNonModifiable,
                        !CurrentItem.EstExerciceCreationClos.Value,
                        this.CurrentItem.DateFinDernierExerciceClos,
                        this.CurrentItem.DateReferenceVisaEmprunt,
                        this.CurrentItem.DateReferenceVisaModuleEmprunt,
                        dateRecalculSuperieureAuReport,
                        out resultat);

                    if (!BusinessResultHelperCompta.HasViolations(resultat))
                    {
                        Wait.EnableWaitStatus();
                        try
                        {
                            //Recalcul de l'échéancier en réinitialisant la liste de la syntheseEvenement :
                            EmpruntAdaptateur.ReCalculerEtRemplirEcheancier(CurrentEntity, CurrentItem, dateRefEcheancier, numeroOrdre, this);

                            // Recalcul dataTotal
                            InitialiserDataTotalEcheancier();

                            // Tri échéancier à faire après recalcul échéancier
                            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(this.CurrentItem.Echeancier);

                            // recalcul capital initial à faire après le tri
                            #region
                            EcheancierEmpruntRulesVisuel.RecalculerCapitalInitialEcheancier(
                                this.CurrentItem.Echeancier,
                                EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(this.CurrentItem.MontantEmprunte.Value,
                                                                                   this.CurrentItem.DeblocagesCapital),
                                !CurrentItem.EstEmpruntNonModifiable,
                                CurrentItem.CapitalisationFinDiffere,
                                this.CurrentItem.DateFinDernierExerciceClos,
                                this.CurrentItem.DateReferenceVisaEmprunt,
                                this.CurrentItem.DateReferenceVisaModuleEmprunt);
                            #endregion

                            // recalcul de la date d'origine a l'affichage
                            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(this.CurrentItem.Echeancier);
                        }
                        finally
                        {
                            Wait.DisableWaitStatus();
                        }
                    }
                    else
                    {
                        // On a violation, only the first message is shown and the dialog reopens
                        // with the entered date. The return value is the one from that new
                        // attempt, and the loop lasts until the user cancels or enters a valid
                        // date.
                        DialogBox.Warning(resultat.AllViolations()[0].Message);
                        return DemanderRecalculEcheancier(dateRefEcheancier, numeroOrdre);
                    }
                }
            }

            return true;
        }

        #endregion RecalculEcheancier

        #region ReportEcheance

        /// <summary>
        ///     Demander le report d'échéance
        /// </summary>
        public bool DemanderReportEcheance()
        {
            if (ValiderEcheanceCourante())
            {
                BusinessResult resultat;
                EcheancierComptaRules.VerifierDroitReportEcheance(CurrentItem.Echeancier.CurrentItem.TypeVerrouillage, out resultat);

                if (!BusinessResultHelperCompta.HasViolations(resultat))
                {
                    DialogResult action;
                    // Value throws InvalidOperationException when the current instalment has no
                    // due date.
                    DateTime dateEcheance = CurrentItem.Echeancier.CurrentItem.DateEcheance.Value;
                    DateTime? dateReport = null;

                    InterviewverVisuelEmprunt.LancerReportEchanceExecute(ref dateEcheance, ref dateReport, out action);

                    if (action == DialogResult.OK)
                    {
                        EcheancierComptaRules.VerifierDateReport(
                            dateReport,
                            EcheancierEmpruntRulesVisuel.ObtenirDateOrigineEcheance(CurrentItem.Echeancier.CurrentItem.DateOrigine, CurrentItem.Echeancier.CurrentItem.DateEcheance).Value,
                            this.CurrentItem.DateFinDernierExerciceClos,
                            this.CurrentItem.DateReferenceVisaEmprunt,
                            this.CurrentItem.DateReferenceVisaModuleEmprunt,
                            out resultat);
                        if (!BusinessResultHelperCompta.HasViolations(resultat))
                        {
                            // Editions "nécessaires" pour recalcul de l'échéancier à partir du report  
                            CurrentItem.Echeancier.CurrentItem.BeginEdit();
                            this.States.Include(SaisieEmpruntModule.ReportEcheanceEnCours);
                            try
                            {
                                //report d'une echeance
                                EcheancierEmpruntRulesVisuel.ReporterEcheance(
                                    dateReport.Value,
                                    CurrentItem.Echeancier.CurrentItem);

                            }
                            finally
                            {
                                //Fin des éditions pour recalcul de l'échéancier
                                CurrentItem.Echeancier.CurrentItem.EndEdit();
                                this.States.Exclude(SaisieEmpruntModule.ReportEcheanceEnCours);
                            }

                            //tri echeancier
                            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(this.CurrentItem.Echeancier);

                            // recalcul de la date d'origine a l'affichage
                            EcheancierEmpruntRulesVisuel.RecalculerCapitalInitialEcheancier(
                                this.CurrentItem.Echeancier,
                                EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(this.CurrentItem.MontantEmprunte.Value,
                                                                                   this.CurrentItem.DeblocagesCapital),
                                !CurrentItem.EstEmpruntNonModifiable,
                                CurrentItem.CapitalisationFinDiffere,
                                this.CurrentItem.DateFinDernierExerciceClos,
                                this.CurrentItem.DateReferenceVisaEmprunt,
                                this.CurrentItem.DateReferenceVisaModuleEmprunt);

                            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(this.CurrentItem.Echeancier);
                        }
                        else
                        {
                            ThrowBusinessResult(resultat);
                            // On an invalid date, the violation is shown and the dialog reopens.
                            // The outcome of the nested call is discarded and this call returns
                            // true.
                            this.DemanderReportEcheance();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    ThrowBusinessResult(resultat);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        #endregion ReportEcheance

        #region RemboursementParAnticipation
        /// <summary>
        /// remboursement par anticipation
        /// </summary>
        public void DemanderRemboursementParAnticipation()
        {
            if (ValiderEcheanceCourante())
            {
                BusinessResult resultatEcheanceNonModifiable;

                // Valorise un echeancier métier passé en paramètre
                List<EcheanceEmprunt> echeancier = null;
                EmpruntAdaptateur.ValoriserEcheancierMetierAPartirEcheancierVisuel(
                    out echeancier,
                    this.CurrentEntity.Echeancier);

                EcheancierComptaRules.VerifierDroitRemboursementParAnticipation(echeancier, out resultatEcheanceNonModifiable);

                if (!BusinessResultHelperCompta.HasViolations(resultatEcheanceNonModifiable))
                {
                    DialogResult action;
                    // The dialog opens with the current date and the full capital still due,
                    // computed with 0 as the second argument. The original amount is kept so that
                    // the amount the user enters can be checked against it.
                    DateTime dateDebutEcheancier = DateTime.Now;
                    decimal MontantCapital = EmpruntRulesVisuel.SoldeCapitalARembourser(CurrentItem.MontantEmprunte.Value, 0, CurrentItem.Echeancier, this);
                    decimal montantCapitalReference = MontantCapital;

                    InterviewverVisuelEmprunt.LancerRemboursementParAnticipationExecute(ref dateDebutEcheancier, ref MontantCapital, out action);

                    if (action == DialogResult.OK)
                    {
                        // Vérifier s'il y a des échéances non modifiables dans l'exercice de création.
                        DateTime? datePremiereEcheanceNormale = null;

                        // As in the recalculation, this keeps the earliest normal due date.
                        foreach (EcheanceSaisieVisuelView echeance in this.CurrentItem.Echeancier)
                        {
                            // Première échéance normale actuelle.
                            if (echeance.Statut == EnumStatutEcheanceEmprunt.Normale)
                            {
                                if (!datePremiereEcheanceNormale.HasValue ||
                                     (datePremiereEcheanceNormale.HasValue && DateHelper.IsLessThan(echeance.DateEcheance, datePremiereEcheanceNormale))
                                )
                                {
                                    datePremiereEcheanceNormale = echeance.DateEcheance;
                                }
                            }
                        }

                        BusinessResult resultat;
                        EcheancierComptaRules.VerifierDateEcheanceRemboursementParAnticipation(
                            dateDebutEcheancier,
                            !CurrentItem.EstExerciceCreationClos,
                            this.CurrentItem.DateRealisation.Value,
                            this.CurrentItem.DateFinDernierExerciceClos,
                            this.CurrentItem.DateReferenceVisaEmprunt,
                            this.CurrentItem.DateReferenceVisaModuleEmprunt,
                            datePremiereEcheanceNormale,
                            out resultat);

                        if (!BusinessResultHelperCompta.HasViolations(resultat))
                        {
                            EcheancierComptaRules.VerifierMontantRemboursementParAnticipation(
                                MontantCapital,
                                montantCapitalReference,
                                out resultat);

                            if (!BusinessResultHelperCompta.HasViolations(resultat))
                            {
                                // Remboursement par anticipation
                                EcheancierEmpruntRulesVisuel.RemboursementParAnticipation(
                                    CurrentItem.Echeancier,
                                    !CurrentItem.EstEmpruntNonModifiable,
                                    this.CurrentItem.DateFinDernierExerciceClos,
                                    this.CurrentItem.DateReferenceVisaEmprunt,
                                    this.CurrentItem.DateReferenceVisaModuleEmprunt,
                                    dateDebutEcheancier,
                                    MontantCapital,
                                    this);

                                // recalcul dataTotal
                                InitialiserDataTotalEcheancier();

                                // Tri échéancier à faire après remboursement par anticipation
                                EcheancierEmpruntRulesVisuel.TrierVueEcheancier(this.CurrentItem.Echeancier);

                                // recalcul capital initial à faire après le tri
                                EcheancierEmpruntRulesVisuel.RecalculerCapitalInitialEcheancier(
                                    this.CurrentItem.Echeancier,
                                    EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(this.CurrentItem.MontantEmprunte.Value,
                                                                                       this.CurrentItem.DeblocagesCapital),
                                    !CurrentItem.EstEmpruntNonModifiable,
                                    CurrentItem.CapitalisationFinDiffere,
                                    this.CurrentItem.DateFinDernierExerciceClos,
                                    this.CurrentItem.DateReferenceVisaEmprunt,
                                    this.CurrentItem.DateReferenceVisaModuleEmprunt);

                                // recalcul de la date d'origine a l'affichage
                                EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(this.CurrentItem.Echeancier);

                                // Instalments without their own rate take the interest rate that
                                // applies on their due date. They are put into edit mode only when
                                // the rate actually differs.
                                foreach (EcheanceSaisieVisuelView echeance in CurrentItem.Echeancier)
                                {
                                    if (!echeance.Taux.HasValue)
                                    {
                                        decimal? tauxCourant =
                                        EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(this.CurrentEntity.TauxInterets, echeance.DateEcheance.Value);

                                        if (echeance.Taux != tauxCourant)
                                        {
                                            if (!echeance.IsEditing)
                                                echeance.BeginEdit();

                                            #region Recalculer Taux du remboursement par anticipation/
                                            echeance.Taux = tauxCourant;
                                            #endregion
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the amount or the date is invalid, the violation is shown
                                // and the whole procedure starts again from the dialog.
                                ThrowBusinessResult(resultat);
                                DemanderRemboursementParAnticipation();
                                return;
                            }
                        }
                        else
                        {
                            ThrowBusinessResult(resultat);
                            DemanderRemboursementParAnticipation();
                            return;
                        }
                    }
                }
                else
                {
                    ThrowBusinessResult(resultatEcheanceNonModifiable);
                }
            }
        }
        #endregion RemboursementParAnticipation

        #region EclatementEcheance

        /// <summary>
        ///     Demander l'éclatement de l'état recourant
        /// </summary>
        public void DemanderEclatementEcheance()
        {
            if (ValiderEcheanceCourante())
            {
                BusinessResult resultat;
                // The recalculation flag is saved at this point and restored at the end of a
                // successful split. A split changes the schedule but should not require a
                // recalculation of its own.
                bool invaliderRecalculEcheancier = CurrentItem.RecalculEcheancierNecessaire;

                // Valorise un echeancier métier passé en paramètre
                List<EcheanceEmprunt> echeancier = null;
                EmpruntAdaptateur.ValoriserEcheancierMetierAPartirEcheancierVisuel(
                    out echeancier,
                    this.CurrentEntity.Echeancier);

                EcheancierComptaRules.VerifierDroitEclatementEcheance(CurrentItem.Echeancier.CurrentItem.TypeVerrouillage, out resultat);

                if (!BusinessResultHelperCompta.HasViolations(resultat))
                {
                    DialogResult action;
                    List<EcheanceEmprunt> echeances = new List<EcheanceEmprunt>();

                    // The position is recorded before the split, because the split replaces the
                    // selected instalment at this index.
                    int positionEcheanceCloturee = CurrentItem.Echeancier.IndexOf(CurrentItem.Echeancier.CurrentItem);

                    EcheanceEmprunt echeance = new EcheanceEmprunt();
                    EmpruntAdaptateur.ValoriserEcheanceMetierAPartirEcheanceVisuel(
                        echeance,
                        CurrentItem.Echeancier.CurrentItem.Entity,
                        EnumCriteresEtendueEmprunt.TousCriteres);

                    InterviewverVisuelEmprunt.LancerSaisieEclatementEcheanceExecute(
                        CurrentItem.VisibiliteAssurances,
                        CurrentItem.VisibiliteAutresFrais,
                        CurrentItem.TypeAutresFrais,
                        echeance,
                        out echeances,
                        out action);

                    if (action == DialogResult.OK)
                    {
                        // The split instalments must add up to the capital, interest, insurance
                        // and other charges of the original. The Value calls throw when one of
                        // these amounts is null.
                        EcheancierComptaRules.VerifierMontantCapitalTotalEcheancesEclatee(
                            echeances,
                            echeance.EcheanceComptable.MontantCapital.Value,
                            echeance.EcheanceComptable.MontantInterets.Value,
                            echeance.EcheanceComptable.MontantAssurance.Value,
                            echeance.EcheanceComptable.MontantAutresFrais.Value,
                            out resultat);

                        if (!BusinessResultHelperCompta.HasViolations(resultat))
                        {

                            // Attribution des numero tri 10, 20, 30 ....
                            EcheancierComptaRules.RenumeroterEcheancier(echeances);

                            // Remplacer les échéances liées à l'échéance sélectionnée par les échéances valorisées dans la boîte de dialogue
                            EcheancierEmpruntRulesVisuel.EclaterEcheance(
                                CurrentItem.Echeancier,
                                echeances,
                                positionEcheanceCloturee,
                                echeance);

                            // recalcul dataTotal
                            foreach (EcheanceSaisieVisuelView echeanceVisuel in CurrentItem.Echeancier)
                            {
                                if (!echeanceVisuel.Taux.HasValue)
                                {
                                    decimal? tauxCourant =
                                        EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(this.CurrentEntity.TauxInterets, echeanceVisuel.DateEcheance.Value);

                                    if (echeanceVisuel.Taux != tauxCourant)
                                    {
                                        if (!echeanceVisuel.IsEditing)
                                            echeanceVisuel.BeginEdit();

                                        #region Recalculer Taux de l'échéance suite à l'éclatement de l'échéance
                                        echeanceVisuel.Taux = tauxCourant;
                                        #endregion
                                    }
                                }
                            }
                            InitialiserDataTotalEcheancier();

                            // Tri échéancier à faire après éclatement de l'échéance
                            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(this.CurrentItem.Echeancier);

                            // Recalculer le capital initial à faire après le tri
                            EcheancierEmpruntRulesVisuel.RecalculerCapitalInitialEcheancier(
                                this.CurrentItem.Echeancier,
                                EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(this.CurrentItem.MontantEmprunte.Value,
                                                                                   this.CurrentItem.DeblocagesCapital),
                                !CurrentItem.EstEmpruntNonModifiable,
                                CurrentItem.CapitalisationFinDiffere,
                                this.CurrentItem.DateFinDernierExerciceClos,
                                this.CurrentItem.DateReferenceVisaEmprunt,
                                this.CurrentItem.DateReferenceVisaModuleEmprunt);

                            // recalcul de la date d'origine a l'affichage
                            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(this.CurrentItem.Echeancier);

                            this.CurrentItem.RecalculEcheancierNecessaire = invaliderRecalculEcheancier;
                        }
                        else
                        {
                            ThrowBusinessResult(resultat);
                            return;
                        }
                    }
                }
                else
                {
                    ThrowBusinessResult(resultat);
                }
            }
        }

        #endregion

        #region Actualiser

        /// <summary>
        ///     Actualiser l'emprunt à partir de la BD
        /// </summary>
        public void Actualiser()
        {
            // Pending edits are dropped before reloading. Otherwise a reload from the database
            // would mix with unsaved values.
            CancelEdit();
            BusinessResult resultat;
            InitialiserEmpruntParId(CurrentItem.Id, ExerciceAnalytiqueId, out resultat);
            CheckBusinessResult(resultat);
        }

        #endregion

        #region InitialiserDataTotalEcheancier

        public void InitialiserDataTotalEcheancier()
        {
            // A missing schedule is replaced by an empty list and the view is refreshed, so that
            // the totals below have a collection to bind to.
            if (CurrentEntity.Echeancier == null)
            {
                CurrentEntity.Echeancier = new List<EcheanceSaisieVisuel>();
                Refresh();
            }

            // The sums are registered only once. On later calls only the selected-item totals are
            // removed, after which the totals are computed again.
            if (!CurrentItem.Echeancier.DataTotal.IsInitialized)
            {
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantAssuranceProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantAutresFraisProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantCapitalProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantCapitalVerseProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(
                    EcheanceSaisieVisuelView.MontantInteretsCapitalisesProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantInteretsProperty.Name);
                CurrentItem.Echeancier.DataTotal.AddSum(EcheanceSaisieVisuelView.MontantEcheanceProperty.Name);
            }
            else
            {
                CurrentItem.Echeancier.RemoveDataTotalSelectedItems();
            }


            CurrentItem.Echeancier.InitTotals();
            CurrentItem.Echeancier.InitDataTotalSelectedItems();
        }

        #endregion

        #region InitialiserDataTotalDeblocage

        public void InitialiserDataTotalDeblocage()
        {
            if (!CurrentItem.DeblocagesCapital.DataTotal.IsInitialized)
            {
                CurrentItem.DeblocagesCapital.DataTotal.AddSum(DeblocageCapitalSaisieVisuelView.MontantProperty.Name);
            }

            CurrentItem.DeblocagesCapital.InitTotals();
        }

        #endregion

        #region ObtenirAutorisationCreationEmprunt

        public bool ObtenirAutorisationCreationEmprunt()
        {
            BusinessResult brAutorisationCreationEmprunt = new BusinessResult();

            // The module approval is loaded only before any loan is current. Otherwise the result
            // stays empty and authorisation is granted.
            if (CurrentItem == null)
                DernierVisaModule = EmpruntAdaptateur.ChargerDernierVisaModule(out brAutorisationCreationEmprunt);

            if (BusinessResultHelperCompta.HasViolations(brAutorisationCreationEmprunt))
            {
                ThrowBusinessResult(brAutorisationCreationEmprunt);
                return false;
            }

            return true;
        }

        #endregion

        #region Méthodes privées

        #region InitialiserEmprunt

        /// <summary>
        ///     Charger un emprunt dans la saisie des emprunts.
        /// </summary>
        /// <param name="nouvelEmprunt">
        /// Indique si l'emprunt est nouveau.
        /// </param>
        /// <param name="emprunt">
        /// Un nouvel emprunt (nouveau), ou un emprunt récupéré en base (cas non nouveau)
        /// </param>
        /// <param name="visaEmprunt">
        /// Le visa lié à l'emprunt (null si nouvel emprunt)
        /// </param>
        /// <param name="visaModule">
        /// Le visa lié au module pour l'emprunt en cours (null si nouvel emprunt)
        /// </param>
        private void InitialiserEmprunt(bool nouvelEmprunt,
                                        EmpruntSaisieVisuel emprunt,
                                        VisaEntite visaEmprunt,
                                        VisaModule visaModule)
        {
            BusinessResult erreur = new BusinessResult();
            // Earlier subscriptions are removed first, because InitialiserEmpruntParId calls this
            // method again on every refresh and reload.
            Manager.PreviewCommandExecuted -= Manager_PreviewCommandExecuted;
            Manager.PreviewCommandCanExecute -= Manager_PreviewCommandCanExecute;
            Manager.FirstExecuted -= Manager_FirstExecuted;
            Manager.SaveExecuted -= Manager_SaveExecuted;
            Manager.NeedCommandBindings -= Manager_NeedCommandBindings;
            Manager.DeleteCurrentItem -= Manager_DeleteCurrentItem;
            Manager.PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
            Manager.PreviewCommandCanExecute +=
                new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandCanExecute);
            Manager.FirstExecuted += Manager_FirstExecuted;
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            Manager.NeedCommandBindings += Manager_NeedCommandBindings;
            Manager.DeleteCurrentItem += new EventHandler<ExecutedEventArgs>(Manager_DeleteCurrentItem);

            if (nouvelEmprunt)
            {
                CurrentEntity = emprunt;
                // A new loan receives a client-side identifier at once. Save later replaces it
                // with the identifier returned by EnregistrerEmprunt.
                CurrentEntity.Id = Guid.NewGuid();

                this.CurrentItem.VisibiliteSimulation = Visibility.Visible;

                //Initialisation du numéro d'ordre
                if (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionNumeroOrdre.GetValueOrDefault())
                    CurrentEntity.NumeroOrdre = EmpruntAdaptateur.ObtenirDernierNumeroOrdreEmprunt(out erreur) + 1;

                if (!ManagerPreferenceEmprunt.Instance.EntitePreference.GestionModeRembt.GetValueOrDefault())
                    CurrentEntity.ModeRemboursement = ManagerPreferenceEmprunt.Instance.EntitePreference.ModeRembtEmpruntId.GetValueOrDefault();

                if (BusinessResultHelperCompta.HasViolations(erreur))
                {
                    ThrowBusinessResult(erreur);
                    return;
                }

                DernierVisaModule = visaModule;
            }
            else
            {
                if (emprunt != null)
                {
                    if (emprunt.Objet.HasValue)
                    {
                        BusinessResult resultatObjet;
                        ObjetEmprunt objet = ObjetEmpruntDataProvider.KeyToEntity(emprunt.Objet.Value, out resultatObjet);

                        // Called without a check: ThrowBusinessResult is assumed to ignore a
                        // result that has no violations.
                        ThrowBusinessResult(resultatObjet);

                        emprunt.EntiteObjet = objet;
                    }
                }

                this.CurrentEntity = emprunt;

                DernierVisaModule = visaModule;
                CurrentItem.DernierVisaEntite = visaEmprunt;

                // si une donnée du metier element d'affichage est incorrecte on le recalcul
                InitialiserDonneesCalculeesDansVueEmprunt();
            }

            CptGeneralVisuelView.CptProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;

            CurrentItem.ApresReportDansEcheancier += new EventHandler(CurrentItem_DemandeReportDansEcheancier);
            CurrentItem.ApresValidationEcheance += new EventHandler(CurrentItem_ApresValidationEcheance);
            CurrentItem.ApresModificationCompteEmprunt += new EventHandler(CurrentItem_ApresModificationCompteEmprunt);

            // The forced amount is set up before the totals. When VersementForce is null,
            // MontantForce is false.
            InitialiserMontantVersementForce();

            InitialiserDataTotalEcheancier();

            if (CurrentEntity.DeblocagesCapital == null)
            {
                CurrentEntity.DeblocagesCapital = new List<DeblocageCapitalSaisieVisuel>();
                CurrentItem.Refresh(EmpruntSaisieVisuelView.DeblocagesCapitalProperty);
            }

            // The remaining capital to release follows the released total through
            // DataTotal_TotalChanged. This subscription is also repeated on each initialisation.
            CurrentItem.DeblocagesCapital.DataTotal.TotalChanged += DataTotal_TotalChanged;
            InitialiserDataTotalDeblocage();

            // tri initial
            EcheancierEmpruntRulesVisuel.TrierVueEcheancier(CurrentItem.Echeancier);

            // recalcul de la date d'origine a l'affichage
            EcheancierEmpruntRulesVisuel.InitialiserTriEcheancier(CurrentItem.Echeancier);

            InitialiserTrisHorsEcheancier();

            // The sort pass above has just been done, so any sort request left over from the
            // loading is cleared.
            CurrentItem.DemandeTriEcheancier = false;
            // Liaison des documents GED
            if (CurrentItem.DateRealisation != null)
            {
                // This flag marks the loading of linked documents as initialisation. The finally
                // block resets it even if the loading throws.
                CurrentItem.EmpruntInitialisationGED = true;
                try
                {
                    GEDHelper.ChargerGEDPourSaisie<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(CurrentItem);
                }
                finally
                {
                    CurrentItem.EmpruntInitialisationGED = false;
                }
            }

            // A new loan opens its interest-rate list in edit mode so that the first rate can be
            // entered at once.
            if (nouvelEmprunt && !CurrentItem.TauxInterets.IsEditing)
                CurrentItem.TauxInterets.BeginEdit();
        }

        #endregion InitialiserEmprunt

        #region InitialiserEmpruntParId

        /// <summary>
        ///     Initialiser l'emprunt avec l'id donné (Ce sont Id dans le metier)
        /// </summary>
        /// <param name="empruntId">
        ///     Identifiant de l'emprunt.
        /// </param>
        /// <param name="idExercice">
        ///     Identifiant de l'exercice.
        /// </param>
        /// <param name="br">
        /// Resultat obtenu.
        /// </param>
        private void InitialiserEmpruntParId(Guid empruntId, Guid? idExercice, out BusinessResult br)
        {
            // An empty identifier is rejected with ArgumentNullException, although a Guid cannot
            // be null.
            if (empruntId.Equals(Guid.Empty))
                throw new ArgumentNullException("empruntId");

            EmpruntSaisieVisuel emprunt;
            VisaEntite visaEmprunt;
            VisaModule visaModule;

            ObtenirEmpruntParIdEmprunt(empruntId, idExercice, out emprunt, out visaEmprunt, out visaModule, out br);

            if (BusinessResultHelperCompta.HasViolations(br))
            {
                ThrowBusinessResult(br);
                return;
            }

            // A successful result with no loan means it no longer exists. A violation asking for a
            // refresh is added and shown.
            if (emprunt == null)
            {
                BusinessResultHelperCompta.AddViolation(ref br,
                                                        BusinessErrorKindsCompta.Emprunts.EmpruntNExistePas,
                                                        BusinessViolationLevel.Error,
                                                        EmpruntsErrorsCodes.EmpruntInexistantRafraichir);

                ThrowBusinessResult(br);
                return;
            }

            InitialiserEmprunt(false, emprunt, visaEmprunt, visaModule);
        }

        #endregion

        #region ObtenirEmpruntParIdEmprunt

        /// <summary>
        ///     Récupérer un emprunt à partir de son Id.
        /// </summary>
        /// <param name="empruntId">
        ///     Identifiant de l'emprunt.
        /// </param>
        /// <param name="idExercice">
        ///     Identifiant de l'exercice.
        /// </param>
        /// <param name="emprunt">
        ///     Emprunt récupéré à partir de l'Id.
        /// </param>
        /// <param name="visaEmprunt">
        ///     Visa de l'emprunt (si existe).
        /// </param>
        /// <param name="visaModule">
        ///     Visa du module (au dossier) sur l'emprunt (si existe).
        /// </param>
        /// <param name="br">
        ///     Résultat de l'opération.
        /// </param>
        private void ObtenirEmpruntParIdEmprunt(Guid empruntId,
                                                Guid? idExercice,
                                                out EmpruntSaisieVisuel emprunt,
                                                out VisaEntite visaEmprunt,
                                                out VisaModule visaModule,
                                                out BusinessResult br)
        {
            emprunt = Adaptateur.ChargerEmpruntEtVisas(empruntId,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.
                                                          DossierId,
                                                      idExercice,
                                                      out visaEmprunt,
                                                      out visaModule,
                                                      this,
                                                      out br);
        }

        #endregion

        #region ObtenirEmpruntParDefaut

        /// <summary>
        ///     Charger l'emprunt par défaut
        /// </summary>
        /// <param name="contexte">
        ///     Le contexte d'IoC.
        /// </param>
        /// <param name="br">
        ///     Résultat de l'opération.
        /// </param>
        /// <param name="emprunt">
        ///     Emprunt par défaut.
        /// </param>
        /// <param name="visaEmprunt">
        ///     Visa de l'emprunt par défaut.
        /// </param>
        /// <param name="visaModule">
        ///     Visa du module sur l'emprunt par défaut.
        /// </param>
        private void ObtenirEmpruntParDefaut(out EmpruntSaisieVisuel emprunt,
                                             out VisaEntite visaEmprunt,
                                             out VisaModule visaModule,
                                             IObjectProvider contexte,
                                             out BusinessResult br)
        {
            emprunt = Adaptateur.ObtenirEmpruntParDefaut(EnumCriteresEtendueEmprunt.TousCriteres, contexte,
                                                         out br);

            visaEmprunt = null;
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                visaModule = null;
                return;
            }

            // br is overwritten here only when ObtenirEmpruntParDefaut has reported no violation.
            visaModule = EmpruntAdaptateur.ChargerDernierVisaModule(out br);
        }

        #endregion

        #region InitialiserDonneesCalculeesDansVueEmprunt

        /// <summary>
        ///     Initialiser/recalculer les données de l'emprunt (pour la vue) après un chargement ou un enregistrement.
        /// </summary>
        private void InitialiserDonneesCalculeesDansVueEmprunt()
        {
            // Recalcul du nombre de périodes sur chaque palier dans la vue
            if (this.CurrentItem.GestionPaliers)
            {
                if (this.CurrentItem.NombrePeriodes.HasValue)
                {
                    // For example, with 120 periods and tiers on 2020-01, 2023-01 and 2026-01 with
                    // monthly payments, the tiers receive 36 and 36. The last tier receives 120 -
                    // 72 - deferred periods, which is 48 with no deferral.
                    Int32 nombrePeriodeRestant = this.CurrentItem.NombrePeriodes.Value;

                    for (int i = 0; i < this.CurrentItem.Paliers.Count; i++)
                    {
                        int nombrePeriodesPalier;

                        if (i < (this.CurrentItem.Paliers.Count - 1))
                        {
                            // A tier whose date, or the next tier's date, is missing keeps its old
                            // count, and nothing is subtracted from the remainder for it.
                            if (this.CurrentItem.Paliers[i].Date != null
                                && this.CurrentItem.Paliers[i + 1].Date != null
                                && this.CurrentItem.Periodicite.HasValue)
                            {
                                nombrePeriodesPalier =
                                    CaracteristiquesEmpruntExterneRules.
                                        CalculerNombrePeriodesEntreDeuxDates(
                                            this.CurrentItem.Paliers[i].Date.Value,
                                            this.CurrentItem.Paliers[i + 1].Date.Value,
                                            this.CurrentItem.Periodicite.Value);

                                nombrePeriodeRestant = nombrePeriodeRestant - nombrePeriodesPalier;

                                this.CurrentItem.Paliers[i].NombrePeriodesPalier = nombrePeriodesPalier;
                            }
                        }
                        else
                        {
                            // Dernier palier recevant le restant des échéances
                            this.CurrentItem.Paliers[i].NombrePeriodesPalier = nombrePeriodeRestant -
                                                                               this.CurrentItem.
                                                                                   NombrePeriodesDiffere.GetValueOrDefault(0);
                        }
                    }
                }
            }

            // Recalcul de la date de l'échéance à modifier
            // à l'initialisation éventuellement renvoyer la date de la situation afin de pouvoir l'afficher après
            // toutes les opérations de recalculs
            EmpruntRulesVisuel.InitialiserDateDerniereEcheanceVerrouilleeHorsReport(this.CurrentItem);
        }

        #endregion

        #region InitialiserMontantVersementForce

        /// <summary>
        ///     Initialiser le montant versement forcé
        /// </summary>
        private void InitialiserMontantVersementForce()
        {
            if (!CurrentItem.VersementForce.HasValue)
            {
                CurrentItem.MontantForce = false;
                return;
            }

            CurrentItem.MontantForce = CurrentItem.VersementForce.Value;
        }

        #endregion

        #region InitialiserTrisHorsEcheancier

        /// <summary>
        ///     Initialiser les tris hors échéancier
        /// </summary>
        private void InitialiserTrisHorsEcheancier()
        {
            if (CurrentItem.TauxInterets != null)
            {
                // DeferRefresh regroups the Clear and the Add into a single refresh. The other
                // lists refresh after each of the two calls.
                using (CurrentItem.TauxInterets.DeferRefresh())
                {
                    CurrentItem.TauxInterets.SortDescriptions.Clear();
                    CurrentItem.TauxInterets.SortDescriptions.Add(new SortDescription(
                                                                       TauxSaisieVisuelView.DateProperty.Name,
                                                                       ListSortDirection.Ascending));
                }
            }

            if (CurrentItem.DeblocagesCapital != null)
            {
                CurrentItem.DeblocagesCapital.SortDescriptions.Clear();
                CurrentItem.DeblocagesCapital.SortDescriptions.Add(new SortDescription(
                                                                    DeblocageCapitalSaisieVisuelView.DateProperty.Name,
                                                                    ListSortDirection.Ascending));
            }

            if (CurrentItem.Paliers != null)
            {
                CurrentItem.Paliers.SortDescriptions.Clear();
                CurrentItem.Paliers.SortDescriptions.Add(new SortDescription(
                                                    PalierSaisieVisuelView.DateProperty.Name,
                                                    ListSortDirection.Ascending));
            }

            if (CurrentItem.TauxAssurances != null)
            {
                CurrentItem.TauxAssurances.SortDescriptions.Clear();
                CurrentItem.TauxAssurances.SortDescriptions.Add(new SortDescription(
                                                                     TauxEtenduSaisieVisuelView.DateProperty.Name,
                                                                     ListSortDirection.Ascending));
            }

            if (CurrentItem.TauxAutresFrais != null)
            {
                CurrentItem.TauxAutresFrais.SortDescriptions.Clear();
                CurrentItem.TauxAutresFrais.SortDescriptions.Add(new SortDescription(
                                                                     TauxEtenduSaisieVisuelView.DateProperty.Name,
                                                                     ListSortDirection.Ascending));
            }
        }
        #endregion

        /// <summary>
        ///     Méthode qui permet de valider l'objet à éditer lorsque l'on se trouve dans la liste des échéances.
        /// </summary>
        private bool ValiderEcheanceCourante()
        {
            bool estValide = true;
            // Only an instalment in edit mode is checked. A valid one is committed with EndEdit;
            // an invalid one stays in edit mode and blocks the operation.
            if (CurrentItem.Echeancier.CurrentItem != null && CurrentItem.Echeancier.CurrentItem.IsEditing)
            {
                if (CurrentItem.Echeancier.CurrentItem.Validate(CultureInfo.CurrentCulture))
                {
                    CurrentItem.Echeancier.CurrentItem.EndEdit();
                }
                else
                {
                    estValide = false;
                }
            }

            return estValide;
        }

        /// <summary>
        ///     Initialise les événements propres à la vue de l'emprunt ainsi qu'aux sous entités
        /// </summary>
        private void InitialiserEvenementsVuesEmpruntEtSousEntites()
        {
            // These are static view-level events. AfterClose removes these handlers again.
            EmpruntSaisieVisuelView.EcheancierProperty.PreviewAddItem += EcheancierProperty_PreviewAddItem;
            EcheanceSaisieVisuelView.EcheanceSaisieVisuelViewInstance.Delete += EcheanceSaisieVisuelViewInstance_Delete;
            EmpruntSaisieVisuelView.PaliersProperty.PreviewDeleteItems += PaliersProperty_PreviewDeleteItems;
        }

        /// <summary>
        /// Gère le changement du dataTotal du capital débloqué
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void DataTotal_TotalChanged(object sender, TotalChangedEventArgs e)
        {
            if (e.NewValue != null && e.NewValue is decimal)
                CurrentItem.CapitalRestantDeblocage = CurrentItem.MontantEmprunte - ((decimal)e.NewValue);
        }

        /// <summary>
        ///     Gère la permissivité des commandes avant leur exécution
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            e.CanExecute = true;

            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                if (e.Parameter == CurrentItem.TauxInterets)
                {
                    // A loan must keep at least one interest rate, so the last rate cannot be
                    // deleted.
                    if (CurrentItem.TauxInterets.Count <= 1)
                    {
                        e.CanExecute = false;
                        return;
                    }
                }
                else if (e.Parameter == CurrentItem.Paliers)
                {
                    // A loan must keep at least one tier. Otherwise, for a tier being read,
                    // EstPalierModifiable decides.
                    if (CurrentItem.Paliers.Count <= 1)
                    {
                        e.CanExecute = false;
                        return;
                    }

                    if (CurrentItem.Paliers.CurrentItem != null &&
                        CurrentItem.Paliers.CurrentItem.EditState == EditState.None)
                    {
                        e.CanExecute = EmpruntRulesVisuel.EstPalierModifiable(CurrentItem, CurrentItem.Paliers.CurrentItem);
                    }
                }
                else if (e.Parameter == CurrentItem.DeblocagesCapital)
                {
                    if (CurrentItem.DeblocagesCapital.Count <= 1)
                    {
                        e.CanExecute = false;
                        return;
                    }
                }
                else if (e.Parameter == this)
                {
                    BusinessResult erreur = null;

                    bool exoCreationClos = CurrentItem.EstExerciceCreationClos.HasValue && CurrentItem.EstExerciceCreationClos.Value;
                    bool exoMoulinetteClos = CurrentItem.EstExerciceMoulinetteClos.HasValue && CurrentItem.EstExerciceMoulinetteClos.Value;

                    // The result of VerifierEmpruntSupprimable decides whether deletion is
                    // allowed. erreur is not shown at this stage.
                    e.CanExecute = EmpruntRules.VerifierEmpruntSupprimable(CurrentItem.Simulation, CurrentItem.Provenance, exoCreationClos, exoMoulinetteClos, CurrentItem.VisaEmpruntExiste, CurrentItem.VisaModuleEmpruntExiste, ref erreur);
                }
            }
        }

        /// <summary>
        ///     [IWFramework] Initialise les CommandBindings d'association et de visualisation de documents.
        /// </summary>
        private void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
        {
            e.CommandBindings.Add(new CommandBinding(AssocierDissocierDocumentCommand,
                AssocierDissocierDocumentCommandExecuted, AssocierDissocierDocumentCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(VisualiserDocumentCommand,
                VisualiserDocumentCommandExecuted, VisualiserDocumentCommandCanExecute));
        }

        /// <summary>
        ///     Gère la suppression de l'emprunt courant
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            // Pour GED
            GEDHelper.Supprimer<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(CurrentItem);

            // Indiquer à la barre de synthèse que l'emprunt est à supprimer
            EmpruntAEteSupprime = true;
            // Et on recalcul l'échéancier.
            EcheancierEstModifie = true;

            EmpruntEstModifie = true;

            CompteEmpruntEstModifie = true;
        }

        /// <summary>
        ///     Gère la demande du report dans l'échéancier
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void CurrentItem_DemandeReportDansEcheancier(object sender, EventArgs e)
        {
            if (DemandeRafraichissementFocusEcheancier != null)
                DemandeRafraichissementFocusEcheancier(sender, e);
        }

        /// <summary>
        ///     Gère les événements après validation d'échéance.
        /// </summary>
        /// <param name="sender">l'émetteur de l'evenement</param>
        /// <param name="e">les arguments propre à l'evenement</param>
        private void CurrentItem_ApresValidationEcheance(object sender, EventArgs e)
        {
            EcheancierEstModifie = true;
        }

        private void CurrentItem_ApresModificationCompteEmprunt(object sender, EventArgs e)
        {
            CompteEmpruntEstModifie = true;
        }

        /// <summary>
        ///     Gère les externalisations
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void EcheancierProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<EcheanceSaisieVisuelView> e)
        {
            // Before a new instalment is added, the last validated one is processed with sorting
            // requested.
            EcheancierEmpruntRulesVisuel.TraitementApresValidationEcheance(CurrentItem.DerniereEcheanceValidee, true);
        }

        /// <summary>
        ///     Gère le recalcul de l'echeancier lors de la suppression
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void EcheanceSaisieVisuelViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<EcheanceSaisieVisuel, EcheanceSaisieVisuelView> e)
        {
            // Rows still being added are skipped. During a recalculation of the schedule,
            // EcheancierEnCalcul suppresses the capital recalculation that would otherwise run for
            // each row.
            if (!e.EntityView.IsAdding)
            {
                EmpruntSaisieVisuelView emprunt = CurrentItem;
                if (emprunt != null && !emprunt.Module.States.IsActive(SaisieEmpruntModule.EcheancierEnCalcul))
                {
                         // recalcul capital initial à faire après le tri
                    EcheancierEmpruntRulesVisuel.RecalculerCapitalInitialEcheancier(
                        emprunt.Echeancier,
                        EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(
                            emprunt.MontantEmprunte.Value,
                            emprunt.DeblocagesCapital),
                        !emprunt.EstEmpruntNonModifiable,
                        emprunt.CapitalisationFinDiffere,
                        emprunt.DateFinDernierExerciceClos,
                        emprunt.DateReferenceVisaEmprunt,
                        emprunt.DateReferenceVisaModuleEmprunt);

                    // Demander le recalcul et réajuster la date de fin d'emprunt
                    emprunt.RecalculEcheancierNecessaire = true;
                }
            }
        }

        /// <summary>
        /// Gère les paliers à supprimer de l'Emprunt
        /// En l'occurence demande de recalcul necessaire
        /// </summary>
        /// <param name="sender">l'emetteur de l'événement</param>
        /// <param name="e">les arguments liés à l'événement</param>
        private void PaliersProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<PalierSaisieVisuelView> e)
        {
            //Si un palier est supprimé, il faut recalculer l'échéancier.
            if (e.DeleteItems.Count > 0)
                CurrentItem.RecalculEcheancierNecessaire = true;
        }
        #endregion Méthodes privées

        private GedInteropServiceSender _serviceGEDInteropVisu;

        /// <summary>
        /// Obtenir le ServiceSender qui permet de gérer la GED côté visu
        /// </summary>
        public GedInteropServiceSender ServiceGEDInteropVisu
        {
            get
            {
                if (_serviceGEDInteropVisu == null)
                    _serviceGEDInteropVisu = new GedInteropServiceSender();

                return _serviceGEDInteropVisu;
            }
        }

        #region ACTION GED

        #region AssocierDissocierDocumentCommand

        /// <summary>
        ///     Méthode permettant de lier des documents de la GED au nouveau produit..
        /// </summary>
        public static readonly RoutedCommand AssocierDissocierDocumentCommand =
            new RoutedCommand("AssocierDissocierDocumentCommand", typeof(Lanlavik.Windows.Input.Action));

        #endregion

        #region VisualiserDocumentCommand

        /// <summary>
        ///     Méthode permettant de visualiser des documents de la GED du produit en cours.
        /// </summary>
        public static readonly RoutedCommand VisualiserDocumentCommand =
            new RoutedCommand("VisualiserDocumentCommand", typeof(Lanlavik.Windows.Input.Action));

        /// <summary>
        ///     Méthode pour déterminer si on peut associer un document
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void AssocierDissocierDocumentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Documents can be associated only once a realisation date exists. Viewing them also
            // requires the loan to be saved.
            e.CanExecute = CurrentItem != null &&
                           CurrentItem.DateRealisation != null;
        }

        /// <summary>
        /// Méthode qui gère l'association d'un document.
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void AssocierDissocierDocumentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            GEDHelper.AssocierPourSaisie<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(CurrentItem);
        }

        /// <summary>
        ///     Méthode pour déterminer si on peut visualiser un document
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void VisualiserDocumentCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CurrentItem != null &&
                           CurrentItem.DateRealisation != null && !CurrentItem.ModeCreation;
        }

        /// <summary>
        ///     Méthode qui gère la visualisation d'un document.
        /// </summary>
        /// <param name="sender">l'emetteur de l'évenement</param>
        /// <param name="e">les arguments propre à l'évenement</param>
        private void VisualiserDocumentCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            GEDHelper.Visualiser<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(CurrentItem, ServiceGEDInteropVisu);
        }

        #endregion VisualiserDocumentCommand

        #endregion ACTION GED

        #endregion Méthodes

        #region Méthodes spécifiques UIModuleWizardProcess

        /// <summary>
        ///     Appel les opérations effectuées après la fermeture de l'interview.
        /// </summary>
        internal void AfterClose()
        {
            // On closing, the module detaches from the shared context so that it receives no more
            // change notifications.
            LibererSynchroContexte();
            EmpruntSaisieVisuelView.EcheancierProperty.PreviewAddItem -= EcheancierProperty_PreviewAddItem;
            EcheanceSaisieVisuelView.EcheanceSaisieVisuelViewInstance.Delete -= EcheanceSaisieVisuelViewInstance_Delete;
            EmpruntSaisieVisuelView.PaliersProperty.PreviewDeleteItems -= PaliersProperty_PreviewDeleteItems;
        }

        #endregion
    }
}

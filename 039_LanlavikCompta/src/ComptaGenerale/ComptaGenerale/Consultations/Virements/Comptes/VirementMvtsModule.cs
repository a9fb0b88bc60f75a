namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
	using System;
	using System.Collections.Generic;
    using System.Linq;
    using Lanlavik;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages; 
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
    using System.Text;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
    using Entities;
    using ApplicationResources = Lanlavik.ApplicationResources;
    using ParametresGeneraux.Comptes.Views;
    using ParametresGeneraux.Journaux.Listes;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using System.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvts;

    public class VirementMvtsModule : UIItemModule<VirmtMvtSurCptUI, VirementMvts.VirmtMvtSurCptUIView>, IContexteInitialiseur<VirmtMvtSurCptContexte>, INotificationModule
	{
        /// <summary>
        /// Type d'erreur des violations sur l'équilibre des écritures.
        /// </summary>
        private const int ErrorKindEquilibre = 4062560;

        /// <summary>
        /// Chaine de caractère correspondant à plusieurs comptes d'origine
        /// </summary>
        private string PlusieursCpt = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.PlusieursComptes");

		#region PropertiesDescription

        /// <summary>
        /// Déclare une propriété de vue du module, nommée comme la propriété que l'expression désigne.
        /// </summary>
        /// <typeparam name="TView">Type de la vue.</typeparam>
        /// <typeparam name="TValue">Type de la valeur de la propriété.</typeparam>
        /// <param name="propriete">Expression désignant la propriété (item => item.Propriete).</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<TView, TValue> RegisterViewProperty<TView, TValue>(System.Linq.Expressions.Expression<Func<TView, TValue>> propriete)
            where TView : Lanlavik.Windows.Data.Internal.ViewBase<ItemOfEntity<VirmtMvtSurCptUI>>
        {
            return new ViewValueProperty<TView, TValue>(((System.Linq.Expressions.MemberExpression)propriete.Body).Member.Name);
        }

        /// <summary>
        /// Code du journal de destination.
        /// </summary>
        public static readonly ViewValueProperty<VirementMvtsModule, string> CodeJournalODProperty =
			RegisterViewProperty<VirementMvtsModule, string>(
			item => item.CodeJournalOD);

        /// <summary>
        /// Identifiant du compte d'origine.
        /// </summary>
        public static readonly ViewValueProperty<VirementMvtsModule, Guid> CompteOrigineIdProperty =
            RegisterViewProperty<VirementMvtsModule, Guid>(
            item => item.CompteOrigineId);

        /// <summary>
        /// Entete contenant le nombre et le montant total des mouvements à virer.
        /// </summary>
        public static readonly ViewValueProperty<VirementMvtsModule, string> EnteteMvtAVirerProperty =
            RegisterViewProperty<VirementMvtsModule, string>(
            item => item.EnteteMvtAVirer);

        /// <summary>
        /// Libellé du compte d'origine.
        /// </summary>
        public static readonly ViewValueProperty<VirementMvtsModule, string> LibelleCptOrigineProperty =
            RegisterViewProperty<VirementMvtsModule, string>(
            item => item.LibelleCptOrigine);

		#endregion PropertiesDescription

        /// <summary>
        /// Booléen testUiFormProxy
        /// </summary>
        private bool _testUiFormProxy;

		#region Constructor

		/// <summary>
		/// Construit un nouvelle instance de <see cref="VirementMvtsModule" />.
		/// </summary>
		public VirementMvtsModule()
		{
			// Evènement pour le lookup CompteDest
            CompteLookupModule.LookupEvents[VirementMvts.VirmtMvtSurCptInfoBaseView.CompteDestProperty].Initialize += VirementMvtsModule_Initialize;

			// Evènement pour le lookup JournalId
            JournalLookupModule.LookupEvents[VirementMvts.VirmtMvtSurCptODView.JournalIdProperty].Initialize += VirementMvtsModuleLookupJnl_Initialize;

			// Ajout de la méthode de validation (attributs de champs métiers de l'entité VirmtMvtSurCptUI)
            VirementMvts.VirmtMvtSurCptUIView.VirmtMvtSurCptUIViewInstance.Validating += VirmtMvtSurCptUIViewInstance_Validating;

            // Evènement pour la perte du focus pour Compte par ligne.
            VirementMvts.VirmtMvtSurCptInfoBaseView.CompteDestProperty.Changing += CompteDestProperty_Changing;

            // Evènement réalisé lors de l'enregistrer.
            this.Manager.SaveExecuted += Manager_SaveExecuted;

            // Evènement réalisé à la perte du focus du lookup journal.
            VirementMvts.VirmtMvtSurCptODView.JournalIdProperty.Changed += JournalIdProperty_Changed;
		}

		#endregion Constructor

        #region OnInitialized

        /// <summary>
        /// Méthode permettant de réaliser des traitements juste après la création de l'entité racine.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            this.CurrentEntity = InitialiserEntiteRacine();
            
        }

        #endregion OnInitialized

        #region Méthodes EvtLookUp

        /// <summary>
        /// Méthode réalisée avant l'ouverture du lookUp JournalId
        /// </summary>
        /// <param name="sender">Fenêtre.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void VirementMvtsModuleLookupJnl_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Journals offered are limited to the current dossier and fiscal year.
            e.Params.Filtres.DossierId = this.ContexteEntreeAppli.DossierId;
            e.Params.Filtres.ExerciceId = this.ExerciceId;
        }

        /// <summary>
        /// Méthode réalisée avant l'ouverture du lookUp CompteDest
        /// </summary>
        /// <param name="sender">Fenêtre.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void VirementMvtsModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The dossier filter is only set when an entry context exists; the fiscal year filter
            // is always set.
            if (this.ContexteEntreeAppli != null)
            {
                e.Params.Filtres.FiltreCompte.DossierId = this.ContexteEntreeAppli.DossierId;
            }

            e.Params.Filtres.FiltreCompte.ExerciceId = this.ExerciceId;
            // Unknown account numbers cannot be typed, but accounts may be created manually or
            // automatically from the lookup, with reference dossier handling on.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;

            e.Params.EstEnSaisieEcriture = true;
        }

        #endregion Méthodes EvtLookUp

        #region EvtProperty

        /// <summary>
        /// Evènement réalisé à la perte du focus du lookup journal.
        /// </summary>
        /// <param name="sender">Le contrôle sur lequel j'ai perdu le focus.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void JournalIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<VirmtMvtSurCptOD, VirementMvts.VirmtMvtSurCptODView, Guid?> e)
        {
            // Clearing the journal also clears the piece number, so a stale number cannot be saved
            // with another journal.
            if (e.EntityView.UpdatingEntity.JournalId.HasValue)
            {
                e.EntityView.NumeroPiece = ObtenirNoPiece(e.EntityView.UpdatingEntity.JournalId.Value);
            }
            else
            {
                e.EntityView.NumeroPiece = String.Empty;
            }
        }

        /// <summary>
        /// Evènement du choix de compte destination par ligne.
        /// </summary>
        /// <param name="sender">Le contrôle sur lequel j'ai perdu le focus.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void CompteDestProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VirmtMvtSurCptInfoBase, VirementMvts.VirmtMvtSurCptInfoBaseView, Guid?> e)
        {
            // Each check runs only if the previous one passed. Only the sub-account creation rule
            // marks the field as invalid; the other failures are only shown through
            // CheckBusinessResult.
            if (!GuidHelper.IsNullOrEmpty(e.ProposedValue))
            {
                Guid dossierId = EntreeComptaUIContext.GetContext(this).DossierId;

                // The journal used is the one whose code was chosen at initialisation, not the
                // journal selected on screen.
                BusinessResult<Journal> resultJournal = this.JournalDataProvider.ChargerJournal(
                    dossierId,
                    this.ExerciceId,
                    this.CodeJournalOD);

                if (this.CheckBusinessResult(resultJournal) && resultJournal.Value != null)
                {
                    // Récupérer la taile du compte pour le modifier.
                    short tailleCpt = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

                    // Vérifier que compte destination via le paramétrage de sur les compte du journal, test deb/cred.
                    BusinessResult<Compte> resultCompte = this.CompteDataProvider.ChargerCompteParId(
                        dossierId,
                        this.ExerciceId,
                        // ReSharper disable once PossibleInvalidOperationException
                        e.ProposedValue.Value);

                    if (this.CheckBusinessResult(resultCompte) && resultCompte.Value != null && resultCompte.Value.CompteInfosBase != null)
                    {
                        BusinessResult resRuleCompteAutoSaisie = new EcritureRules().ControlerNumeroCompteAutoriseSaisie(
                            dossierId,
                            this.ExerciceId,
                            resultJournal.Value.Id,
                            resultCompte.Value.CompteInfosBase.Compte,
                            tailleCpt,
                            this.FournisseurDonneesEcriture);

                        if (this.CheckBusinessResult(resRuleCompteAutoSaisie))
                        {
                            BusinessResult resRuleControlerCreationSousCompte = new SaisieEcrituresRulesBase().ControlerCreationSousCompte(
                                dossierId,
                                this.ExerciceId,
                                e.ProposedValue.Value,
                                this.FournisseurDonneesEcriture);

                            if (!this.CheckBusinessResult(resRuleControlerCreationSousCompte))
                            {
                                e.EntityView.CheckBusinessError(
                                    p => p.CompteDest,
                                    BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestObligatoire,
                                    BusinessErrorResCompta.VirmtMvtSurCpt.CptDestObligatoire,
                                    e.EntityView.UpdatingEntity.CompteDest);
                            }
                        }
                    }
                }
            }
        }

		#endregion EvtProperty

        #region	VmView

        /// <summary>
        /// Evènement réalisé sur la perte du focus du CompteDest.
        /// </summary>
        /// <param name="sender">VmView.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void VirmtMvtSurCptUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<VirmtMvtSurCptUI, VirementMvts.VirmtMvtSurCptUIView> e)
        {
            // Vérifier que compte origine != que compte dest.
            if (GuidHelper.IsEqual(this.CompteOrigineId, e.EntityView.InfosBase.CompteDest))
            {
                e.EntityView.CheckBusinessError(
                    p => p.InfosBase.CompteDest,
                    BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestIdentiqueCptOri,
                    BusinessErrorResCompta.VirmtMvtSurCpt.CptDestIdentiqueCptOri,
                    e.EntityView.InfosBase.CompteDest);
            }

            // Vérifier que le compte destination est renseigné.
            if (GuidHelper.IsNullOrEmpty(e.EntityView.InfosBase.CompteDest))
            {
                e.EntityView.CheckBusinessError(
                    p => p.InfosBase.CompteDest,
                    BusinessErrorKindsCompta.VirmtMvtSurCpt.CptDestObligatoire,
                    BusinessErrorResCompta.VirmtMvtSurCpt.CptDestObligatoire,
                    e.EntityView.InfosBase.CompteDest);
            }

            // Vérifier que le journal est renseigné Virements OD
            if (e.EntityView.InfosBase.TypeVirement.Equals(TypeVirementMvts.VirementODs) && GuidHelper.IsNullOrEmpty(e.EntityView.InfosVirOD.JournalId))
            {
                e.EntityView.CheckBusinessError(
                    p => p.InfosVirOD.JournalId,
                    BusinessErrorKindsCompta.VirmtMvtSurCpt.JournalObligatoire,
                    BusinessErrorResCompta.VirmtMvtSurCpt.JournalObligatoire,
                    e.EntityView.InfosVirOD.JournalId);
            }

            // Vérifier que la date est supérieure à la date fin de l'ex N.
            BusinessResult<Exercice> resultExercice = this.ExerciceDataProvider.ChargerDernierExercice(this.ContexteEntreeAppli.DossierId);

            // Only the last fiscal year of the dossier bounds the user date; a date after its end
            // is refused.
            if (this.CheckBusinessResult(resultExercice) && resultExercice.Value != null)
            {
                if (e.EntityView.InfosVirOD.TypeDateVirMvtOD == TypeDateVirMvtOD.DateSaisieParUtilisateur)
                {
                    if (DateHelper.IsGreaterThan(
                        e.EntityView.InfosVirOD.DateEcriture.GetValueOrDefault().Date,
                        resultExercice.Value.DtFin.Date,
                        DateComparisonType.DateAndTime))
                    {
                        e.EntityView.CheckBusinessError(
                            p => p.InfosVirOD.DateEcriture,
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.DateSupDtFinDernierExercice");
                    }
                }
            }

            // Si type de virement est de type "OD", on doit vérifier
            // que le contexte reçu contient le paramètre Bool indiquant que la classe d'écriture est unique (ClasseEcritureUnique = True)
            // Sinon, on ne peut pas faire de virement.
            // Si type de virement OD et écriture différente avec à la fois un TransfertTypeGlobal ou un TransfertType Détaillé,
            // on doit vérifier le nombre de mouvement à virer qui ne doit pas dépasser TailleMaxLot.
            // Sinon, on ne peut pas faire de virement.
            if (this.CurrentItem.InfosBase.TypeVirement == TypeVirementMvts.VirementODs)
            {
                // An OD transfer needs all source entries in one entry class. Otherwise the
                // transfer is refused, whatever the transfer type.
                if (!Contexte.EstClasseEcritureUnique)
                {
                    e.EntityView.CheckBusinessError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.ClasseEcritureDifferente"));
                }
                else if (this.CurrentItem.InfosVirOD.TypeTransfert == TypeTransfertVirMvtsOD.Detaille && Contexte.ListeMouvementsId.Count > VrmtMvtBaseRules.TailleMaxLot)
                {
                    e.EntityView.CheckBusinessError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.ErreurTailleMaxUneEcritureParMouvement");
                }
            }
        }

		#endregion VmView

        #region ExecutedMethodes

        /// <summary>
        /// Evènement lors de l'enregistrer.
        /// </summary>
        /// <param name="sender">Fenêtre.</param>
        /// <param name="e">Argument d'évènement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            MessageBoxResult result = MessageBoxResult.OK;

            // Si classe d'écriture unique.. et journal venant du lienDossierEtalon.
            if (this.Contexte.EstClasseEcritureUnique && this.CurrentItem.InfosBase.TypeVirement == TypeVirementMvts.VirementODs &&
                this.CurrentItem.InfosVirOD != null && !GuidHelper.IsNullOrEmpty(this.CurrentItem.InfosVirOD.JournalId))
            {
                // Classe d'écriture du journal sélectionné par l'utilisateur.
                ClasseEcriture classEcritUtil = this.Contexte.ListeEcritureLegerePourVrmt.Select(p => p.ClasseEcriture).FirstOrDefault();

                // Charger journal sélectionné pour obtenir sa classe d'écriture.
                BusinessResult<Journal> resJnlChoisi = this.JournalDataProvider.ChargerJournal(
                    EntreeComptaUIContext.GetContext(this).DossierId,
                    this.ExerciceId,
                    this.CurrentItem.InfosVirOD.JournalId.Value);

                this.CheckBusinessResult(resJnlChoisi);

                // Si les deux classe d'écritures sont différentes, afficher un message d’alerte, voulez-vous poursuivre ?.
                if (classEcritUtil != resJnlChoisi.Value.ClasseEcriture)
                {
                    result = DialogBox.Confirm(ApplicationResources.Instance.GetString(
                        "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.ConfirmationChangementJournal",
                        classEcritUtil,
                        resJnlChoisi.Value.ClasseEcriture));
                }
            }

            bool comporteViolationNonBloqueantes = false;

            if (result == MessageBoxResult.OK)
            {
                // Evènement réalisé lors du valider.
                // Si compte origine diff de compte dest, TypeVirement = Cpt à Cpt, alors seulement on peut valider.
                if (!GuidHelper.IsNullOrEmpty(this.CompteOrigineId) || Object.Equals(this.PlusieursCpt, this.LibelleCptOrigine))
                {
                    if (this.CurrentItem.InfosBase.CompteDest.HasValue)
                    {
                        if (!GuidHelper.IsNullOrEmpty(this.CurrentItem.InfosBase.CompteDest.Value))
                        {
                            // Origin and destination must differ. With several origin accounts the
                            // empty origin guid never equals a real destination.
                            if (!GuidHelper.IsEqual(this.CompteOrigineId, this.CurrentItem.InfosBase.CompteDest.Value))
                            {
                                // Initialisation des BusinessResult qui vont cumuler les résultats.
                                BusinessResult brCpt = new BusinessResult();

                                // A freshly built result has no violations, so this test always
                                // passes here. Checks are merged into brCpt afterwards.
                                if (this.CheckBusinessResult(brCpt))
                                {
                                    // Convertir l'entité racine en forme DataContract.
                                    VirmtMvtSurCpt vrmtMvtSurCptDataContract =
                                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.VirementMvtUITransformation.ConvertirVirmtMvtUIEnVirmtMvt(this.CurrentEntity, this.Contexte, this.ExerciceId);

                                    // Récupérer le module appelant pour les deux ecritures.
                                    ModuleAppelant moduleAppelant = ModuleAppelant.VirementEnMasse;
                                    // When lettered movements may be moved, the services are told
                                    // the caller is GuidedErrorEngine instead of VirementEnMasse,
                                    // which selects a different rule set on their side.
                                    if (Contexte.EstVrmtMvtLettreAutorise)
                                    {
                                        moduleAppelant = ModuleAppelant.GuidedErrorEngine;
                                    }

                                    // Vérification des exercices sur les mouvements que l'on veut virer.
                                    // Vérification si ecriture traitée dans situation.
                                    if (this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.VirementODs))
                                    {
                                        BusinessResult brExoSitMouvement = VerifierVrmtMvtExoEtSitu(vrmtMvtSurCptDataContract.MouvementsSource);

                                        brCpt.Merge(brExoSitMouvement);
                                    }

                                    // Charger le compte destination.
                                    BusinessResult<Compte> resultChargerCptDest = new BusinessResult<Compte>();
                                    Compte compteDestination = new Compte();
                                    if (this.CheckBusinessResult(brCpt))
                                    {
                                        resultChargerCptDest = this.CompteDataProvider.ChargerCompteParId(
                                            this.ContexteEntreeAppli.DossierId,
                                            this.ExerciceId,
                                            // ReSharper disable once PossibleInvalidOperationException
                                            this.CurrentItem.InfosBase.CompteDest.Value);

                                        brCpt.Merge(resultChargerCptDest);

                                        if (this.CheckBusinessResult(brCpt) && resultChargerCptDest.Value != null)
                                        {
                                            compteDestination = resultChargerCptDest.Value;
                                        }
                                    }

                                    List<Guid> listeExerciceId = new List<Guid>();
                                    listeExerciceId.Add(this.ExerciceId);
                                    // A second fiscal year is considered only when moving lettered
                                    // movements is allowed, and only if the destination account
                                    // loaded without violations.
                                    if (brCpt.IsSuccess && Contexte.EstVrmtMvtLettreAutorise)
                                    {
                                        ValoriserInfoVirementDeuxiemeExercice(vrmtMvtSurCptDataContract, resultChargerCptDest.Value, listeExerciceId);
                                    }

                                    if (brCpt.IsSuccess)
                                    {
                                        // Lancement du message d'attente.
                                        Lanlavik.Wait.ShowWaitStatus();
                                        var wt = new Lanlavik.Wait();

                                        // Calcul du nombre de mouvements pour le message d'attente.
                                        int nombreMouvement = vrmtMvtSurCptDataContract.MouvementsSource.Count;

                                        // The wait window total covers both years; the second
                                        // year's list is only filled by the call above.
                                        if (!ListeMvtDeuxiemeExercice.IsNullOrEmpty())
                                        {
                                            nombreMouvement += ListeMvtDeuxiemeExercice.Count;
                                        }

                                        // On initialise le titre de la fenêtre d'attente.
                                        string titrefenetreattente = ApplicationResources.Instance.GetString(
                                            "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.TitreAttenteChargement");

                                        // Affichage fenêtre d'attente.
                                        wt.Start(
                                            WaitDialogMode.Message,
                                            WaitOptions.None,
                                            nombreMouvement,
                                            titrefenetreattente,
                                            titrefenetreattente);

                                        try
                                        {
                                            List<MvtLegerPourVirSurCpt> listeMvtSource = null;

                                            // Initialisation du nombre de mouvements non virés.
                                            BusinessResult<int> brNbMvtNonVires = new BusinessResult<int>();
                                            brNbMvtNonVires.Value = 0;

                                            Compte cptDestPrVirement = new Compte();

                                            // Parcours des 1 ou 2 exercices ok
                                            // Le premier exercice est l'exercice Nque l'utilisateur travail
                                            // Le deuxieme est l'exercice N+1 pour les virements cpt à cpt.
                                            foreach (Guid exerciceIdToProcess in listeExerciceId)
                                            {
                                                // Reset for each fiscal year, because
                                                // VerifierTvaCptOriEtDest appends to this list and
                                                // DonnerParamVirement passes it to the service.
                                                // Without the reset, accounts of the first year
                                                // would leak into the parameters of the second.
                                                this._listeIdCompteOrigineAvecTauxTVA = new List<Guid>();
                                                // Determiner la liste des mouvments en fonction de l'id de l'exercice.
                                                if (GuidHelper.IsEqual(this.ExerciceId, exerciceIdToProcess))
                                                {
                                                    listeMvtSource = vrmtMvtSurCptDataContract.MouvementsSource;
                                                    cptDestPrVirement = compteDestination;
                                                }
                                                else
                                                {
                                                    // Reload the account and movements of this fiscal year only.
                                                    this.ListeMvtDeuxiemeExercice = null;
                                                    this.CompteDestDeuxiemeExercice = null;
                                                    this.ObtenirInfoDeuxiemeExercice(exerciceIdToProcess, compteDestination);
                                                    cptDestPrVirement = CompteDestDeuxiemeExercice;
                                                    listeMvtSource = ListeMvtDeuxiemeExercice;
                                                }

                                                // Si mouvement à virer présent dans l'exercice ok
                                                if (listeMvtSource != null && listeMvtSource.HasElement())
                                                {
                                                    // Initialisation du résultat du traitement de virement avec enregistrement erreurs
                                                    BusinessResult<int> brVrmtCptAvecErreur = new BusinessResult<int>();

                                                    // Initialisation du résultat du traitement de virement avec contrôle
                                                    BusinessResult<int> brVrmtCpt = new BusinessResult<int>();
                                                    // Starts from the destination account load result,
                                                    // so a failed load makes every later IsSuccess test
                                                    // of this year fail.
                                                    brVrmtCpt.Merge(resultChargerCptDest);
                                                    brVrmtCpt.Value = 0;

                                                    // Si virement OD, vérification des droits de l'utilisateur pour pouvoir virer.
                                                    bool continuerVirementOD = true;
                                                    if (vrmtMvtSurCptDataContract.InfosBase.TypeVirement.Equals(TypeVirementMvts.VirementODs))
                                                    {
                                                        BusinessResult<int> brVrmtOD = VerifierSupervisaVrmtOD(
                                                            vrmtMvtSurCptDataContract,
                                                            cptDestPrVirement,
                                                            out continuerVirementOD);

                                                        brVrmtCpt.Merge(brVrmtOD);

                                                        // When the rights check fails or the user declines
                                                        // unsupervision, every movement of the year is
                                                        // counted as rejected.
                                                        if (!brVrmtOD.IsSuccess || !continuerVirementOD)
                                                        {
                                                            continuerVirementOD = false;
                                                            brVrmtCpt.Value = listeMvtSource.Count;
                                                        }
                                                    }

                                                    // Si virement cpt à cpt, on vérifie que les tva entre les deux comptes source et desti sont compatibles.
                                                    bool estTvaAModifier = false;
                                                    // The VAT check only runs for a simple transfer
                                                    // whose earlier checks passed. It may open a
                                                    // confirmation dialog, once per fiscal year.
                                                    if (brVrmtCpt.IsSuccess && this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.Simple) && continuerVirementOD)
                                                    {
                                                        BusinessResult<bool> brVerifTvaCpt = VerifierTvaCptOriEtDest(listeMvtSource, cptDestPrVirement, exerciceIdToProcess, out estTvaAModifier);

                                                        brVrmtCpt.Merge(brVerifTvaCpt);

                                                        // A VAT incompatibility blocks the whole year. All
                                                        // of its movements are counted as rejected and the
                                                        // transfer loop is skipped.
                                                        if (!brVrmtCpt.IsSuccess || !brVerifTvaCpt.Value)
                                                        {
                                                            continuerVirementOD = false;
                                                            brVrmtCpt.Value = listeMvtSource.Count;
                                                        }
                                                    }

                                                    if (continuerVirementOD && cptDestPrVirement != null)
                                                    {
                                                        // Si virement simple ou ( virement OD et détaillé )
                                                        if (this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.Simple) || (this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.VirementODs) && this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.Detaille)))
                                                        {
                                                            // Constituer les lots de maximum 999 mouvements
                                                            List<List<MvtLegerPourVirSurCpt>> cumulLotMvt = ConstituerListeLot(listeMvtSource);

                                                            // Pour chaque lot on cree une ecritureMvt sauvegardée par le service appelé.
                                                            foreach (List<MvtLegerPourVirSurCpt> lotMvt in cumulLotMvt)
                                                            {
                                                                // Initialisation des paramètres du virement.
                                                                ParamVirement paramVirementOutLook =
                                                                    this.DonnerParamVirement(vrmtMvtSurCptDataContract, moduleAppelant, listeMvtSource, cptDestPrVirement, estTvaAModifier, lotMvt);

                                                                // A null parameter set skips the batch without
                                                                // counting it, so those movements appear neither as
                                                                // transferred nor as rejected.
                                                                if (paramVirementOutLook != null)
                                                                {
                                                                    // Enregistrement du virement en appelant le service.
                                                                    BusinessResult<int> resultVirer = ServiceProviderHelper<IVirementCompteService>.Instance.VerifierEtVirerMouvements(paramVirementOutLook);

                                                                    // The service value is counted as rejected
                                                                    // movements, so a batch that returns less than its
                                                                    // size had at least one movement accepted. That flag
                                                                    // later triggers the MAJLettre notification once all
                                                                    // fiscal years are processed.
                                                                    if (lotMvt.Count - resultVirer.Value > 0)
                                                                    {
                                                                        comporteViolationNonBloqueantes = true;
                                                                    }

                                                                    // Incrementation du nombre de mouvement viré.
                                                                    brVrmtCptAvecErreur.Value += resultVirer.Value;

                                                                    // Cumul des violations de chaque lot de 999.
                                                                    brVrmtCptAvecErreur.Merge(resultVirer);

                                                                    // Progression de la barre d'attente.
                                                                    if (brVrmtCpt.IsSuccess && continuerVirementOD)
                                                                    {
                                                                        wt.Progress(lotMvt.Count);
                                                                    }
                                                                }
                                                            }

                                                            // Adds the batch total to any count already set by
                                                            // the rights or VAT checks, so both sources of
                                                            // rejection end up in the same number.
                                                            brVrmtCpt.Value += brVrmtCptAvecErreur.Value;
                                                            brVrmtCpt.Merge(brVrmtCptAvecErreur);

                                                            // Afficher les warning de type 'Notification' que si autre violation.
                                                            if (brVrmtCpt.HasViolations())
                                                            {
                                                                // Balance violations (ErrorKindEquilibre) are
                                                                // dropped only when other violations exist. They
                                                                // must not be shown on their own as blocking
                                                                // messages in the report.
                                                                brVrmtCpt.Violations.RemoveWhere(
                                                                    p => p.ErrorKind.Equals(ErrorKindEquilibre));
                                                            }

                                                            // Suppression des écritures de type Ecriture ou Special pas sauvegarder.
                                                            if (this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.Simple))
                                                            {
                                                                // For a simple transfer, every source entry is
                                                                // evicted from the entry cache. Later reads then see
                                                                // the modified movements instead of the cached
                                                                // state.
                                                                foreach (MvtLegerPourVirSurCpt mvtLeger in vrmtMvtSurCptDataContract.MouvementsSource)
                                                                {
                                                                    // Mise a jour cache
                                                                    this.EcritureDataProvider.InvaliderEcriture(mvtLeger.IdEcriture);
                                                                }
                                                            }
                                                        }

                                                        if (brVrmtCpt.IsSuccess)
                                                        {
                                                            // Si virement vers OD
                                                            if (this.CurrentItem.InfosBase.TypeVirement.Equals(TypeVirementMvts.VirementODs))
                                                            {
                                                                if (this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.One) || this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.GroupBy))
                                                                {
                                                                    // Si entité après F9 à plusieurs type dont un aillant un détail de compte TVA.
                                                                    BusinessResult<int> resEntiteTvaOk = new BusinessResult<int>();
                                                                    // Only the global mode (One) requires all non-VAT
                                                                    // movements to share the same VAT and third-party
                                                                    // profile. GroupBy skips that check.
                                                                    if (this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.One))
                                                                    {
                                                                        // Vérifier que si tous les mouvements sauf ceux de TVA sont du meme type global alors on peut continuer.
                                                                        resEntiteTvaOk = this.VerifierTVATiersVrmtEcriMvtGloba();
                                                                    }

                                                                    if (resEntiteTvaOk.IsSuccess && GuidHelper.IsEqual(this.ExerciceId, exerciceIdToProcess))
                                                                    {
                                                                        // Virement global en OD en une seule écriture.
                                                                        BusinessResult<int> resultVerirement = this.VirerParODAvecUneSeuleEcri(
                                                                            vrmtMvtSurCptDataContract, cptDestPrVirement);

                                                                        // Same rule as for batches: a result lower than the
                                                                        // list size means at least one movement went
                                                                        // through.
                                                                        if (listeMvtSource.Count - resultVerirement.Value > 0)
                                                                        {
                                                                            comporteViolationNonBloqueantes = true;
                                                                        }

                                                                        // Incrementation du nombre de mouvement viré.
                                                                        brVrmtCpt.Value = resultVerirement.Value;

                                                                        // Cumul des violations de chaque lot de 999.
                                                                        brVrmtCpt.Merge(resultVerirement);
                                                                    }
                                                                    else
                                                                    {
                                                                        // When the global VAT/third-party check fails, the
                                                                        // rejected count is the number of movement ids in
                                                                        // the context, not the size of the list for this
                                                                        // year. The single OD is built from the current year
                                                                        // data, so movements of another year are counted as
                                                                        // rejected.
                                                                        brVrmtCpt.Value = resEntiteTvaOk.IsSuccess ? listeMvtSource.Count : this.Contexte.ListeMouvementsId.Count;
                                                                        brVrmtCpt.Merge(resEntiteTvaOk);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Accumulates the rejected count of each fiscal
                                                    // year. The report derives the transferred count as
                                                    // the total minus this value, for example 1 200 - 30
                                                    // = 1 170.
                                                    brNbMvtNonVires.Value += brVrmtCpt.Value;
                                                    brNbMvtNonVires.Merge(brVrmtCpt);
                                                }
                                            }

                                            // The total includes the movements of the second
                                            // fiscal year added in
                                            // ValoriserInfoVirementDeuxiemeExercice, so it matches
                                            // the sum of both processed lists.
                                            int nbMvtTraites = nombreMouvement;

                                            // Affichage rapport de virement.
                                            this.AfficherRapportTraitement(titrefenetreattente, compteDestination.Id, nbMvtTraites, brNbMvtNonVires);

                                            // The lettering update message is sent once, after all
                                            // years, and only if some batch had movements
                                            // accepted.
                                            if (comporteViolationNonBloqueantes)
                                            {
                                                this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MAJLettre);
                                                this.NotificationManager.EnvoyerMessages();
                                            }
                                        }
                                        finally
                                        {
                                            // Runs even when a service call throws, so the wait
                                            // window never stays open.
                                            Wait.DefaultWaitService.Stop();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Méthode permettant de valoriser la propriété "Piece" d'écriture.
        /// </summary>
        /// <param name="journalId">Identifiantt id du journal.</param>
        /// <returns>Retourne le No de piece.</returns>
        private string ObtenirNoPiece(Guid journalId)
        {
            // Construire d'écritures Model
            string noPiece = string.Empty;

            // Construction de représentation d'écriture à incrémenter.
            RepresentationEcriture representationEcritureAIncrementer = new RepresentationEcriture();
            representationEcritureAIncrementer.InitialiserRepresentationEcriture(
                VrmtMvtComptesRules.InitialiserEcriVmtCpt(this.ContexteEntreeAppli.DossierId, this.ExerciceId, journalId));

            // Construction reprentation d'écriture courante.
            RepresentationEcriture representationEcritureCourante = new RepresentationEcriture();
            representationEcritureCourante.InitialiserRepresentationEcriture(new Ecriture());

            BusinessResult<Dossier> dos = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(
                EntreeComptaUIContext.GetContext(this).DossierId);

            // Stays an empty guid when the current dossier cannot be loaded; the parameter context
            // is then built with it.
            Guid dossierEtalonId;
            dossierEtalonId = default(Guid);
            if (this.CheckBusinessResult(dos) && dos.Value != null)
            {
                dossierEtalonId = dos.Value.Id;
            }

            EcritureRulesManager ecriRulesManager = new EcritureRulesManager();
            EcritureRulesManagerParam paramEcrituresRulesManager = new EcritureRulesManagerParam
            {
                DossierId = this.ContexteEntreeAppli.DossierId,
                EtalonId = dossierEtalonId,
                MasqueAAppliquer = null,
                UtilisateurId = this.ContexteEntreeAppli.UtilisateurId,
                StandardId = null
            };

            if (CheckBusinessResult(this.FournisseurDonneesEcriture.InitialiserContexteParametrage(
                paramEcrituresRulesManager,
                ecriRulesManager.EcritureRules)))
            {
                // Calcule du prochain No de pièce pour l'écriture à créer.
                BusinessResult<string> resultNewNoPiece =
                    new SaisieEcrituresRulesBase().DonnerDernierNoPieceUtilisable(
                        representationEcritureAIncrementer,
                        representationEcritureCourante,
                        this.FournisseurDonneesEcriture,
                        false);

                if (this.CheckBusinessResult(resultNewNoPiece) && resultNewNoPiece.Value != null)
                {
                    noPiece = resultNewNoPiece.Value;
                }
            }

            // Retour avec le calcul du nopiece.
            return noPiece;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le compte destination et les mouvements du deuxième exercice.
        /// </summary>
        /// <param name="exerciceId">Identifiantt id de l'exercice.</param>
        /// <param name="compteDest">CompteD dest</param>
        private void ObtenirInfoDeuxiemeExercice(Guid exerciceId, Compte compteDest)
        {
            // Fonction qui charge les éléments du compte dest du deuxième exercice et la liste des mvts pour la deuxiem exo.
            BusinessResult<Compte> resultChargerCptDest = this.CompteDataProvider.ChargerCreerCompteParNumero(
                    this.ContexteEntreeAppli.DossierId,
                    exerciceId,
                    compteDest.CompteInfosBase.Compte,
                    ContextDossierCourantHelper.Instance.TailleNumeroCompte);

            // The destination account is found by number in the other fiscal year and is created
            // there if missing (ChargerCreerCompteParNumero), so that the movements of that year
            // have a target.
            if (this.CheckBusinessResult(resultChargerCptDest) && resultChargerCptDest.Value != null)
            {
                CompteDestDeuxiemeExercice = resultChargerCptDest.Value;

                // Rechercher le premier mouvement de l'exercice.
                // Retourner la liste des periodes de l'exercice n+1
                BusinessResult<List<Periode>> resultPeriodes = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriodeExercice(
                    this.ContexteEntreeAppli.DossierId,
                    exerciceId);

                if (this.CheckBusinessResult(resultPeriodes) && resultPeriodes.Value != null && resultPeriodes.Value.HasElement())
                {
                    // The first non-situation period of the year is used as the starting point for
                    // loading the oldest transferable movements.
                    Guid premPeriodeId = resultPeriodes.Value.Find(p => GuidHelper.IsEqual(p.ExerciceId, exerciceId) && !p.EstSituation).Id;

                    // Débuter depuis le dernier compte origine pour le charger dans le deuxième exercice.
                    resultChargerCptDest = this.CompteDataProvider.ChargerCompteParId(
                   this.ContexteEntreeAppli.DossierId,
                   this.Contexte.ExerciceId.GetValueOrDefault(),
                   this.CompteOrigineId);

                    if (this.CheckBusinessResult(resultChargerCptDest) && resultChargerCptDest.Value != null)
                    {
                        // Charger le compte origine de l'exercice n+1, si pas d'identifiant unique sur le compte origine passer au suivant.
                        resultChargerCptDest = this.CompteDataProvider.ChargerCompteParNumero(
                            this.ContexteEntreeAppli.DossierId,
                            exerciceId,
                            resultChargerCptDest.Value.CompteInfosBase.Compte);

                        BusinessResult<List<EcritureLegerePourVrmt>> resultChargerListeEcritureLg;

                        // Si Compte origine existant dans l'exercice n+1, charger les mvts detail liés.
                        if (this.CheckBusinessResult(resultChargerCptDest) && resultChargerCptDest.Value != null)
                        {
                            bool informationRetour;

                            // Charger, pour un compte, la liste des écritures puis les mouvements les plus anciens de cet exercice que l'on peut virer.
                            resultChargerListeEcritureLg = ServiceProviderHelper<IVirementCompteService>.Instance.ChargerListeEcritureLegereParCpt(
                                EntreeComptaUIContext.GetContext(this).DossierId,
                                premPeriodeId,
                                resultChargerCptDest.Value.Id,
                                (bool)this.Contexte.EstExtraComptable,
                                out informationRetour);

                            // Si Compte origine existant dans l'exercice N+1, charger les mvts detail liés.
                            if (this.CheckBusinessResult(resultChargerListeEcritureLg) && resultChargerListeEcritureLg.Value != null && resultChargerListeEcritureLg.Value.HasElement())
                            {
                                // Ajouter cette liste à la liste déjà existante afin de virer les mouvements des deux exercices.
                                MvtLegerPourVirSurCpt mvtLeger;

                                foreach (EcritureLegerePourVrmt entity in resultChargerListeEcritureLg.Value)
                                {
                                    // Ajouter les mouvemnts de l'exercice N+1.
                                    mvtLeger = new MvtLegerPourVirSurCpt
                                                    {
                                                        IdMouvement = entity.MouvementId.GetValueOrDefault(),
                                                        IdEcriture = entity.EcritureId,
                                                        ClasseEcriture = entity.ClasseEcriture,
                                                        DateDerniereModifEcri = entity.DtDerniereModif.GetValueOrDefault(),
                                                    };

                                    // Keeps the light entry on the movement, because later steps
                                    // read its amounts, quantities and labels from it.
                                    mvtLeger.EcritureLegerePourVrmt = entity;

                                    // Redonner la valeur du CompteId de l'entité pour savoir a quel compte il appartient.
                                    mvtLeger.EcritureLegerePourVrmt.CompteId = new Guid?(entity.CompteOrigineIdMvt);

                                    // Ajouter les mouvemnts de l'exercice N+1.
                                    if (this.ListeMvtDeuxiemeExercice == null)
                                    {
                                        this.ListeMvtDeuxiemeExercice = new List<MvtLegerPourVirSurCpt>();
                                    }

                                    this.ListeMvtDeuxiemeExercice.Add(mvtLeger);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attribut providentiel pour obtenir la liste des mouvements du deuxième exercice.
        /// </summary>
        private List<MvtLegerPourVirSurCpt> ListeMvtDeuxiemeExercice { get; set; }

        /// <summary>
        /// Attribut providentiel pour obtenir le compte destination dans le deuxième exercice.
        /// </summary>
        public Compte CompteDestDeuxiemeExercice { get; set; }

        /// <summary>
        /// Valoriser les informations relatives au virement pour le prochain exercice
        /// </summary>
        /// <param name="vrmtMvtSurCpt">Entité.</param>
        /// <param name="compteDest">Compte destination selectionné par l'utilisateur.</param>
        /// <param name="listeExerciceId">Liste des id exercice ouvert.</param>
        private void ValoriserInfoVirementDeuxiemeExercice(
            VirmtMvtSurCpt vrmtMvtSurCpt,
            Compte compteDest,
            List<Guid> listeExerciceId)
        {
            this.ListeMvtDeuxiemeExercice = null;

            // Rechercher tous les exercices du dossier
            FiltreExercice filtres = new FiltreExercice();
            filtres.DossierId = this.ContexteEntreeAppli.DossierId;
            filtres.EtatExercice = FiltreEtatExercice.Ouvert;
            BusinessResult<List<Exercice>> resultOpenExercice = this.ExerciceDataProvider.ChargerListeExercice(filtres);

            if (this.CheckBusinessResult(resultOpenExercice) && resultOpenExercice.Value != null)
            {
                // Parcours les exercices, rechercher l'exercice suivant.
                foreach (Exercice exercice in resultOpenExercice.Value)
                {
                    // Every open fiscal year other than the current one is added.
                    // ListeMvtDeuxiemeExercice is cleared only once above, so with several such years
                    // it accumulates the movements of all of them.
                    if (!GuidHelper.IsEqual(this.ExerciceId, exercice.Id))
                    {
                        // Ajouter le deuxième exercice à liste des exercices à traiter (devient organiser en fonction des id metier).
                        listeExerciceId.Add(exercice.Id);

                        // Obtenir les infos du deuxième exercice.
                        this.ObtenirInfoDeuxiemeExercice(exercice.Id, compteDest);

                        // Virement des mouvements dans le deuxième exercice.
                        if (!this.ListeMvtDeuxiemeExercice.IsNullOrEmpty())
                        {
                            List<Guid> listeMvtIdDeuxExo = this.ListeMvtDeuxiemeExercice.Select(p => p.IdMouvement).ToList();

                            // Supprimer de la liste les mouvements listeMvtIdDeuxExo.
                            if (!listeMvtIdDeuxExo.IsNullOrEmpty())
                            {
                                // Movements found in the next fiscal year are taken out of the
                                // main list so that they are not transferred twice. After this
                                // call, the two lists are disjoint.
                                vrmtMvtSurCpt.MouvementsSource.RemoveWhere(p => listeMvtIdDeuxExo.Contains(p.IdMouvement));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Renseigner et retourner les parametres du virement.
        /// </summary>
        /// <param name="vrmtMvtSurCpt">Entité.</param>
        /// <param name="moduleAppelant">Module appelant</param>
        /// <param name="listeMouvementSource">listeMouvementSource</param>
        /// <param name="compteDestPrVirement">CompteDest</param>
        /// <param name="estTvaAModifier">est Case Coché pour modif de la tva dest</param>
        /// <param name="lot">Le lot de mvt a virer</param>
        /// <returns>Les informations du virement.</returns>
        private ParamVirement DonnerParamVirement(
            VirmtMvtSurCpt vrmtMvtSurCpt,
            ModuleAppelant moduleAppelant,
            List<MvtLegerPourVirSurCpt> listeMouvementSource,
            Compte compteDestPrVirement,
            bool estTvaAModifier,
            List<MvtLegerPourVirSurCpt> lot)
        {
            return new ParamVirement
            {
                DossierId = this.ContexteEntreeAppli.DossierId,
                CodeCollaborateur = this.ContexteEntreeAppli.CodeCollaborateur,
                EstPrestataire = this.EstPrestataire,
                EstVrmtMvtLettreAutorise =  this.Contexte.EstVrmtMvtLettreAutorise,
                TypeVirement = vrmtMvtSurCpt.InfosBase.TypeVirement,
                VirementOD = vrmtMvtSurCpt.VirementOD,
                ModuleAppelant = moduleAppelant,
                Lot = lot,
                ListeMouvementSource = listeMouvementSource,
                EstTvaAModifier = estTvaAModifier,
                CompteDestination = compteDestPrVirement,
                ListeIdCompteTvaAvecTaux = this._listeIdCompteOrigineAvecTauxTVA,
            };
        }

        /// <summary>
        /// Méthode permettant de vérifier que s'il sont sur les deux exercices.
        /// </summary>
        /// <param name="listeMvtLeger">Liste des mouvements en cours.</param>
        /// <returns>Le Business result contenann les Violations.</returns>
        private BusinessResult VerifierVrmtMvtExoEtSitu(List<MvtLegerPourVirSurCpt> listeMvtLeger)
        {
            BusinessResult brCpt = new BusinessResult();
            BusinessResult<Periode> brPeriode = new BusinessResult<Periode>();

            // Valoriser les paramètres des règles.
            bool actEx = false;
            bool actSit = false;

            Guid idDossier = this.ContexteEntreeAppli.DossierId;

            // Distinct ensures each entry is loaded once even when several of its movements are
            // selected.
            IEnumerable<Guid> listeEcritureId = listeMvtLeger.Select(p => p.IdEcriture).Distinct();

            if (!listeEcritureId.IsNullOrEmpty())
            {
                // Constituer les lots de 999 écritures.
                List<List<Guid>> listeLotEcriId = VrmtMvtComptesRules.ConstituerLotEcritureId(listeEcritureId.ToList());

                if (!listeLotEcriId.IsNullOrEmpty())
                {
                    // Parcourir la liste des mouvement en cours en commençant par la liste des lots.
                    foreach (List<Guid> lot in listeLotEcriId)
                    {
                        // Si lot de écritures à constituer.
                        BusinessResult<List<Ecriture>> brEvaluerDateDansSituation =
                            this.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description).ChargerListeEcriture(
                                idDossier,
                                lot,
                                NiveauContenuEcriture.Base,
                                NiveauContenuMouvement.Null);

                        brCpt.Merge(brEvaluerDateDansSituation);

                        // Si le chargement de liste s'est bien passé.
                        if (brCpt.IsSuccess && brEvaluerDateDansSituation.Value != null)
                        {
                            // Every selected movement is scanned for each batch. Movements whose
                            // entry is not in the batch are skipped by the null test.
                            foreach (MvtLegerPourVirSurCpt mvtLeger in listeMvtLeger)
                            {
                                Ecriture ecritureOperated = brEvaluerDateDansSituation.Value.Find(p => GuidHelper.IsEqual(p.Id, mvtLeger.IdEcriture));

                                // Si l'écriture de l'i.d mouvement a été trouvée.
                                if (ecritureOperated != null && ecritureOperated.EcritureInfosBase != null)
                                {
                                    // Charger la période pour voir si situation.
                                    brPeriode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(idDossier, ecritureOperated.EcritureInfosBase.PeriodeId);

                                    brCpt.Merge(brPeriode);

                                    if (this.CheckBusinessResult(brCpt) && brPeriode.Value != null)
                                    {
                                        // Attribuer des valeurs pour l'exercice et la situation.
                                        if (brPeriode.Value.EstSituation)
                                        {
                                            actSit = true;
                                        }
                                        else
                                        {
                                            actEx = true;
                                        }

                                        if (actEx && actSit)
                                        {
                                            brCpt.AddError(
                                                BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                                ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.VirementSimultaneExoSituation"));

                                            // Sortir de la boucle des mouvements
                                            break;
                                        }
                                    }
                                }

                                // Ajouter les erreurs sur le mvt concerné.
                                brCpt.Merge(brPeriode);
                            }
                        }
                    }
                }
            }

            return brCpt;
        }

        /// <summary>
        /// Métohde permettant de vérifier si l'ensemble des mouvements passe dans une écriture ayant le même
        /// type de platitud pour les tva et les tiers.
        /// </summary>        
        /// <returns>Liste des mouvements constituant des ecritures déséquilibrées.</returns>
        private BusinessResult<int> VerifierTVATiersVrmtEcriMvtGloba()
        {
            // Value stays 0 here. The caller only uses IsSuccess and the violations.
            BusinessResult<int> brCpt = new BusinessResult<int>();
            brCpt.Value = 0;

            foreach (EcritureLegerePourVrmt mvtALeger in this.Contexte.ListeEcritureLegerePourVrmt)
            {
                BusinessResult<Ecriture> brEcritureCumul = this.EcritureDataProvider
                    .ChargerEcriture(
                        this.ContexteEntreeAppli.DossierId,
                        mvtALeger.EcritureId,
                        NiveauContenuEcriture.Mouvements,
                        NiveauContenuMouvement.InfoBase |
                        NiveauContenuMouvement.InfoTVA);

                brCpt.Merge(brEcritureCumul);

                if (brCpt.IsSuccess && brEcritureCumul.Value != null && brEcritureCumul.Value.ListeMouvement != null)
                {
                    // For each entry, only the movements that were selected are checked.
                    foreach (Guid identifiandMvt in this.Contexte.ListeMouvementsId)
                    {
                        // Charger le mouvement concerné
                        List<Mouvement> listMouvementEcri = brEcritureCumul.Value.ListeMouvement.Where(mouvement => GuidHelper.IsEqual(mouvement.Id, identifiandMvt)).ToList();

                        if (listMouvementEcri != null && listMouvementEcri.HasElement())
                        {
                            brCpt.Merge(VrmtMvtComptesRules.VerifierTVATiersListeMouvement(listMouvementEcri));

                            // Stops at the first entry whose movements fail the VAT/third-party
                            // rule; later entries are not read.
                            if (!brCpt.IsSuccess)
                            {
                                return brCpt;
                            }
                        }
                    }
                }
            }

            // Aucun message d'erreur alors retourner vrai.
            return brCpt;
        }

        /// <summary>
        /// Métohde permettant de vérifier la supervision sur le virement OD.
        /// </summary>
        /// <param name="vrmtMvtSurCpt">vrmtMvtSurCpt</param>
        /// <param name="compteDest">compteDest</param>
        /// <param name="estTraitementARealiser">estTraitementARealiser</param>
        /// <returns>Le résulat du test.</returns>
        private BusinessResult<int> VerifierSupervisaVrmtOD(VirmtMvtSurCpt vrmtMvtSurCpt, Compte compteDest, out bool estTraitementARealiser)
        {
            BusinessResult<int> brVerifSupOd = new BusinessResult<int>();

            estTraitementARealiser = true;

            bool estVrmtMvtCreaOdSupToDevise = false;

            BusinessResult<CO_PrefEcritureDossier> resultPref = null;

            // Charger les préférences de creation des écritures
            Guid? idEtalon;
            Guid? idStandard;
            BusinessResult<Dossier> busDossierEtalon = this.ObtenirLienDossierEtalon(out idEtalon, out idStandard);

            // Preferences are read from the dossier returned by ObtenirLienDossierEtalon, that is
            // the current dossier.
            brVerifSupOd.Merge(busDossierEtalon);

            if (brVerifSupOd.IsSuccess && busDossierEtalon.Value != null)
            {
                resultPref = this.InstanceFor<SaisieEcrituresPrefDossierDataProvider>(SaisieEcrituresPrefDossierDataProvider.Description).ChargerSynthese(
                    busDossierEtalon.Value.Id);

                brVerifSupOd.Merge(resultPref);
            }

            if (brVerifSupOd.IsSuccess)
            {
                // Détecter si les écritures contiennent des mouvements convertis en euro.
                for (int indiceMvt = 0; indiceMvt < vrmtMvtSurCpt.MouvementsSource.Count; indiceMvt++)
                {
                    // Test si classe d'écritures ok.
                    if (vrmtMvtSurCpt.MouvementsSource[indiceMvt].ClasseEcriture.Equals(ClasseEcriture.Vente) ||
                        vrmtMvtSurCpt.MouvementsSource[indiceMvt].ClasseEcriture.Equals(ClasseEcriture.Analytique))
                    {
                        estVrmtMvtCreaOdSupToDevise = true;

                        break;
                    }

                    // A Special movement requires the check only when the entry preferences say
                    // the visa is withdrawn on modification. Otherwise the loop moves on to the
                    // next movement.
                    if (vrmtMvtSurCpt.MouvementsSource[indiceMvt].ClasseEcriture.Equals(ClasseEcriture.Gestion))
                    {
                        if (resultPref != null && resultPref.Value != null)
                        {
                            // RetraitVisaModifEcrGest is nullable and read with .Value, so the
                            // preference must be set for dossiers with Special movements.
                            if (!resultPref.Value.RetraitVisaModifEcrGest.Value)
                            {
                                continue;
                            }

                            estVrmtMvtCreaOdSupToDevise = true;
                            break;
                        }
                    }
                    else
                    {
                        // A movement of another class clears the flag. The flag is only true when
                        // the loop stops through one of the breaks above.
                        estVrmtMvtCreaOdSupToDevise = false;
                    }
                }
            }

            // Si mouvement ventes ou OD ou Special avec préférence "retrait de visa = true", test sur le compte des mvts selectionnés.
            if (estVrmtMvtCreaOdSupToDevise)
            {
                // Externaliser en fonction.
                BusinessResult<bool> resCptSupEcho = this.VerifierSupervisaCptDest(compteDest);

                brVerifSupOd.Merge(resCptSupEcho);

                // The decision to continue is taken from the supervision check only when no
                // violation was merged. Otherwise it stays true and the failure is reported
                // through IsSuccess.
                if (brVerifSupOd.IsSuccess)
                {
                    estTraitementARealiser = resCptSupEcho.Value;
                }
            }

            return brVerifSupOd;
        }

        /// <summary>
        /// Méthode permettant de virer par OD en une écriture uniquement.
        /// </summary>
        /// <param name="vrmtMvtSurCpt">vrmtMvtSurCpt.</param>
        /// <param name="compteDest">compteDest.</param>
        /// <returns>Le résulat du test.</returns>
        private BusinessResult<int> VirerParODAvecUneSeuleEcri(VirmtMvtSurCpt vrmtMvtSurCpt, Compte compteDest)
        {
            BusinessResult<int> brVerifAvecUneSeuleEcri = new BusinessResult<int>();

            BusinessResult<Ecriture> resultGenerer = this.GenererEcriPourODAvec1Ecri(vrmtMvtSurCpt);

            // Each failure branch below counts every source movement as rejected, so the report
            // shows the whole selection refused.
            if (resultGenerer.IsSuccess)
            {
                // Faire les verifs pertinentes puis enregistrer.
                brVerifAvecUneSeuleEcri.Merge(this.VerifierRulesEcriPrVrmtOD(resultGenerer.Value));

                if (brVerifAvecUneSeuleEcri.IsSuccess)
                {
                    // The visa type depends on whether the application runs in provider mode.
                    var typeVisa = this.EstPrestataire ? TypeVisa.Visa1 : TypeVisa.VisaClient;

                    // Est-il nécessaire de recharger...
                    BusinessResult<CptPerioVisa> brChargerCptPerioVisa = ServiceProviderHelper<IRevisionService>.Instance.ChargerCptPerioVisa(
                        this.ContexteEntreeAppli.DossierId, this.CurrentItem.InfosBase.CompteDest.Value, this.Periode.Id, typeVisa);

                    brVerifAvecUneSeuleEcri.Merge(brChargerCptPerioVisa);

                    if (brVerifAvecUneSeuleEcri.IsSuccess)
                    {
                        EcritureRulesManager ecriRulesManager = new EcritureRulesManager();

                        // Saving goes through the full entry controls before the service is
                        // called.
                        BusinessResult brEnregistrer = this.EnregistrerEcriture(resultGenerer.Value, ecriRulesManager);
                        brVerifAvecUneSeuleEcri.Merge(brEnregistrer);
                        if (!brEnregistrer.IsSuccess)
                        {
                            brVerifAvecUneSeuleEcri.Value = vrmtMvtSurCpt.MouvementsSource.Count;
                        }

                        // Retrait des violations sur equilibre.
                        if (brVerifAvecUneSeuleEcri.Violations.HasElement())
                        {
                            brVerifAvecUneSeuleEcri.Violations.RemoveWhere(p => p.ErrorKind.Equals(ErrorKindEquilibre));
                        }

                        if (brVerifAvecUneSeuleEcri.IsSuccess && brChargerCptPerioVisa.Value != null)
                        {
                            // Si etat visa = oui.
                            if (brChargerCptPerioVisa.Value.EtatVisa.Equals(EtatVisa.Vise))
                            {
                                // Vérifier que compte destination n'est pas viser, si viser afficher message.
                                brVerifAvecUneSeuleEcri.Merge(
                                    VrmtMvtComptesRules.VerifierCptDestViseOD(true, compteDest.CompteInfosBase.Compte));
                            }
                        }
                    }
                    else
                    {
                        brVerifAvecUneSeuleEcri.Value = vrmtMvtSurCpt.MouvementsSource.Count;
                    }
                }
                else
                {
                    brVerifAvecUneSeuleEcri.Value = vrmtMvtSurCpt.MouvementsSource.Count;
                }
            }
            else
            {
                brVerifAvecUneSeuleEcri.Value = vrmtMvtSurCpt.MouvementsSource.Count;
            }

            brVerifAvecUneSeuleEcri.Merge(resultGenerer);

            return brVerifAvecUneSeuleEcri;
        }

        /// <summary>
        /// Méthode pour afficher le rapport de traitement suite au virement.
        /// </summary>
        /// <param name="titreFenetreAttente">Titre.</param>
        /// <param name="idCompteDest">IdCpt.</param>
        /// <param name="nombreMvtAVirer">Nb mvt.</param>
        /// <param name="brVrmtCpt">Resultat.</param>
        private void AfficherRapportTraitement(string titreFenetreAttente, Guid idCompteDest, int nombreMvtAVirer, BusinessResult<int> brVrmtCpt)
        {
            // Afficher le compte rendu
            ConsultRapportTraitmtContexte consultRapportTraitmtContexte = new ConsultRapportTraitmtContexte();

            consultRapportTraitmtContexte.Key = Guid.NewGuid();
            consultRapportTraitmtContexte.Titre = titreFenetreAttente;

            // Recharger le cache de compte pour obtenir les infos de la session préférences de l'étalon.
            BusinessResult<Compte> resultCompteChargement = this.CompteDataProvider.ChargerCompteParId(
                this.ContexteEntreeAppli.DossierId,
                this.ExerciceId,
                idCompteDest);

            // If the cached account lacks the content level the report needs, it is evicted and
            // read again.
            if (this.CheckBusinessResult(resultCompteChargement) && !CompteRules.VerifierNiveauContenuCache(resultCompteChargement.Value))
            {
                this.CompteDataProvider.InvaliderElement(this.ExerciceId, idCompteDest);
                resultCompteChargement = this.CompteDataProvider.ChargerCompteParId(this.ContexteEntreeAppli.DossierId, this.ExerciceId, idCompteDest);
            }

            // Without the destination account, no report window is opened.
            if (this.CheckBusinessResult(resultCompteChargement) && resultCompteChargement.Value != null && resultCompteChargement.Value.CompteInfosBase != null)
            {
                StringBuilder textRapport = new StringBuilder();
                textRapport.AppendLine("-------------------------------------------------------");
                // Transferred count = total to transfer minus rejected, for example 1 200 - 30 = 1
                // 170.
                textRapport.AppendLine(ApplicationResources.Instance.GetString(
                        "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.VirementTermine",
                        nombreMvtAVirer - brVrmtCpt.Value,
                        resultCompteChargement.Value.CompteInfosBase.Compte));

                textRapport.AppendLine(
                    ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.NbMvtRejetes", brVrmtCpt.Value));

                textRapport.AppendLine("-------------------------------------------------------");

                // Ecrire les virements realisés.
                foreach (BusinessViolation businessViolationVrmtCpt in brVrmtCpt.Violations)
                {
                    textRapport.AppendLine(businessViolationVrmtCpt.Message);
                }

                consultRapportTraitmtContexte.Rapport = textRapport.ToString();

                // Il faut afficher les résultats.
                ConsultationRapportTraitmtFormProxy.Instance.ShowConsultRapportTraitmt(consultRapportTraitmtContexte);
            }
        }

        /// <summary>
        /// Retourner le contexte de l'entrée de l'application.
        /// </summary>
        public EntreeComptaUIContext ContexteEntreeAppli
        {
            get
            {
                return EntreeComptaUIContext.GetContext(this.Contexte.ObjectProvider);
            }
        }

        #endregion Méthodes privées

        #region IContexteInitialiseur<VirmtMvtSurCptContexte> Membres
        /// <summary>
        /// Opérations lors de l'initialisation du contexte
        /// </summary>
        /// <param name="contexte">Contexte de virement des mouvements sur compte.</param>
        public void InitialiserContexte(VirmtMvtSurCptContexte contexte)
        {
            // In proxy test mode, a missing context is replaced by an empty one. Outside that
            // mode, a null context fails on the first member access below.
            if(contexte == null && TestUiFormProxy)
            {
                contexte = new VirmtMvtSurCptContexte();
            }
            Contexte = contexte;

            // Initialisation d'une racine
            VirmtMvtSurCptUI virmtMvtSurCptUIRacine = VirementMvtsModule.InitialiserEntiteRacine();

            // Period and fiscal year are not loaded in test mode, so ExerciceId stays empty and
            // the journal lookup below is skipped.
            if (!TestUiFormProxy)
            {
                // Obtenir les informations de l'exercice pour valorier :
                //      Date dans VrmtMvtSurCptOD.
                //      Période dans CO_InfoBaseSurCpt
                // Récupérer l'identifiant du dossier pour paramétrer certains UIDataProvider.
                Guid dossierId = this.ContexteEntreeAppli.DossierId;

                this.ObtenirInfoPeriode(dossierId);
            }

            // Valoriser l'entete contenant les infos de montant.
            this.EnteteMvtAVirer = this.ValoriserArgEnteteMontantMvt();

            // Valoriser les propriétés de l'entité pour l'affichage.
            // CompteOrigine.
            if (!GuidHelper.IsNullOrEmpty(contexte.CompteOrigineId))
            {
                this.CompteOrigineId = contexte.CompteOrigineId.Value;
            }
            else
            {
                this.CompteOrigineId = default(Guid);
                this.LibelleCptOrigine = this.PlusieursCpt;
            }

            // CompteDest.
            // Valoriser cette valeur avec l'id de ManagerAideSaisieEcritures.EcriMvtCompte.CompteDest.
            // inutile / sert à réinitiliser la valeur au cas où.
            virmtMvtSurCptUIRacine.InfosBase.CompteDest = new Guid?(default(Guid));

            // CodeJournalOD
            // Déterminer le code du journal à mettre en entête (journal préférence pour les virements en OD
            // sinon journal préféré du lettrage en écart cumul ou 'OD' si aucun des deux sont paramétrés,
            // normalement le journal 'OD' existe obligatoirement dans la base sinon erreur à la création du dossier).
            this.CodeJournalOD = this.DeterminerCodeJnl();

            // Valoriser certains champs de l'entité pour l'écran.
            // JournalId
            if (!GuidHelper.IsNullOrEmpty(this.ExerciceId))
            {
                // Charger les journaux mais filtrer sur le code ODnormalement il n'y en a qu'un.
                BusinessResult<List<Journal>> resultJourno = ServiceProviderHelper<IJournalService>.Instance.ChargerListeJournal(
                    default(int?),
                    this.ContexteEntreeAppli.DossierId,
                    this.ExerciceId);

                if (this.CheckBusinessResult(resultJourno) && resultJourno.Value.HasElement())
                {
                    IEnumerable<Guid> journals = resultJourno.Value.Where(item => string.Equals(item.Code, CodeJournalOD)).Select(item => item.Id);
                    // The journal is preselected only when exactly one journal of the year has the
                    // chosen code. Otherwise an empty guid is set and the user must choose.
                    if (journals.HasOnlyOneElement())
                    {
                        virmtMvtSurCptUIRacine.InfosVirOD.JournalId = new Guid?(journals.FirstOrDefault());
                    }
                    else
                    {
                        virmtMvtSurCptUIRacine.InfosVirOD.JournalId = new Guid?(default(Guid));
                    }
                }
            }

            // The piece number is prefilled only for a preselected journal.
            if (!GuidHelper.IsNullOrEmpty(virmtMvtSurCptUIRacine.InfosVirOD.JournalId))
            {
                virmtMvtSurCptUIRacine.InfosVirOD.NumeroPiece = this.ObtenirNoPiece(virmtMvtSurCptUIRacine.InfosVirOD.JournalId.Value);
            }
            else
            {
                virmtMvtSurCptUIRacine.InfosVirOD.NumeroPiece = String.Empty;
            }

            // TypeTransfert
            // ReSharper disable once PossibleNullReferenceException
            if (contexte.ListeMouvementsId != null)
            {
                // A single movement, counted either way, forces the detailed transfer mode.
                if (contexte.NbMvtsCpt.Equals(1) || contexte.ListeMouvementsId.Count.Equals(1))
                {
                    virmtMvtSurCptUIRacine.InfosVirOD.TypeTransfert = TypeTransfertVirMvtsOD.Detaille;
                }
            }

            // SensMontant
            virmtMvtSurCptUIRacine.InfosVirOD.SensMontant = SensMontantVirMvtsOD.CompteOrigine;

            // TypeDateVirMvtOD
            virmtMvtSurCptUIRacine.InfosVirOD.TypeDateVirMvtOD = TypeDateVirMvtOD.DateFinExercice;
            // The default date type is reassigned on both branches: fiscal year end for a single
            // movement or detailed mode, user-entered date otherwise.
            if (Contexte.NbMvtsCpt == 1 || virmtMvtSurCptUIRacine.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.Detaille))
            {
                virmtMvtSurCptUIRacine.InfosVirOD.TypeDateVirMvtOD = TypeDateVirMvtOD.DateFinExercice;
            }
            else
            {
                virmtMvtSurCptUIRacine.InfosVirOD.TypeDateVirMvtOD = TypeDateVirMvtOD.DateSaisieParUtilisateur;
            }

            // Date de virement compta céfi
            if (this.Exercice != null)
            {
                // The user date is prefilled with the fiscal year end; it is only used when the
                // date type asks for it.
                virmtMvtSurCptUIRacine.InfosVirOD.DateEcriture = new DateTime?(this.Exercice.DtFin);
            }

            // Journal par défaut est le journal non "Prestataire"
            // Récupération de l'information du prestataire puisque l'écran de saisie n'est pas affiché.
            bool isprestataire = false;
            // Provider mode is read from the application mode, because no entry screen is open to
            // provide it.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire)
            {
                isprestataire = true;
            }

	        this.EstPrestataire = isprestataire;

            // Mettre à jour l'entité racine
            this.CurrentEntity = virmtMvtSurCptUIRacine;
        }

        /// <summary>
        /// Méthode permettant d'obtenir des informations en plus de la période.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        private void ObtenirInfoPeriode(Guid dossierId)
        {
            BusinessResult<Periode> resultPeriode = null;
            BusinessResult<Exercice> resultExercice = null;
            // Récupérer la période convenable :
            //      periode fermée si situation est ouverte.
            //      ou periode correspondant à la date de fin d'exercice si situation fermée.
            if (GuidHelper.IsNullOrEmpty(Contexte.PeriodeSituationId))
            {
                // Si il n'y a pas de situation alors construire Periode en fonction de la date de cloture.
                this.ExerciceId = (Guid)this.Contexte.ExerciceId;
                resultExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, this.ExerciceId);

                if (this.CheckBusinessResult(resultExercice) && resultExercice.Value != null)
                {
                    this.Exercice = resultExercice.Value;
                    resultPeriode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituationParDate(dossierId, resultExercice.Value.DtFin);
                    if (this.CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
                    {
                        this.Periode = resultPeriode.Value;
                    }
                }
            }
            else
            {
                // Charger la période avec une date de situation :
                resultPeriode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, (Guid)this.Contexte.PeriodeSituationId);
                if (this.CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
                {
                    this.Periode = resultPeriode.Value;
                    this.ExerciceId = resultPeriode.Value.ExerciceId;

                    // Charger l'exercice à partir de la période
                    resultExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, this.ExerciceId);
                    if (this.CheckBusinessResult(resultExercice) && resultExercice.Value != null)
                    {
                        this.Exercice = resultExercice.Value;
                    }
                }
            }
        }

        /// <summary>
        ///  Valoriser les préférences pour afficher certains composants sur l'écran.
        /// </summary>
        /// <param name="compte">Le compte.</param>
        /// <param name="exerciceEnCoursId">Id exercice en cours.</param>
        /// <param name="listeTypeTva">Type de tva.</param>
        /// <returns>Renvoyer un TVA minimal pour déterminer les informations sur le compte passé en paramètre.</returns>
        private static List<TVA> ConstruireListeTVAPourCpt(List<TVA> listeTypeTva, Guid compte, Guid exerciceEnCoursId)
        {
            List<TVA> listeTvaAvecTypeTvaGenereParCpt = new List<TVA>();
            foreach (TVA tva in listeTypeTva)
            {
                // Vérifier que le compte est un compte TVA.
                foreach (TVAExo exo in tva.ListeTvaExo)
                {
                    // An account counts as VAT for a type when one of the type's per-year records
                    // points to that account in the given fiscal year. The inner break avoids
                    // adding the same type twice.
                    if (GuidHelper.IsEqual(exo.CompteId, compte) && GuidHelper.IsEqual(exerciceEnCoursId, exo.ExerciceId))
                    {
                        // Retourner les infos sous forme d'un type tva minimal.
                        listeTvaAvecTypeTvaGenereParCpt.Add(tva);
                        break;
                    }
                }
            }

            return listeTvaAvecTypeTvaGenereParCpt;
        }

        /// <summary>
        /// Valoriser les informations de comptes de tva.
        /// </summary>
        /// <param name="listeTVAPourCpt">Liste de tva pour le compte courant.</param>
        /// <param name="estCptTva">Boolen estCptTva</param>
        /// <param name="possedeXTvaCpt">Boolen possedeXTvaCpt</param>
        /// <param name="estCptTvaAutoLiqui">Boolen estCptTvaAutoLiqui</param>
        private static void ValoriseInfoCptTVAPourVirement(List<TVA> listeTVAPourCpt, ref bool estCptTva, ref bool possedeXTvaCpt, ref bool estCptTvaAutoLiqui)
        {
            if (listeTVAPourCpt.HasElement())
            {
                estCptTva = true;
                // With more than one VAT type on the account, the auto-liquidation flag is not
                // evaluated.
                if (listeTVAPourCpt.HasMoreOneElement())
                {
                    possedeXTvaCpt = true;
                }
                else
                {
                    // With exactly one type, either rule marking auto-liquidation is enough to set
                    // the flag.
                    if (TVARules.EstTVARatacheAutoLiquidation(listeTVAPourCpt[0]) || TVARules.estTVAAutoLiquidation(listeTVAPourCpt, listeTVAPourCpt[0].Id))
                    {
                        estCptTvaAutoLiqui = true;
                    }
                }
            }
        }

        /// <summary>
        /// Liste des id de comptes d'origine ou tvaAvecTaux effectuent un virement TVA standard.
        /// </summary>
        private List<Guid> _listeIdCompteOrigineAvecTauxTVA { get; set; }

        /// <summary>
        /// Méthode permettant de vérifier si les comptes origine et destination disposent tous les deux de tva ou aucun.
        /// </summary>
        /// <param name="lot"> Liste des mvt a contrôler.</param>
        /// <param name="compteDest">Compte destination.</param>
        /// <param name="exerciceIdProcess">Exercice dont les comptes appartiennent.</param>
        /// <param name="estTvaAModifier">TvaAModifier accord sur check coché ?.</param>
        /// <returns>Le résultat des violations.</returns>
        private BusinessResult<bool> VerifierTvaCptOriEtDest(List<MvtLegerPourVirSurCpt> lot, Compte compteDest, Guid exerciceIdProcess, out bool estTvaAModifier)
        {
            BusinessResult<bool> brVerifTvaOriEtDest = new BusinessResult<bool>();
            brVerifTvaOriEtDest.Value = true;

            estTvaAModifier = false;

            // Charger les infos tva.
            List<Guid> listeCompteOriId = lot.Select(mvtLeger => mvtLeger.EcritureLegerePourVrmt.CompteId.Value).Distinct().ToList();

            // Valoriser les infos tva.
            bool estCptDestTva = false;  // On suppose que le compte administratif du mouvement n'est pas un compte TVA.
            bool estCptOriTva = false;
            bool possedeXTvaCptDest = false; // Le compte ne possède pas de tva on initialise à TVA d'où affichage [AucuneTVA].
            bool possedeXTvaCptOri = false; // Rebelotte.
            bool estCptDestTvaAutoLiqui = false;
            bool estCptOriTvaAutoLiqui = false;

            // Charger la liste des tva associées aux comptes afin de déterminer les infos sur les cptOri comme Dest.
            BusinessResult<List<TVA>> resultType =
                this.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(null, this.ContexteEntreeAppli.DossierId);

            brVerifTvaOriEtDest.Merge(resultType);

            // Si le chargement de type de tva s'est bien passé, valoriser les infos sur cpt origine.
            if (brVerifTvaOriEtDest.IsSuccess && resultType.Value.HasElement())
            {
                // Paramètre uitiliser pour déterminer si virement TVA détecté.
                bool presenceTvaParCompteMvt = false; // Démarrer false (capter que les mvts ayant un compte tva ou sous détail).

                // Récupérer la liste des TVA liées au compte destination.
                List<TVA> listeTVAPourCpt = ConstruireListeTVAPourCpt(resultType.Value, compteDest.Id, exerciceIdProcess);

                // Valoriser les infos tva de l'entité destination une fois.
                ValoriseInfoCptTVAPourVirement(listeTVAPourCpt, ref estCptDestTva, ref possedeXTvaCptDest, ref estCptDestTvaAutoLiqui);

                // Pour tous les comptes origines.
                foreach (Guid compteDeMvt in listeCompteOriId)
                {
                    // Récupérer la liste des tva pour le compte coutant.
                    listeTVAPourCpt = ConstruireListeTVAPourCpt(resultType.Value, compteDeMvt, exerciceIdProcess);
                    // Only origin accounts linked to a VAT type of this fiscal year are checked
                    // and recorded. Accounts without VAT are neither compared nor added.
                    if (listeTVAPourCpt.HasElement())
                    {
                        this._listeIdCompteOrigineAvecTauxTVA.Add(compteDeMvt);

                        // Les infos tva du compte origine sont propres à chaque compte.
                        estCptOriTva = false;
                        possedeXTvaCptOri = false;
                        estCptOriTvaAutoLiqui = false;

                        // Valoriser les infos tva pour le compte origine.
                        ValoriseInfoCptTVAPourVirement(listeTVAPourCpt, ref estCptOriTva, ref possedeXTvaCptOri, ref estCptOriTvaAutoLiqui);

                        // Si compteTva d'origine different compte non tva, non valorisé tva ou
                        // deux types tva determiné sur cpt origine
                        // ou cpt origine en TVA auto-liquidé
                        // ou cpt origine en TVA non auto-liquidé alors
                        // afficher message du virement de cpt contains cpt tva.
                        BusinessResult<bool> brVerifTvaOriEtDestBis = VrmtMvtComptesRules.VerifierTVACptOriEtDest(estCptOriTva, possedeXTvaCptOri, estCptOriTvaAutoLiqui, estCptDestTva, possedeXTvaCptDest, estCptDestTvaAutoLiqui);

                        brVerifTvaOriEtDest.Merge(brVerifTvaOriEtDestBis);

                        if (brVerifTvaOriEtDest.IsSuccess)
                        {
                            // Once one origin account reports a VAT transfer, the flag stays true;
                            // later accounts cannot clear it.
                            if (!presenceTvaParCompteMvt)
                            {
                                presenceTvaParCompteMvt = brVerifTvaOriEtDestBis.Value;
                            }
                        }
                    }
                }

                // Si presenceTvaParMvt est toujours à vrai, on pose la question à l'utilisateur.
                if (presenceTvaParCompteMvt)
                {
                    // The question is asked at most once per call, after all origin accounts are
                    // checked.
                    MessageBoxResult msgdemandeTypeTvaCpt = DialogBox.ShowMessage(
                        ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.ConfirmationTVA"), MessageBoxButton.OKCancel);

                    // OK asks the service to change the VAT on the destination side. Cancel sets
                    // Value to false; any other answer leaves both unchanged.
                    if (msgdemandeTypeTvaCpt.Equals(MessageBoxResult.OK))
                    {
                        estTvaAModifier = true;
                    }
                    else if (msgdemandeTypeTvaCpt.Equals(MessageBoxResult.Cancel))
                    {
                        brVerifTvaOriEtDest.Value = false; // Annuler...
                    }
                }
            }

            return brVerifTvaOriEtDest;
        }

        /// <summary>
        /// Métohde permettant de vérifier la supervision sur le virement OD.
        /// </summary>
        /// <param name="compteDest">compteDest</param>
        /// <returns>BusinessResult</returns>
        private BusinessResult<bool> VerifierSupervisaCptDest(Compte compteDest)
        {
            BusinessResult<bool> brVerifSupOd = new BusinessResult<bool>();
            brVerifSupOd.Value = true;

            // Without a loaded period, no supervision check is made and the transfer continues.
            if (this.Periode != null)
            {
                // Vérifier les informations de visa/supervisa sur le compte dest.
                BusinessResult<List<CptPerioVisa>> resultChargerInfoSuperviseVisa =
                    ServiceProviderHelper<IRevisionService>.Instance.ChargerListeCptPerioVisa(
                    this.ContexteEntreeAppli.DossierId,
                    // ReSharper disable once PossibleInvalidOperationException
                    this.CurrentItem.InfosBase.CompteDest.Value,
                    this.Periode.Id);

                brVerifSupOd.Merge(resultChargerInfoSuperviseVisa);

                if (brVerifSupOd.IsSuccess && resultChargerInfoSuperviseVisa.Value.HasElement())
                {
                    // Si il existe le visa sachant la période on verifie s'il est supervisé ou supervisable
                    CptPerioVisa visa = resultChargerInfoSuperviseVisa.Value.Where(p => p.TypeVisa.Equals(TypeVisa.VisaSuperviseur) && p.EtatVisa.Equals(EtatVisa.Vise)).FirstOrDefault();

                    if (visa != null)
                    {
                        // Vérifier que l'utilisateur a le droit de désuperviser
                        bool resDroitSuperviser = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision);

                        BusinessResult<bool> resCptSupEcho = VrmtMvtComptesRules.VerifierCptDestSuperviseOD(true, resDroitSuperviser, compteDest.CompteInfosBase.Compte);

                        brVerifSupOd.Merge(resCptSupEcho);

                        // Value true means the user holds the right to remove supervision, so they
                        // are asked whether to do it.
                        if (resCptSupEcho.Value)
                        {
                            // Si c'est le cas, afficher un message pour voir si la désupervisation se passe bien.
                            MessageBoxResult resultDemande = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
                                "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.CptDestSuperviseAvecDroit",
                                compteDest.CompteInfosBase.Compte), MessageBoxButton.OKCancel);

                            if (resultDemande.Equals(MessageBoxResult.OK))
                            {
                                // Si oui, désuperviser le visa.
                                List<Guid> listeId = new List<Guid>() { compteDest.Id };

                                BusinessResult<bool> resultDeviserSuperVisa = ServiceProviderHelper<IRevisionService>.Instance.DeviserSupervisaListeCompte(
                                    this.ContexteEntreeAppli.DossierId, this.Periode.Id, listeId);

                                if (resultDeviserSuperVisa.IsSuccess)
                                {
                                    // Ajouter un message dans le panneau de notifications.
                                    this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Messages);
                                    this.NotificationManager.EnvoyerMessages();
                                }

                                brVerifSupOd.Merge(resultDeviserSuperVisa);
                            }
                            else if (resultDemande.Equals(MessageBoxResult.Cancel))
                            {
                                // Si non, on retourne false pour arrêter le traitement de virement.
                                brVerifSupOd.Value = false;
                            }
                        }
                    }
                }
            }

            return brVerifSupOd;
        }

        /// <summary>
        /// Constituer une liste des mvt à viré par lot de 999.
        /// </summary>
        /// <param name="listeMvt">La liste a constituer.</param>
        /// <returns>Les lots de mvts.</returns>
        private static List<List<MvtLegerPourVirSurCpt>> ConstituerListeLot(List<MvtLegerPourVirSurCpt> listeMvt)
        {
            List<List<MvtLegerPourVirSurCpt>> cumulMvtLot = new List<List<MvtLegerPourVirSurCpt>>();

            // Trier les mvt par idEcriture.
            listeMvt = listeMvt.OrderBy(p => p.IdEcriture).ToList();

            // When the whole list fits within one batch, it is returned as a single batch without
            // looping.
            if (listeMvt.Count <= VrmtMvtBaseRules.TailleMaxLot)
            {
                cumulMvtLot.Add(listeMvt);
            }
            else
            {
                // On cumule les mvts selon la taille max = 999 dans une liste de mvts.
                List<MvtLegerPourVirSurCpt> listeLot = null;

                // Splits the sorted list into batches of at most TailleMaxLot movements. A new
                // batch starts whenever the index is a non-zero multiple of the limit. For
                // example, with a limit of 999 as the comments state, 2 500 movements give batches
                // of 999, 999 and 502.
                for (int indiceCpt = 0; indiceCpt < listeMvt.Count; indiceCpt++)
                {
                    if (indiceCpt == 0)
                    {
                        listeLot = new List<MvtLegerPourVirSurCpt>();
                    }
                    else if (indiceCpt % VrmtMvtBaseRules.TailleMaxLot == 0)
                    {
                        // Ajouter les 999 mvts à virer.
                        cumulMvtLot.Add(listeLot);

                        // Nouvelle liste.
                        listeLot = new List<MvtLegerPourVirSurCpt>();
                    }

                    // Ajouter le mouvement.
                    listeLot.Add(listeMvt[indiceCpt]);
                }

                // Adds the last, partly filled batch. The loop only adds a batch when the next one
                // starts.
                if (listeLot.Count > 0)
                {
                    // Ajouter les derniers.
                    cumulMvtLot.Add(listeLot);
                }
            }

            return cumulMvtLot;
        }

        /// <summary>
        /// Méthode permettant de générer une écriture d'OD.
        /// </summary>
        /// <param name="vrmtMvtSurCpt">vrmtMvtSurCpt</param>
        /// <returns>Retourner l'écriture de l'OD et les violations encourues.</returns>
        private BusinessResult<Ecriture> GenererEcriPourODAvec1Ecri(VirmtMvtSurCpt vrmtMvtSurCpt)
        {
            BusinessResult<Ecriture> resultCharger = new BusinessResult<Ecriture>();
            // Charger l'écriture pour les mouvements afin de récupérer la date.
            if (vrmtMvtSurCpt.MouvementsSource.Count == 1)
            {
                resultCharger = this.EcritureDataProvider.ChargerEcriture(
                    this.ContexteEntreeAppli.DossierId,
                    this.Contexte.ListeEcritureLegerePourVrmt[0].EcritureId,
                    NiveauContenuEcriture.Base,
                    NiveauContenuMouvement.Null);
            }

            DateTime dateEcriture;

            // Gérer date soit de l'écriture soit le choix utilisateur.
            if (this.CurrentItem.InfosVirOD.TypeDateVirMvtOD.Equals(TypeDateVirMvtOD.DateSaisieParUtilisateur))
            {
                // ReSharper disable once PossibleInvalidOperationException
                dateEcriture = (DateTime)this.CurrentItem.InfosVirOD.DateEcriture;
            }
            else if (vrmtMvtSurCpt.MouvementsSource.Count != 1)
            {
                // Without a single source entry, the fiscal year end date is used.
                dateEcriture = this.Exercice.DtFin;
            }
            else
            {
                // ReSharper disable once PossibleInvalidOperationException
                dateEcriture = (DateTime)resultCharger.Value.EcritureInfosBase.DatePiece;
            }

            // Initialiser la nouvelle écriture avec comme paramètres :
            //     code du journal saisi par l'utilisateur ou prévalorisé (par défaut le journal "OD" existe obligatoirement dans la base pour l'exercice du mouvement souhaité).
            //     date qui correspond à la date de comptabilisation fin d'exercice ou FinPeriode SI.
            // ReSharper disable once PossibleInvalidOperationException
            EcritureRulesManager ecriRulesManager = new EcritureRulesManager();
            BusinessResult<Ecriture> result = ecriRulesManager.InitialiserEcriture(
                this.FournisseurDonneesEcriture,
                this.ContexteEntreeAppli.DossierId,
                this.ExerciceId,
                this.CurrentItem.InfosVirOD.JournalId.Value,
                dateEcriture,
                this.ContexteEntreeAppli.CodeCollaborateur,
                ProvenanceEcriture.Provenance00);

            if (result.IsSuccess && result.Value != null)
            {
                // No piece.
                if (!Lanlavik.StringHelper.IsNullOrEmpty(this.CurrentItem.InfosVirOD.NumeroPiece))
                {
                    result.Value.EcritureInfosBase.NoPiece = this.CurrentItem.InfosVirOD.NumeroPiece;
                }
                else
                {
                    result.Value.EcritureInfosBase.NoPiece = this.ObtenirNoPiece(result.Value.EcritureInfosBase.JournalId);
                }

                // Libellé piece.
                if (!Lanlavik.StringHelper.IsNullOrEmpty(this.CurrentItem.InfosVirOD.LibellePiece))
                {
                    result.Value.EcritureInfosBase.Libelle = this.CurrentItem.InfosVirOD.LibellePiece;
                }
                else if (vrmtMvtSurCpt.MouvementsSource.Count == 1)
                {
                    result.Value.EcritureInfosBase.Libelle = resultCharger.Value.EcritureInfosBase.Libelle;
                }
                else
                {
                    result.Value.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.VirementCptACpt");
                }

                // Reinitialiser les infos complémentaires.
                result.Value.EcritureInfosComplementaire.DeviseId = null;
                result.Value.EcritureInfosComplementaire.TauxChange = null;

                // GroupBy writes two movements per source movement; One writes a single pair with
                // summed amounts.
                if (this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.GroupBy))
                {
                    // Ajouter les mouvements pour l'OD par entités détaillés selon mouvements sources.
                    BusinessResult resultMvtDetail = this.AjouterListeMvtDetail(result.Value, ecriRulesManager, vrmtMvtSurCpt);
                    result.Merge(resultMvtDetail);
                }
                else if (this.CurrentItem.InfosVirOD.TypeTransfert.Equals(TypeTransfertVirMvtsOD.One))
                {
                    // Ajouter les mouvements pour l'OD Globale.
                    BusinessResult resultMvtGlobal = this.AjouterListeMvtGlobalise(result.Value, ecriRulesManager);
                    result.Merge(resultMvtGlobal);
                }
            }

            // Any violation from loading the source entry is added last, so it cannot stop the
            // entry from being built.
            result.Merge(resultCharger);

            return result;
        }

        /// <summary>
        /// Verifier les regles lors de la generations d'écritures par virement OD.
        /// </summary>
        /// <param name="ecriture">ecriture.</param>
        /// <returns>Les violations.</returns>
        private BusinessResult VerifierRulesEcriPrVrmtOD(Ecriture ecriture)
        {
            BusinessResult brVerifierRulesEcriPrVrmtOD = new BusinessResult();

            BusinessResult<Journal> busResultJournal = this.JournalDataProvider.ChargerJournal(
                this.ContexteEntreeAppli.DossierId,
                this.ExerciceId,
                (Guid)this.CurrentItem.InfosVirOD.JournalId);

            if (busResultJournal.IsSuccess && busResultJournal.Value != null)
            {
                // Vérifier que le journal est arrêté au dela des la date d'écriture
                // ou arrêté jusqu'à la date d'écriture injectées par l'utilisateur.
                if (this.CurrentItem.InfosVirOD.TypeDateVirMvtOD.Equals(TypeDateVirMvtOD.DateSaisieParUtilisateur))
                {
                    brVerifierRulesEcriPrVrmtOD.Merge(
                        VrmtMvtComptesRules.VerifierJournalArreteDateLibre(
                        busResultJournal.Value.DateCloture,
                        // ReSharper disable once PossibleInvalidOperationException
                        (DateTime)this.CurrentItem.InfosVirOD.DateEcriture));
                }
                else
                {
                    // Si arretée ventes comme mvts d'où la provenence non methode fixe mais classe ecriture ok.
                    brVerifierRulesEcriPrVrmtOD.Merge(
                        VrmtMvtComptesRules.VerifierJournalArreteADateEcri(
                        // ReSharper disable once PossibleInvalidOperationException
                        (DateTime)ecriture.EcritureInfosBase.DatePiece,
                        busResultJournal.Value.DateCloture,
                        ecriture.EcritureInfosBase.NoPiece,
                        (ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault() + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault()).ArrondirMontant(2)));
                }
            }

            // Vérifier que si la date choisi par l'utilisateur ou la date de cloture dans le cas d'un exercice clot;
            if (brVerifierRulesEcriPrVrmtOD.IsSuccess)
            {
                // The closed fiscal year rule only applies when the year has a closing date.
                if (this.Exercice.DtCloture.HasValue)
                {
                    if (this.CurrentItem.InfosVirOD.TypeDateVirMvtOD.Equals(TypeDateVirMvtOD.DateSaisieParUtilisateur))
                    {
                        brVerifierRulesEcriPrVrmtOD.Merge(
                            VrmtMvtComptesRules.VerifierExerciceClosDateLibre(
                            this.Exercice.DtCloture.Value,
                            this.CurrentItem.InfosVirOD.DateEcriture.Value));
                    }
                    else
                    {
                        brVerifierRulesEcriPrVrmtOD.Merge(
                            VrmtMvtComptesRules.VerifierExerciceClosPrEcriGeneree(
                            this.Exercice.DtCloture,
                            ecriture.EcritureInfosBase.DatePiece.Value,
                            ecriture.EcritureInfosBase.NoPiece,
                            ecriture.EcritureInfosBase.MontantDebit.GetValueOrDefault() + ecriture.EcritureInfosBase.MontantCredit.GetValueOrDefault()));
                    }
                }
            }

            // Vérifier que si la période fermée, on est avant la date de situation
            if (brVerifierRulesEcriPrVrmtOD.IsSuccess && this.Periode != null && this.Periode.EstSituation)
            {
                brVerifierRulesEcriPrVrmtOD.Merge(VrmtMvtComptesRules.VerifierPeriodeSituationClose(this.Periode));
            }

            return brVerifierRulesEcriPrVrmtOD;
        }

        /// <summary>
        /// Méthode permettant d'ajouter une liste de mouvements détaillés.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="ecriRulesManager">EcriRulesManager.</param>
        /// <param name="vrmtMvtSurCpt"> vrmtMvtSurCpt.</param>
        /// <returns>Résultat Les infos business.</returns>
        private BusinessResult AjouterListeMvtDetail(Ecriture ecriture, EcritureRulesManager ecriRulesManager, VirmtMvtSurCpt vrmtMvtSurCpt)
        {
            BusinessResult brListeMvtDetail = new BusinessResult();
            foreach (MvtLegerPourVirSurCpt mvt in vrmtMvtSurCpt.MouvementsSource)
            {
                BusinessResult brMvtDetail = this.AjouterMvtDetailNo1(ecriture, mvt, ecriRulesManager);

                if (brMvtDetail.IsSuccess)
                {
                    // Valider la deuxième écriture.
                    brMvtDetail.Merge(this.AjouterMvtDetailNo2(ecriture, mvt, ecriRulesManager, vrmtMvtSurCpt.InfosBase.CompteDest.Value));
                }

                brListeMvtDetail.Merge(brMvtDetail);
            }

            return brListeMvtDetail;
        }

        /// <summary>
        /// Méthode permettant d'ajouter un mouvement N°1.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="mvtAVirer">Mouvement à virer.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <returns>Résultat Les infos business.</returns>
        private BusinessResult AjouterMvtDetailNo1(Ecriture ecriture, MvtLegerPourVirSurCpt mvtAVirer, EcritureRulesManager ecriRulesManager)
        {
            // Detailed mode builds one movement reversing the origin and one on the destination
            // per source movement.
            BusinessResult brMvtOuv = new BusinessResult();

            // Valeur lié au calcul du montant et du sens.
            decimal? soldePremierMvt;
            SensMontant sensPremierMvt;

            soldePremierMvt = 0;
            sensPremierMvt = SensMontant.Debit;
            // When amounts follow the origin account, a debit of 50 becomes -50 in the debit
            // direction, cancelling it on the origin. A movement with neither amount gives 0 in
            // debit.
            if (this.CurrentItem.InfosVirOD.SensMontant.Equals(SensMontantVirMvtsOD.CompteOrigine))
            {
                if (mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.HasValue)
                {
                    soldePremierMvt = -mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.Value;
                    sensPremierMvt = SensMontant.Debit;
                }
                else if (mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.HasValue)
                {
                    soldePremierMvt = -mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.Value;
                    sensPremierMvt = SensMontant.Credit;
                }
            }
            else
            {
                // In the other mode, the amount stays positive and the side is swapped: a credit
                // of 50 gives 50 in debit.
                if (mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.HasValue)
                {
                    soldePremierMvt = mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.Value;
                    sensPremierMvt = SensMontant.Debit;
                }
                else if (mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.HasValue)
                {
                    soldePremierMvt = mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.Value;
                    sensPremierMvt = SensMontant.Credit;
                }
            }

            brMvtOuv.Merge(this.InitialiserMouvement(ecriture, mvtAVirer, ecriRulesManager, soldePremierMvt, sensPremierMvt, this.CompteOrigineId));
            return brMvtOuv;
        }

        /// <summary>
        /// Méthode permettant d'ajouter un mouvement N°2.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="mvtAVirer">Mouvement à virer.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <param name="compteDestId">COmpteDestId.</param>
        /// <returns>Résultat Les infos business.</returns>
        private BusinessResult AjouterMvtDetailNo2(Ecriture ecriture, MvtLegerPourVirSurCpt mvtAVirer, EcritureRulesManager ecriRulesManager, Guid compteDestId)
        {
            BusinessResult brMvtOuv = new BusinessResult();

            // Valeur lié au calcul du montant et du sens.
            decimal? soldeSecMvt;
            SensMontant sensSecMvt;

            soldeSecMvt = 0;
            sensSecMvt = SensMontant.Debit;
            // The destination movement copies the source side unchanged, with credit tested before
            // debit, so a source credit of 50 gives 50 in credit.
            if (mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.HasValue)
            {
                soldeSecMvt = mvtAVirer.EcritureLegerePourVrmt.MontantCreditMvt.Value;
                sensSecMvt = SensMontant.Credit;
            }
            else if (mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.HasValue)
            {
                soldeSecMvt = mvtAVirer.EcritureLegerePourVrmt.MontantDebitMvt.Value;
                sensSecMvt = SensMontant.Debit;
            }

            brMvtOuv.Merge(this.InitialiserMouvement(ecriture, mvtAVirer, ecriRulesManager, soldeSecMvt, sensSecMvt, compteDestId));
            return brMvtOuv;
        }

        /// <summary>
        /// Méthode permettant d'ajouter un mouvement.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="mvtAVirer">Mouvement à virer.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <param name="montantAVirer">Le montant à virer.</param>
        /// <param name="sensMontant">Le sens du montant.</param>
        /// <param name="compteId">Compte idant.</param>
        /// <returns>Le résultat du test.</returns>
        private BusinessResult InitialiserMouvement(
            Ecriture ecriture,
            MvtLegerPourVirSurCpt mvtAVirer,
            EcritureRulesManager ecriRulesManager,
            decimal? montantAVirer,
            SensMontant sensMontant,
            Guid compteId)
        {
            BusinessResult brInitMvt = new BusinessResult();

            BusinessResult<Mouvement> resultInitMouvement = ecriRulesManager.InitialiserMouvement(
                    ecriture,
                    this.FournisseurDonneesEcriture,
                    compteId,
                    montantAVirer.GetValueOrDefault(),
                    sensMontant,
                    false);

            brInitMvt.Merge(resultInitMouvement);

            if (this.CheckBusinessResult(resultInitMouvement) && resultInitMouvement.Value != null)
            {
                // Valoriser nouvelles informations
                CompleterMouvement(mvtAVirer, resultInitMouvement.Value);
            }

            return brInitMvt;
        }

        /// <summary>
        /// Valoriser les informations sur un mouvement.
        /// </summary>
        /// <param name="mvtAVirer">mvtAVirer</param>
        /// <param name="mouvement">mouvement</param>
        private static void CompleterMouvement(MvtLegerPourVirSurCpt mvtAVirer, Mouvement mouvement)
        {
            // Carries the labels, dates and quantities of the source movement over to the new one,
            // so the OD keeps the source details.
            mouvement.MvtInfosSaisie.Libelle = mvtAVirer.EcritureLegerePourVrmt.LibelleMvt;
            mouvement.MvtInfosSaisie.Numero = mvtAVirer.EcritureLegerePourVrmt.NumeroMvt;
            mouvement.MvtInfosSaisie.Date1 = mvtAVirer.EcritureLegerePourVrmt.Date1;
            mouvement.MvtInfosSaisie.Date2 = mvtAVirer.EcritureLegerePourVrmt.Date2;
            mouvement.MvtInfosSaisie.Quantite1 = mvtAVirer.EcritureLegerePourVrmt.Quantite1;
            mouvement.MvtInfosSaisie.Quantite2 = mvtAVirer.EcritureLegerePourVrmt.Quantite2;
            mouvement.MvtInfosSaisie.Quantite3 = mvtAVirer.EcritureLegerePourVrmt.Quantite3;
            mouvement.MvtInfosSaisie.Quantite4 = mvtAVirer.EcritureLegerePourVrmt.Quantite4;
            mouvement.MvtInfosSaisie.Quantite5 = mvtAVirer.EcritureLegerePourVrmt.Quantite5;
            mouvement.MvtInfosComplementaire.DeviseId = null;
            mouvement.MvtInfosComplementaire.TauxChange = null;
            mouvement.MvtInfosComplementaire.MontantCreditDevise = null;
            mouvement.MvtInfosComplementaire.MontantDebitDevise = null;
        }

        /// <summary>
        /// Méthode permettant d'ajouter une liste de mouvements globalises.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <returns>Le résultat du test.</returns>
        private BusinessResult AjouterListeMvtGlobalise(Ecriture ecriture, EcritureRulesManager ecriRulesManager)
        {
            BusinessResult brListeMvtGlobalise = new BusinessResult();

            // valeur avant ouvertures.
            decimal? cumulQuantite1 = 0;
            decimal? cumulQuantite2 = 0;
            decimal? cumulQuantite3 = 0;
            decimal? cumulQuantite4 = 0;
            decimal? cumulQuantite5 = 0;
            decimal? montantDebFinal = 0;
            decimal? montantCreFinal = 0;

            // Sums every light entry of the context, not only the movements of the current list.
            // For example, debits of 300 and credits of 120 give a net OD amount of 180.
            foreach (EcritureLegerePourVrmt ecriLegerVrmt in this.Contexte.ListeEcritureLegerePourVrmt)
            {
                cumulQuantite1 += ecriLegerVrmt.Quantite1.GetValueOrDefault();
                cumulQuantite2 += ecriLegerVrmt.Quantite2.GetValueOrDefault();
                cumulQuantite3 += ecriLegerVrmt.Quantite3.GetValueOrDefault();
                cumulQuantite4 += ecriLegerVrmt.Quantite4.GetValueOrDefault();
                cumulQuantite5 += ecriLegerVrmt.Quantite5.GetValueOrDefault();
                montantDebFinal += ecriLegerVrmt.MontantDebitMvt.GetValueOrDefault();
                montantCreFinal += ecriLegerVrmt.MontantCreditMvt.GetValueOrDefault();
            }

            decimal? montantFinalOD = montantDebFinal.GetValueOrDefault() - montantCreFinal.GetValueOrDefault();

            // Ajouter le premier mouvement dans l'écriture.
            BusinessResult<Mouvement> resAjouter1Global = this.AjouterMvtGlobal(
                ecriture, montantFinalOD, cumulQuantite1, cumulQuantite2, cumulQuantite3, cumulQuantite4, cumulQuantite5, 1, ecriRulesManager);

            // Ajouter le deuxième mouvement dans l'écriture.
            if (resAjouter1Global.IsSuccess && resAjouter1Global.Value != null)
            {
                BusinessResult<Mouvement> resAjouter2Global = this.AjouterMvtGlobal(
                    ecriture, montantFinalOD, cumulQuantite1, cumulQuantite2, cumulQuantite3, cumulQuantite4, cumulQuantite5, 2, ecriRulesManager);

                if (resAjouter2Global.IsSuccess && resAjouter2Global.Value != null)
                {
                    resAjouter1Global.Merge(resAjouter2Global);
                }
            }

            brListeMvtGlobalise.Merge(resAjouter1Global);
            return brListeMvtGlobalise;
        }

        /// <summary>
        /// Méthode permettant d'ajouter un mouvement global.
        /// </summary>
        /// <param name="numeroMvt">Numero mouvement.</param>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="solde">solde.</param>
        /// <param name="cumulQuantite1">cumulQuantite1.</param>
        /// <param name="cumulQuantite2">cumulQuantite2.</param>
        /// <param name="cumulQuantite3">cumulQuantite3.</param>
        /// <param name="cumulQuantite4">cumulQuantite4.</param>
        /// <param name="cumulQuantite5">cumulQuantite5.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <returns>Résultat Les infos business.</returns>
        private BusinessResult<Mouvement> AjouterMvtGlobal(Ecriture ecriture, decimal? solde, decimal? cumulQuantite1, decimal? cumulQuantite2, decimal? cumulQuantite3, decimal? cumulQuantite4, decimal? cumulQuantite5, short numeroMvt, EcritureRulesManager ecriRulesManager)
        {
            Guid id = Guid.Empty;
            SensMontant sens = SensMontant.Debit;

            // Si valeur négative, inverser le sens du montant mais pas la valeur du montant devient positive.
            bool estSoldePositif = solde > 0;
            if (!estSoldePositif)
            {
                solde = -solde;
            }

            if (numeroMvt == 1)
            {
                // Si compte origine.
                id = this.CompteOrigineId;
                // In "origin account" mode, the origin movement keeps the side of the net balance
                // but its amount is negated. In the other mode, the amount stays positive on the
                // opposite side. With a net 180: -180 in debit, or 180 in credit.
                if (this.CurrentItem.InfosVirOD.SensMontant == SensMontantVirMvtsOD.CompteOrigine)
                {
                    sens = estSoldePositif ? SensMontant.Debit : SensMontant.Credit;
                    solde = -solde;
                }
                else
                {
                    // Detail par compte destination.
                    sens = estSoldePositif ? SensMontant.Credit : SensMontant.Debit;
                }
            }
            else if (numeroMvt == 2)
            {
                // Si compte destination.
                // ReSharper disable once PossibleInvalidOperationException
                id = (Guid)this.CurrentItem.InfosBase.CompteDest;
                // The destination movement always takes the side of the net balance with a
                // positive amount: 180 in debit for a positive net, in credit for a negative one.
                sens = estSoldePositif ? SensMontant.Debit : SensMontant.Credit;
            }

            BusinessResult<Mouvement> result = ecriRulesManager.InitialiserMouvement(
                ecriture,
                this.FournisseurDonneesEcriture,
                id,
                solde.GetValueOrDefault(),
                sens,
                false);

            if (result.IsSuccess && result.Value != null)
            {
                // Valoriser les infos complémentaires
                result.Value.MvtInfosSaisie.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.VirementCpt");
                // Both global movements carry the summed quantities of all context entries.
                result.Value.MvtInfosSaisie.Quantite1 = cumulQuantite1.GetValueOrDefault();
                result.Value.MvtInfosSaisie.Quantite2 = cumulQuantite2.GetValueOrDefault();
                result.Value.MvtInfosSaisie.Quantite3 = cumulQuantite3.GetValueOrDefault();
                result.Value.MvtInfosSaisie.Quantite4 = cumulQuantite4.GetValueOrDefault();
                result.Value.MvtInfosSaisie.Quantite5 = cumulQuantite5.GetValueOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant d'enregistrer l'écriture finale.
        /// </summary>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="ecriRulesManager">ecriRulesManager.</param>
        /// <returns>Résultat Les infos business.</returns>
        private BusinessResult EnregistrerEcriture(Ecriture ecriture, EcritureRulesManager ecriRulesManager)
        {
            BusinessResult brEnrgEcri = new BusinessResult();

            BusinessResult<ParamSaisieEcritures> resultParam =
                this.FournisseurDonneesEcriture.DonnerParamEcriture();

            brEnrgEcri.Merge(resultParam);

            // The entry controls and the save run only when the entry parameters load without
            // violations.
            if (this.CheckBusinessResult(resultParam))
            {
                BusinessResult resultControles =
                    ecriRulesManager.ControlerEtMAJEcriture(ecriture,
                    this.FournisseurDonneesEcriture,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                    false,
                    ModuleAppelant.VirementEnMasse);

                brEnrgEcri.Merge(resultControles);

                if (brEnrgEcri.IsSuccess)
                {
                    BusinessResult resultService = ServiceProviderHelper<IEcritureService>.Instance.AjouterEcriture(
                        ecriture,
                        NiveauContenuEcriture.Base |
                        NiveauContenuEcriture.InfoComplementaire |
                        NiveauContenuEcriture.Saisie |
                        NiveauContenuEcriture.Mouvements,
                        NiveauContenuMouvement.InfoBase |
                        NiveauContenuMouvement.InfoComple |
                        NiveauContenuMouvement.InfoSaisie |
                        NiveauContenuMouvement.AvecArretsMontants,
                        ModuleAppelant.VirementEnMasse);

                    // The lettering notification is sent only after the service has saved the
                    // entry.
                    if (resultService.IsSuccess)
                    {
                        // Ajouter un message dans le panneau de notifications.
                        this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.MAJLettre);
                        this.NotificationManager.EnvoyerMessages();
                    }

                    brEnrgEcri.Merge(resultService);
                }
            }

            return brEnrgEcri;
        }

        /// <summary>
        /// Méthode permettant d'initialiser le point d'entrée de la vue.
        /// </summary>
        /// <returns>Retourner la racine de l'entité.</returns>
        private static VirmtMvtSurCptUI InitialiserEntiteRacine()
        {
            // Initialiser la racine.
            VirmtMvtSurCptUI virmtMvtSurCpt = new VirmtMvtSurCptUI()
            {
                Key = Guid.NewGuid(),
                InfosBase = new VirmtMvtSurCptInfoBase(),
                InfosVirOD = new VirmtMvtSurCptOD()
            };

            // Retourner la racine.
            return virmtMvtSurCpt;
        }

        /// <summary>
        /// Méthode permettant de valoriser l'entête après avoir ouvert la fenêtre.
        /// </summary>
        /// <returns>Valeur de l'entête.</returns>
        private string ValoriserArgEnteteMontantMvt()
        {
            return ApplicationResources.Instance.GetString(
                "ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirementMvtsForm.PhraseRecap",
                this.Contexte.NbMvtsCpt,
                this.Contexte.SommeMontantAVirer.ArrondirMontant(2));
        }

        /// <summary>
        /// Méthode permettant de déterminer le journal à afficher en tête.
        /// </summary>
        /// <returns>Code de journal.</returns>
        private string DeterminerCodeJnl()
        {
            // Aller chercher dans la préférence de l'étalon... ou du dossier si pas d'étalon
            // Code journal OD param_ecr_def ou jnl_pref_ecart de la table prefcpt pref_classe = 's'.
            string codeJournal = string.Empty;

            Guid? idEtalon;
            Guid? idStandard;

            BusinessResult<Dossier> busResultDossier = this.ObtenirLienDossierEtalon(out idEtalon, out idStandard);

            if (this.CheckBusinessResult(busResultDossier) && busResultDossier.Value != null)
            {
                // Pour chaque préférence exiger que le journal existe sinon envoyer la suivante.

                // Charger les préférence de sessionDossier d'abord.
                BusinessResult<CO_PrefGenerale> resultPrefDoss =
                    this.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(busResultDossier.Value.Id);

                // Journal code precedence: the dossier's default OD journal, then the lettering
                // preference journal for differences. If neither is set, the code stays empty.
                if (this.CheckBusinessResult(resultPrefDoss) && resultPrefDoss.Value != null && !Lanlavik.StringHelper.IsNullOrEmpty(resultPrefDoss.Value.JnlODParDefaut))
                {
                    codeJournal = resultPrefDoss.Value.JnlODParDefaut;
                }
                else
                {
                    BusinessResult<CO_PrefLettrage> resultPrefLettrage =
                        ServiceProviderHelper<ILettragePrefService>.Instance.ChargerSynthesePreferenceValeur(busResultDossier.Value.Id);

                    // SI pas de préférences en Dur, Tenter sessiopn Etalon.
                    if (this.CheckBusinessResult(resultPrefLettrage) && resultPrefLettrage.Value != null)
                    {
                        if (!Lanlavik.StringHelper.IsNullOrEmpty(resultPrefLettrage.Value.JournalEcritureEcart))
                        {
                            codeJournal = resultPrefLettrage.Value.JournalEcritureEcart;
                        }
                    }
                }
            }

            return codeJournal;
        }

        /// <summary>
        /// Méthode permettant d'obtenir les session de préférence de type Dossier ou Standard.
        /// </summary>
        /// <param name="idEtalon">L'id de l'étalon.</param>
        /// <param name="idStandard">L'id du standard.</param>
        /// <returns>BusinessresulT dossier.</returns>
        private BusinessResult<Dossier> ObtenirLienDossierEtalon(out Guid? idEtalon, out Guid? idStandard)
        {
            BusinessResult<Dossier> busDossier = new BusinessResult<Dossier>();
            // Without an entry context, the empty result passes the check but has no value, so
            // both identifiers stay empty.
            if (this.ContexteEntreeAppli != null)
            {
                busDossier = this.DossierDataProvider.ChargerDossierCourant(this.ContexteEntreeAppli.DossierId);
            }

            // Donner des valeurs par défaut à étalong et standard.
            idEtalon = new Guid?(System.Guid.Empty);
            idStandard = new Guid?(System.Guid.Empty);

            if (this.CheckBusinessResult(busDossier) && busDossier.Value != null)
            {
                // Charger les préférences Récupérer la préférence de type étalon(D) en priorité puis celle de type standard(S).
                Dossier dossierCourant = busDossier.Value;

                // The first valid non-standard and the first valid standard link are both looked
                // for with the Consultant role.
                LienDossierEtalon infoEtalon = DossierEtalonRules.DonnerPremierLienDossierEtalonNonStandardValide(dossierCourant.ListeLienDossierEtalon, RoleEtalon.Consultant);

                LienDossierEtalon infoStandard = DossierEtalonRules.DonnerPremierLienDossierEtalonStandardValide(dossierCourant.ListeLienDossierEtalon, RoleEtalon.Consultant);

                // S'assurer que la session de type étalon existe sinon ne pas charger de préférence type étalon.
                if (infoEtalon != null)
                {
                    // Ayant l'Id du dossier Etalon, Charger la première préférence si elle existe sinon, passer à  la suivante, etc
                    idEtalon = infoEtalon.DossierEtalonId;
                }

                // S'assurer que la session de type standard existe sinon ne pas charger de préférence type standard.
                if (infoStandard != null)
                {
                    // Ayant l'Id du dossier Standard, Charger la préférence si elle existe sinon, passer la suivante, etc
                    idStandard = infoStandard.DossierEtalonId;
                }

                // Si les deux id sont identiques (connection standard) ne pas chercher Etalon.
                if (GuidHelper.IsEqual(idStandard, idEtalon))
                {
                    idEtalon = default(Guid?);
                }
            }

            return busDossier;
        }

        /// <summary>
        /// Code du compte d'origine (valorise aussi son libellé).
        /// </summary>
        [DependOn("CompteOrigineId")]
        public string CodeCompteOrigine
        {
            get
            {
                // The getter also updates LibelleCptOrigine as a side effect when the account
                // loads. With several origin accounts, the empty identifier yields an empty code.
                if (!GuidHelper.IsNullOrEmpty(this.ExerciceId))
                {
                    BusinessResult<Compte> resultCompte = this.CompteDataProvider.ChargerCompteParId(
                        this.ContexteEntreeAppli.DossierId,
                        this.ExerciceId,
                        this.CompteOrigineId);

                    if (this.CheckBusinessResult(resultCompte) && resultCompte.Value != null)
                    {
                        this.LibelleCptOrigine = resultCompte.Value.CompteInfosExercice.Libelle;
                        return resultCompte.Value.CompteInfosBase.Compte;
                    }

                    return string.Empty;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Code du journal de destination.
        /// </summary>
        public string CodeJournalOD
        {
            get { return this.GetValue<string>(CodeJournalODProperty); }
            set { this.SetValue<string>(CodeJournalODProperty, value); }
        }

        /// <summary>
        /// Identifiant du compte d'origine.
        /// </summary>
        public Guid CompteOrigineId
        {
            get { return this.GetValue<Guid>(CompteOrigineIdProperty); }
            set { this.SetValue<Guid>(CompteOrigineIdProperty, value); }
        }

        /// <summary>
        /// Contexte de virement des mouvements sur compte.
        /// </summary>
        public VirmtMvtSurCptContexte Contexte { get; set; }

        /// <summary>
        /// Droit sur le choix d'une autre date.
        /// </summary>
        [DependOn("Contexte.PeriodeSituationId")]
        [DependOn("Contexte.NbMvtsCpt")]
        [DependOn("CurrentItem.InfosVirOD.TypeTransfert")]
        public RightType DroitAutreDate
        {
            get
            {
                if (this.Contexte != null)
                {
                    // The date choice is editable unless a situation is set, exactly one movement
                    // is transferred and the mode is detailed.
                    if (GuidHelper.IsNullOrEmpty(this.Contexte.PeriodeSituationId) ||
                        this.Contexte.NbMvtsCpt.GetValueOrDefault() != 1 ||
                        this.CurrentItem.InfosVirOD.TypeTransfert != TypeTransfertVirMvtsOD.Detaille)
                    {
                        return RightType.Update;
                    }
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Droit sur le choix de la date du mouvement.
        /// </summary>
        [DependOn("Contexte.NbMvtsCpt")]
        [DependOn("CurrentItem.InfosVirOD.TypeTransfert")]
        public RightType DroitDateMouvement
        {
            get
            {
                // The movement date is editable for a single movement or in detailed mode, even
                // without a context in the second case.
                if ((this.Contexte != null && this.Contexte.NbMvtsCpt.GetValueOrDefault() == 1) ||
                    this.CurrentItem.InfosVirOD.TypeTransfert == TypeTransfertVirMvtsOD.Detaille)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Droit sur le choix d'une écriture unique.
        /// </summary>
        [DependOn("Contexte.NbMvtsCpt")]
        public RightType DroitEcritureUnique
        {
            get
            {
                // NbMvtsCpt is nullable; a null count compares as not greater than 1, so the
                // option stays read-only.
                if (this.Contexte != null && this.Contexte.NbMvtsCpt > 1)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Droit sur le choix d'une écriture unique avec mouvements détaillés.
        /// </summary>
        [DependOn("Contexte.EstClasseEcritureUnique")]
        public RightType DroitEcriUniqueMvtDetail
        {
            get
            {
                if (this.Contexte != null && this.Contexte.EstClasseEcritureUnique)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Droit sur le choix d'une écriture unique avec mouvements globalisés.
        /// </summary>
        [DependOn("LibelleCptOrigine")]
        [DependOn("Contexte.EstClasseEcritureUnique")]
        public RightType DroitEcriUniqueMvtGloba
        {
            get
            {
                if (!Lanlavik.StringHelper.IsNullOrEmpty(this.LibelleCptOrigine))
                {
                    // A culture-insensitive comparison against the "several accounts" text
                    // disables the global mode, as does a selection spanning several entry
                    // classes.
                    if (this.LibelleCptOrigine.Equals(this.PlusieursCpt, StringComparison.CurrentCultureIgnoreCase) || !this.Contexte.EstClasseEcritureUnique)
                    {
                        return RightType.ReadOnly;
                    }
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit sur la sélection de la date.
        /// </summary>
        [DependOn("CurrentItem.InfosVirOD.TypeDateVirMvtOD")]
        public RightType DroitSelectionDate
        {
            get
            {
                if (this.CurrentItem.InfosVirOD.TypeDateVirMvtOD == TypeDateVirMvtOD.DateSaisieParUtilisateur)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Droit sur le choix du type de transfert.
        /// </summary>
        [DependOn("Contexte.NbMvtsCpt")]
        [DependOn("Contexte.ListeMouvementsId.Count")]
        [DependOn("Contexte.EstClasseEcritureUnique")]
        public RightType DroitTypeTransfert
        {
            get
            {
                // The transfer type is fixed when there is a single movement or when the entries
                // mix classes.
                if (this.Contexte != null &&
                    (this.Contexte.NbMvtsCpt == 1 || this.Contexte.ListeMouvementsId.Count == 1 || !this.Contexte.EstClasseEcritureUnique))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Entete contenant le nombre et le montant total des mouvements à virer.
        /// </summary>
        public string EnteteMvtAVirer
        {
            get { return this.GetValue<string>(EnteteMvtAVirerProperty); }
            set { this.SetValue<string>(EnteteMvtAVirerProperty, value); }
        }

        /// <summary>
        /// Indique si l'application fonctionne en mode prestataire.
        /// </summary>
        public bool EstPrestataire { get; set; }

        /// <summary>
        /// Exercice du virement.
        /// </summary>
        public Exercice Exercice { get; set; }

        /// <summary>
        /// Identifiant de l'exercice du virement.
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Libellé du compte destination.
        /// </summary>
        [DependOn("CurrentItem.InfosBase.CompteDest")]
        public string LibelleCptDestination
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(this.CurrentItem.InfosBase.CompteDest))
                {
                    BusinessResult<Compte> resultCompte = this.CompteDataProvider.ChargerCompteParId(
                        this.ContexteEntreeAppli.DossierId,
                        this.ExerciceId,
                        this.CurrentItem.InfosBase.CompteDest.Value);

                    if (this.CheckBusinessResult(resultCompte) && resultCompte.Value != null)
                    {
                        return resultCompte.Value.CompteInfosExercice.Libelle;
                    }

                    return string.Empty;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Libellé du compte d'origine.
        /// </summary>
        public string LibelleCptOrigine
        {
            get { return this.GetValue<string>(LibelleCptOrigineProperty); }
            set { this.SetValue<string>(LibelleCptOrigineProperty, value); }
        }

        /// <summary>
        /// Libellé du journal sélectionné.
        /// </summary>
        [DependOn("CurrentItem.InfosVirOD.JournalId")]
        public string LibelleJournal
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(this.CurrentItem.InfosVirOD.JournalId))
                {
                    BusinessResult<Journal> resultJournal = this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(
                        this.ContexteEntreeAppli.DossierId,
                        this.ExerciceId,
                        this.CurrentItem.InfosVirOD.JournalId.Value);

                    if (this.CheckBusinessResult(resultJournal) && resultJournal.Value != null)
                    {
                        return resultJournal.Value.Libelle;
                    }

                    return string.Empty;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Période du virement.
        /// </summary>
        public Periode Periode { get; set; }

        private Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider DossierDataProvider
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description); }
        }

        public CompteDataProvider CompteDataProvider
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description); }
        }

        public EcritureDataProvider EcritureDataProvider
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider.Description); }
        }

        public JournalDataProvider JournalDataProvider
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description); }
        }

        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        public FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get { return this.Contexte.ObjectProvider.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription); }
        }

        #endregion IContexteInitialiseur<VirmtMvtSurCptContexte> Membres

        #region Methodes UIFormProxy

        /// <summary>
        /// Booléen testUiFormProxy
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }

        #endregion

        /// <summary>
        /// Méthode permettant d'obtenir le NotificationManager.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use and set to listen to no message type; this module only
                // sends notifications.
                if (_notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                    this._notificationManager.TypesMessageAEcouter = LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.None;
                }

                return this._notificationManager;
            }
        }

        /// <summary>
        /// NotificationManager
        /// </summary>
        private NotificationManager _notificationManager = null;

        public void TraiterMessagesRecus()
        {
        }

        public bool ControlerVentilationStocksAppros(VirmtMvtSurCptContexte contexte)
        {
            bool res = true;

            // Charger les mouvements dont les écritures contiennent des infos statistiques pointant sur des stocks ou appros.
            List<Guid> mouvementsId = contexte.ListeMouvementsId;

            BusinessResult<bool> existenceInfosStatistiques = ServiceProviderHelper<IVirementCompteService>.Instance.ControlerExisteVentilationStocksAppros(
                EntreeComptaUIContext.GetContext(this).DossierId, mouvementsId);

            // A failed check shows its violations and blocks the transfer.
            if (!existenceInfosStatistiques.IsSuccess)
            {
                CheckBusinessResult(existenceInfosStatistiques);
                return false;
            }

            // Si il existe des infos statistiques, afficher un message suivant l'action de l'utilisateur pour :
            // soit virer les mouvements dont les écritures contiennent des infos statistiques pointant sur des stocks ou appros.
            // soit annuler.
            BusinessResult brVirementStocksAppros = new BusinessResult();
            // Existing stock or supply statistics block the transfer; the user is only shown the
            // message.
            if (existenceInfosStatistiques.Value)
            {
                res = false;

                // Indiquer à l'utilisateur que des écritures contiennent des infos statistiques pointant sur des stocks ou appros.
                brVirementStocksAppros.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.MessageControlerVentilationStocksAppros"));

                this.CheckBusinessResult(brVirementStocksAppros);
            }

            return res;
        }
    }
}

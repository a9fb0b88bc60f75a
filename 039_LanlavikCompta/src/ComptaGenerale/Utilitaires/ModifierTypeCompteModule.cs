/*
 * Drives a screen that changes the account type (general, auxiliary, centralisateur) of accounts
 * the user picks from a list. The constructor wires the save, default-value, list-filter,
 * type-change and lookup events. OnInitialized then creates the edited entity and loads every
 * account of the dossier's default exercise into CurrentEntity.ListeComptes, which all later
 * handlers search by Id. The chosen source type filters that list and is hidden from the
 * target-type lookup. On save, the selected rows are mapped back to accounts and checked by
 * ModifierTypeCompteUIRules; after confirmation each account is retyped and saved, and a treatment
 * report is stored and shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ModifierTypeCompte;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.UIRules;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Module de modification de type compte.
    /// </summary>
    public class ModifierTypeCompteModule : UIItemModule<ModifierTypeCompteUI, ModifierTypeCompteUIView>
    {
        #region Champs
        /// <summary>
        /// Propriété de vue du message indiquant le nombre de comptes à recodifier.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ModifierTypeCompteUI>>.ViewValueProperty<ModifierTypeCompteModule, String> MessageComptesARecodifierVVPProperty = new ViewBase<ItemOfEntity<ModifierTypeCompteUI>>.ViewValueProperty<ModifierTypeCompteModule, String>("MessageComptesARecodifierVVP");
        #endregion

        #region Constructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ModifierTypeCompteModule"/>.
        /// </summary>
        public ModifierTypeCompteModule()
            : base()
        {
            //Enregistrement des événements
            Manager.SaveExecuted += Manager_SaveExecuted;

            //Events Instance
            ModifierTypeCompteUIView.ModifierTypeCompteUIViewInstance.SetDefaultValues += ModifierTypeCompteUIViewInstance_SetDefaultValues;

            //Events Properties
            ModifierTypeCompteUIView.ListeComptesProperty.PreviewFilter += ListeComptesProperty_PreviewFilter;
            // Changing the source type must clear the chosen target type and re-run the list
            // filter, which both depend on it.
            ModifierTypeCompteUIView.SelectionTypeCompteProperty.Changed += SelectionTypeCompteProperty_Changed;

            //Lookup Events
            TypeCompteFiltreLookupModule.LookupEvents[ModifierTypeCompteUIView.NouveauTypeCompteProperty].Initialize += TypeCompteFiltreLookup_Initialize;
            // The centralisateur account lookup is configured by
            // ModifierTypeCompteModule_Initialize whenever it opens for
            // CompteCentralisateurIdProperty.
            CompteLookupModule.LookupEvents[ModifierTypeCompteUIView.CompteCentralisateurIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(ModifierTypeCompteModule_Initialize);
        }
        #endregion
        #region Propriétés

        /// <summary>
        /// Gestionnaire des exercices.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                // The provider is resolved through InstanceFor on every read rather than kept in a
                // field.
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Gestionnaire des comptes.
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            get
            {
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid DossierId
        {
            get
            {
                // Read from the context tied to this module, the same source IdDossier reads.
                return UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            }
        }

        /// <summary>
        /// Domain id of the module's context, passed to the treatment report on save.
        /// </summary>
        public Int32 DomaineId
        {
            get
            {
                return UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;
            }
        }

        /// <summary>
        /// Dossier code of the module's context, used to create the treatment report on save.
        /// </summary>
        public String CodeDossier
        {
            get
            {
                return UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeDossier;
            }
        }

        public Guid IdDossier
        {
            get
            {
                return UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
            }
        }

        /// <summary>
        /// Identifiant de l'exercice courant.
        /// </summary>
        public Guid exerciceParDefautId
        {
            get
            {
                // Default exercise of the current dossier, the exercise from which accounts and
                // lookup entries are loaded.
                return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Initialise le lookup comptes.
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement.</param>
        /// <param name="e">Paramètres de l'évènement.</param>
        private void ModifierTypeCompteModule_Initialize(Object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The lookup searches the dossier, domain and default exercise of the default context,
            // the same scope ChargerListeComptes uses.
            e.Params.Filtres.FiltreCompte.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.Filtres.FiltreCompte.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            // Only centralisateur accounts can be picked, and creating an account from the lookup
            // is turned off.
            e.Params.FiltrePersoLookup = c => c.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseCreationManuelle = false;
            e.Params.ActiverGestionEtalon = false;
        }

        /// <summary>
        /// Initialise le filtre pour le lookup Type Compte.
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement.</param>
        /// <param name="e">Paramètres de l'évènement.</param>
        private void TypeCompteFiltreLookup_Initialize(object sender, InitializeLookupModuleEventArgs<TypeCompteFiltreLookupParams> e)
        {
            ModifierTypeCompteUIView view = sender as ModifierTypeCompteUIView;
            // Hides the source type in the target-type lookup, so an account cannot be converted
            // to the type it already has.
            e.Params.TypeCompteACacher = view.SelectionTypeCompte;
        }

        /// <summary>
        /// Définit les valeurs par défaut.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private void ModifierTypeCompteUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ModifierTypeCompteUI, ModifierTypeCompteUIView> e)
        {
            // A new entity starts with General as the source type and no target type, so the save
            // rules have nothing to apply until one is chosen.
            e.NewEntity.SelectionTypeCompte = TypeCompte.General;
            e.NewEntity.NouveauTypeCompte = null;
        }

        /// <summary>
        /// Utilisée lors de l'initialisation du contrôle.
        /// </summary>
        public override void OnInitialized()
        {
            // The entity must be assigned to CurrentEntity before ChargerListeComptes, which
            // writes its result into CurrentEntity.ListeComptes; the empty list keeps later Find
            // calls working if loading fails.
            this.Manager.Add();
            ModifierTypeCompteUI entity = new ModifierTypeCompteUI() { ListeComptes = new List<Compte>() };
            this.CurrentEntity = entity;
            ChargerListeComptes();
            OnRequery(entity);
        }

        /// <summary>
        /// Retourne et défénit si le filtre de selection du compte centralisateur doit apparaître.
        /// </summary>
        [DependOn("CurrentItem.NouveauTypeCompte")]
        public Visibility AffichageSelectionCompteCentralisateur
        {
            get
            {
                // The centralisateur selector is shown only when the target type is Auxiliaire,
                // since only then is a CompteCentralisateurId used on save.
                return CurrentItem.NouveauTypeCompte == TypeCompte.Auxiliaire ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Retourne et défénit si le message sur le fait que un compte auxiliaire est dans la liste doit apparaître.
        /// </summary>
        [DependOn("CurrentItem.SelectionTypeCompte")]
        public Visibility AffichageMessageCompteAuxiliaires
        {
            get
            {
                if (CurrentItem.SelectionTypeCompte == TypeCompte.Auxiliaire)
                {
                    // Collects auxiliary accounts from all loaded accounts, not only the selected
                    // ones.
                    List<Compte> listeCompteAuxiliaire = CurrentEntity.ListeComptes.FindAll(c => c.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire);

                    if (listeCompteAuxiliaire != null && listeCompteAuxiliaire.HasElement())
                    {
                        // The rule checks these accounts against the dossier's account number
                        // length (TailleNumeroCompte).
                        BusinessResult<Boolean> VerifierComptePourAffichageResult = ModifierTypeCompteUIRules.VerifierComptePourAffichage(listeCompteAuxiliaire, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                        // The warning appears only when the check succeeds and returns false; a
                        // failed check shows its messages through CheckBusinessResult and leaves
                        // the warning collapsed.
                        if (CheckBusinessResult(VerifierComptePourAffichageResult) && !VerifierComptePourAffichageResult.Value)
                        {
                            return Visibility.Visible;
                        }
                    }
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Message indiquamt le nombre de comptes à recodifier.
        /// </summary>
        public String MessageComptesARecodifierVVP
        {
            get
            {
                // The getter always rebuilds the text from the resource, with TailleNumeroCompte
                // as its format argument.
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.ModifierTypeCompteForm.MessageComptesARecodifier", CultureInfo.CurrentUICulture, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            }
            set
            {
                SetValue(MessageComptesARecodifierVVPProperty, value);
            }
        }

        /// <summary>
        /// Méthode obtenant la liste des comptes généraux et auxiliaires existants dont la taille est supérieur à une certaine valeur.
        /// </summary>
        private void ChargerListeComptes()
        {
            // Loads accounts at NiveauContenuCompte.All, so ListeComptes holds the full account
            // data that is later saved.
            BusinessResult<List<Compte>> chargerListeCompteResult = CompteServiceManager.ChargerListeCompte(new FiltreCompte()
            {
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine
            },
            NiveauContenuCompte.All);

            // On failure the messages are shown and ListeComptes keeps its previous value, the
            // empty list set in OnInitialized.
            if(CheckBusinessResult(chargerListeCompteResult))
            {
                this.CurrentEntity.ListeComptes = chargerListeCompteResult.Value;
            }
        }

        /// <summary>
        /// Permet de filtrer la liste des comptes pour le NouveauTypeCompte sélectionné.
        /// </summary>
        /// <param name="sender">Emeteur de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void ListeComptesProperty_PreviewFilter(object sender, PreviewFilterEventArgs<CompteView> e)
        {
            // Each view row is matched to its loaded account by Id; if none matches, null is
            // passed to FiltrerCompte.
            Compte compte = this.CurrentEntity.ListeComptes.Find(c => GuidHelper.IsEqual(c.Id, e.EntityView.Id));

            // Whether the row is shown depends on the source type and the account number length,
            // so rows are filtered again when SelectionTypeCompte changes.
            e.Accept = ModifierTypeCompteUIRules.FiltrerCompte(this.CurrentItem.SelectionTypeCompte, compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
        }


       /// <summary>
        /// Réinitialiser le NouveauTypeCompte et le ListeComptes lors de la modification du SelectionTypeCompte.
        /// </summary>
        /// <param name="sender">Emeteur de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void SelectionTypeCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModifierTypeCompteUI, ModifierTypeCompteUIView, TypeCompte> e)
        {
            // A target type chosen earlier could now equal the new source type, which the target
            // lookup would hide, so it is cleared.
            CurrentItem.NouveauTypeCompte = null;
            // Refreshing the list runs ListeComptesProperty_PreviewFilter again with the new
            // source type.
            e.EntityView.ListeComptes.Refresh();
        }

        /// <summary>
        /// Méthode contenant les traitement lorsque l'on sauvegarde les informations de ce module
        /// </summary>
        /// <param name="sender">Emetteur de l'événement</param>
        /// <param name="e">Evenement ExecutedEventArgs</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult resultMessage = new BusinessResult();

            //Enregistrement des comptes à modifier
            List<Compte> listeComptesAModifier = new List<Compte>();
            // Selected rows are views; each is mapped back to its loaded Compte by Id, and rows
            // with no loaded account are left out.
            foreach (CompteView compteView in CurrentItem.ListeComptes.SelectedItems)
            {
                Compte compte = CurrentEntity.ListeComptes.Find(c => GuidHelper.IsEqual(c.Id, compteView.Id));
                if (compte != null)
                {
                    listeComptesAModifier.Add(compte);
                }
            }

            // Ids of the centralisateur accounts that auxiliary accounts of the dossier belong to,
            // needed by VerifierExecution.
            BusinessResult<List<Guid>> listeIdCompteCentralisateurResult = ServiceProviderHelper<ICompteService>.Instance.ChargerListeIdCptCentralisateurDeCompteAuxiliaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // Null when no centralisateur was chosen or its Id is not in the loaded list; the
            // report comment then uses the AucunCompteCentralisateur text.
            Compte compteCentralisateur = this.CurrentEntity.ListeComptes.Find(c => c.Id.Equals(this.CurrentEntity.CompteCentralisateurId));
            // When loading the controlling account ids fails, VerifierExecution is skipped, and
            // the failure is merged into resultMessage, so IsSuccess is false in that case.
            resultMessage.Merge(listeIdCompteCentralisateurResult);
            if (listeIdCompteCentralisateurResult.IsSuccess)
            {
                // Checks the source and target types, the selected accounts and the chosen
                // centralisateur against TailleRadicalTiers and the loaded centralisateur ids.
                BusinessResult isTypeCompteModifiableResult = ModifierTypeCompteUIRules.VerifierExecution(this.CurrentEntity.SelectionTypeCompte, this.CurrentEntity.NouveauTypeCompte, listeComptesAModifier, compteCentralisateur, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers, listeIdCompteCentralisateurResult.Value);
                resultMessage.Merge(isTypeCompteModifiableResult);
            }

            // Shows the merged messages of both checks before deciding whether to go on.
            CheckBusinessResult(resultMessage);

            if (resultMessage.IsSuccess)
            {
                // Any answer other than OK sets e.Success to false, so the save is reported as not
                // done.
                MessageBoxResult result = DialogBox.Confirm("ComptaGenerale.Utilitaires.ModifierTypeCompteForm.MessageConfirmerModificationTypeCompte");

                if (result == MessageBoxResult.OK)
                {
                    // The same Compte objects passed here are the ones saved one by one below.
                    CompteRules.ModifierTypeCompte(this.CurrentEntity.NouveauTypeCompte.Value, listeComptesAModifier, this.CurrentEntity.CompteCentralisateurId);

                    // The report is opened before any account is saved and closed afterwards with
                    // the overall state.
                    TreatmentReport rapport = RapportTraitementHelper.Creer(DomaineId, CodeDossier, UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.ModifierTypeCompteForm.RapportTraitementTitle", CultureInfo.CurrentUICulture), Environment.MachineName, EnumTreatmentType.ModifierTypeCompte, null);

                    // Starts as Success and turns to Error for good at the first failed save. For
                    // example, with three accounts where the second fails, the state ends as Error
                    // and the builder lists the first and third account codes.
                    TreatmentState resultTraitement = TreatmentState.Success;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    bool isModif = false;

                    // Ids of the dossier's open exercises, passed to every account save.
                    BusinessResult<List<Guid>> listeExoIdResult = DonnerListeIdExercicesOuverts();
                    CheckBusinessResult(listeExoIdResult); 
                    foreach (Compte compte in listeComptesAModifier)
                    {
                        // Each account is saved at NiveauContenuCompte.Base; a failure is shown
                        // and the loop goes on with the next account.
                        BusinessResult result2 = ServiceProviderHelper<ICompteService>.Instance.EnregistrerCompte(NiveauContenuCompte.Base, compte, null, listeExoIdResult.Value);

                        CheckBusinessResult(result2);

                        if (result2.IsSuccess == false)
                        {
                            resultTraitement = TreatmentState.Error;
                        }
                        else
                        {
                            isModif = true;
                            builder.Append(compte.CompteInfosBase.Compte);
                            builder.AppendLine();
                        }
                    }

                    // The account cache is invalidated only when at least one save succeeded.
                    if (isModif)
                    {
                                CompteDataProvider.InvaliderCache();
                    }

                    // Format arguments of the report comment, in order: source type, target type,
                    // centralisateur code or its placeholder text, and the saved account codes,
                    // one per line.
                    object[] parametres = new object[] { this.CurrentEntity.SelectionTypeCompte, this.CurrentEntity.NouveauTypeCompte, compteCentralisateur == null ? ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.ModifierTypeCompteForm.AucunCompteCentralisateur", CultureInfo.CurrentUICulture) : compteCentralisateur.CompteInfosBase.Compte, builder };

                    String commentaire = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.ModifierTypeCompteForm.CommentaireRapportTraitement", CultureInfo.CurrentUICulture, parametres);

                    // The report stores its comment as a character array.
                    rapport.Comment = commentaire.ToCharArray();
                    RapportTraitementHelper.TerminerRapport(rapport, resultTraitement);

                    TreatmentReportParameters parameters = new TreatmentReportParameters();

                    parameters.TreatmentReports = new List<TreatmentReport>();
                    parameters.TreatmentReports.Add(rapport);

                    BusinessResult operationResult = new BusinessResult();

                    // The response is disposed once its business result has been merged.
                    using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameters))
                    {
                        operationResult.Merge(response.Br);
                    }

                    // The report detail dialog opens only when storing the report succeeded.
                    if (this.CheckBusinessResult(operationResult))
                    {
                        TreatmentDetailParameters treatmentDetailParameters = new TreatmentDetailParameters();
                        treatmentDetailParameters.TreatmentReport = rapport;
                        treatmentDetailParameters.TreatmentReport.TreatmentType = rapport.TreatmentType;
                        // The treatment type Id is set from the numeric value of
                        // ModifierTypeCompte, cast to Int16.
                        treatmentDetailParameters.TreatmentReport.TreatmentType.Id = (Int16)(EnumHelper.GetNumericValue(EnumTreatmentType.ModifierTypeCompte));

                        TreatmentDetailForm.ShowDialog(treatmentDetailParameters);
                    }
                }
                else
                {
                    e.Success = false;
                }
            }
            else
            {
                e.Success = false;
            }
        }

        /// <summary>
        /// Builds the list of open exercise ids of the module's dossier for the account saves.
        /// </summary>
        protected BusinessResult<List<Guid>> DonnerListeIdExercicesOuverts()
        {
            var resultat = new BusinessResult<List<Guid>>();
            // Asks the exercise provider only for exercises in the Ouvert state of this dossier.
            var resExo = this.ExerciceDataProvider.ChargerListeExercice(new FiltreExercice()
            {
                DossierId = this.DossierId,
                EtatExercice = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Ouvert
            });
            // Merging first carries any load failure into the result, even when no Value is
            // assigned below.
            resultat.Merge(resExo);
            // Value is set only when the load succeeds and returns at least one exercise;
            // otherwise it keeps the default of a new BusinessResult.
            if (resExo.IsSuccess
                && resExo.Value != null
                && resExo.Value.Count > 0)
            {
                // Keeps only the exercise Ids, in the order the provider returned them.
                resultat.Value = resExo.Value.Select(exo => exo.Id).ToList();
            }
            // Callers should check the result's success before relying on Value.
            return resultat;
        }

        #endregion
    }
}

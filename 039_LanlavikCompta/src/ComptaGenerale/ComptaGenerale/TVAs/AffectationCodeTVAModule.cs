/*
 * Runs the screen that assigns VAT codes to accounting entries over a chosen date range. When the
 * form is created, default values are filled in: the current folder, a date range taken either
 * from the folder's default exercise or from a VAT declaration passed through InitialiserContexte,
 * and the journals to exclude, read from the VAT preferences. The assignment command then follows
 * a fixed order. It checks the dates, then requires each exercise covering the start and end dates
 * to be open with no period flagged by PeriodeRules.EstPeriodeVise. It asks the user to confirm,
 * calls the declaration service and writes a text report into MessageResultat. When entries were
 * changed, a data-modified notification goes out through a lazily created NotificationManager. Two
 * further commands open the account VAT setup form and the VAT setup form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AffectationCodeTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

// ReSharper disable once CheckNamespace
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module du paramétrage de l'affectation des codes TVA
    /// </summary>
    public class AffectationCodeTVAModule : UIItemModule<ParamAffectationCodeTVA, AffectationCodeTVA.ParamAffectationCodeTVAView>, IContexteInitialiseur<ContexteDeclarationTVA>, INotificationModule
    {
        /// <summary>
        /// Chemin de la racine des resources
        /// </summary>
        private const string _racineRessources = "ComptaGenerale.ComptaGenerale.TVAs.AffectationCodeTVAForm.";

        /// <summary>
        /// Propriété membre du ViewModel <see cref="AffectationCodeTVAModule.MessageResultat"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewValueProperty<AffectationCodeTVAModule, string> MessageResultatProperty =
            new ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewValueProperty<AffectationCodeTVAModule, string>("MessageResultat");

        /// <summary>
        /// Propriété membre du ViewModel <see cref="AffectationCodeTVAModule.AffecterCodeTVACommand"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule> AffecterCodeTVACommandProperty =
            new ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule>("AffecterCodeTVACommand", AffecterCodeTVACommandProperty_Execute);

        /// <summary>
        /// Propriété membre du ViewModel <see cref="AffectationCodeTVAModule.ParamTVAAssoCptCommand"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule> ParamTVAAssoCptCommandProperty =
            new ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule>("ParamTVAAssoCptCommand", ParamTVAAssoCptCommandProperty_Execute);

        /// <summary>
        /// Type de droit sur la fonction paramétrage des TVA pour la déclaration de TVA
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewValueProperty<AffectationCodeTVAModule, RightType?> RightTypeAfficherParamTVAProperty =
            new ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewValueProperty<AffectationCodeTVAModule, RightType?>("RightTypeAfficherParamTVA");

        /// <summary>
        /// Propriété membre du ViewModel <see cref="AffectationCodeTVAModule.AfficherParamTVACommand"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule> AfficherParamTVACommandProperty =
            new ViewBase<ItemOfEntity<ParamAffectationCodeTVA>>.ViewCommandProperty<AffectationCodeTVAModule>("AfficherParamTVACommand", AfficherParamTVACommandProperty_Execute);

        /// <summary>
        /// Created on first access to NotificationManager. It stays null until the assignment
        /// reports modified entries or something else reads that property.
        /// </summary>
        private NotificationManager _notificationManager = null;

        /// <summary>
        /// Constructeur
        /// </summary>
        public AffectationCodeTVAModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The handlers are attached to the view's static property descriptions. All four date
            // properties share DateProperty_Changed, so editing any one of them clears the
            // violations left by the previous validation.
            ParamAffectationCodeTVAView.ParamAffectationCodeTVAViewInstance.SetDefaultValues += this.ParamAffectationCodeTVAViewInstance_SetDefaultValues;
            ParamAffectationCodeTVAView.DateDebutEcritureProperty.Changed += this.DateProperty_Changed;
            ParamAffectationCodeTVAView.DateFinEcritureProperty.Changed += this.DateProperty_Changed;
            ParamAffectationCodeTVAView.DateDebutCreationEcritureProperty.Changed += this.DateProperty_Changed;
            ParamAffectationCodeTVAView.DateFinCreationEcritureProperty.Changed += this.DateProperty_Changed;
        }

        /// <summary>
        /// Appelé après initialisation
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialisation runs first so that Manager is ready before Add puts an item
            // on the screen for the user to edit.
            base.OnInitialized();
            this.Manager.Add();
            // Stores the user's right on the composite VAT-code setup function, so the view can
            // expose this module's AfficherParamTVACommand according to that right.
            this.RightTypeAfficherParamTVA = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Composites.ParametresCodesTVAHorsPartenaire);
        }

        /// <summary>
        /// Contexte de dossier courant
        /// </summary>
        public ContextDossierCourant ContextDossierCourant
        {
            // Resolved through InstanceFor on every read rather than cached in a field, so each
            // use sees the instance the module currently provides.
            get { return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
        }

        /// <summary>
        /// Contexte de déclaration de TVA
        /// </summary>
        public ContexteDeclarationTVA contexteDeclTva
        {
            // Stays null when the screen is opened without a declaration. In that case
            // ParamAffectationCodeTVAViewInstance_SetDefaultValues takes the dates from the
            // folder's default exercise instead of from the declaration.
            get;
            set;
        }

        /// <summary>
        /// Message résultat
        /// </summary>
        public string MessageResultat
        {
            // Holds the full text report, which is rebuilt on each run rather than appended to.
            get { return this.GetValue(MessageResultatProperty); }
            set { this.SetValue(MessageResultatProperty, value); }
        }

        /// <summary>
        /// Commande de l'affectation du code TVA
        /// </summary>
        public ViewCommand AffecterCodeTVACommand
        {
            get { return this.GetValue(AffecterCodeTVACommandProperty); }
        }

        /// <summary>
        /// Méthode appelée lors de l'execution de la commande <see cref="AffectationCodeTVAModule.AffecterCodeTVACommand"/>
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments de la commande</param>
        private static void AffecterCodeTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AffectationCodeTVAModule> e)
        {
            // Starts empty. If the exercise check fails or the user does not confirm, this empty
            // text is what replaces the previous report.
            StringBuilder messageResultat = new StringBuilder();

            // The entity being edited, not the committed one, so validation and the service both
            // see the values currently typed in.
            ParamAffectationCodeTVA ParamAffectationCodeTVAModifie = e.EntityView.CurrentItem.UpdatingEntity;
            // If the date validation fails, the method does nothing more and MessageResultat keeps
            // its earlier content. The violations are reported by CheckBusinessResult instead.
            if (e.EntityView.CheckBusinessResult(ValiderDonnees(ParamAffectationCodeTVAModifie)))
            {
                if (e.EntityView.CheckBusinessResult(VerifierPresenceExoVise(e.EntityView.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description), e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description), ParamAffectationCodeTVAModifie)))
                {
                    // Only an OK answer runs the assignment. Any other answer leaves the report
                    // empty.
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString(_racineRessources + "ValidationTraitement")) == MessageBoxResult.OK)
                    {
                        messageResultat = TraiterAffectation(e.EntityView);
                    }
                }

                // Assigned after TraiterAffectation returns, so the final report overwrites the
                // start header that TraiterAffectation pushed to the view earlier.
                e.EntityView.MessageResultat = messageResultat.ToString();
            }
        }

        /// <summary>
        /// Méthode du traitement de l'affectation
        /// </summary>
        /// <param name="module">Module</param>
        /// <returns>StringBuilder avec le messages de resultat</returns>
        private static StringBuilder TraiterAffectation(AffectationCodeTVAModule module)
        {
            StringBuilder messageResultat = new StringBuilder();
            // The start header, with the current date and time, is built and shown on the module
            // before the long service call, so the user sees the run begin.
            messageResultat.AppendFormatLine(ApplicationResources.Instance.GetString(_racineRessources + "TraitementCommence"), DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
            messageResultat.AppendLine(ApplicationResources.Instance.GetString(_racineRessources + "LigneSeparation"));
            module.MessageResultat = messageResultat.ToString();

            BusinessResult<ResultatAffectationCodeTVA> resultatAffectationCodeTVA;

            // The wait status is switched off in finally, so the UI leaves its busy state even if
            // the service call throws. The exception itself still goes up to the caller.
            Wait.EnableWaitStatus();
            try
            {
                // The whole computation runs in the declaration service. This method only turns
                // the returned result into report text.
                resultatAffectationCodeTVA = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.AffecterCodeTVA(module.CurrentItem.UpdatingEntity);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            // When the service returns no value, the count of modified entries is printed as "0",
            // so the end line always has a number.
            messageResultat.AppendFormatLine(ApplicationResources.Instance.GetString(_racineRessources + "TraitementTermine"), DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), resultatAffectationCodeTVA.Value != null ? resultatAffectationCodeTVA.Value.NbEcrituresModifiees.ToString(CultureInfo.CurrentCulture) : "0");

            messageResultat.AppendLine(ApplicationResources.Instance.GetString(_racineRessources + "LigneSeparation"));

            // The detail sections are written only when a value came back. Violations are handled
            // separately below, so a run can report both partial details and errors.
            if (resultatAffectationCodeTVA.Value != null)
            {
                // Other screens are told that data changed only when at least one entry was
                // actually modified. A run that changes nothing sends no notification.
                if (resultatAffectationCodeTVA.Value.NbEcrituresModifiees > 0)
                {
                    module.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.DonneesModifiees);
                    module.NotificationManager.EnvoyerMessages();
                }

                if (!resultatAffectationCodeTVA.Value.ListeComptesErreur.IsNullOrEmpty())
                {
                    string messageComptesEnErreur;
                    // The singular or plural heading is chosen from NbEcrituresErreur, not from
                    // the size of the account list. For example, 3 gives the plural text formatted
                    // with "3", while 1 or 0 gives the singular text.
                    if (resultatAffectationCodeTVA.Value.NbEcrituresErreur > 1)
                    {
                        messageComptesEnErreur = ApplicationResources.Instance.GetString(_racineRessources + "ComptesEnErreur", resultatAffectationCodeTVA.Value.NbEcrituresErreur.ToString(CultureInfo.CurrentCulture));
                    }
                    else
                    {
                        messageComptesEnErreur = ApplicationResources.Instance.GetString(_racineRessources + "CompteEnErreur");
                    }

                    messageResultat.AppendLine(messageComptesEnErreur);
                    foreach (string valeurMessageResultat in resultatAffectationCodeTVA.Value.ListeComptesErreur)
                    {
                        messageResultat.AppendLine(valeurMessageResultat);
                    }
                }

                if (!resultatAffectationCodeTVA.Value.DetailEcrituresAvecPlusDeTVAQueDeHT.IsNullOrEmpty())
                {
                    string messageEcrituresAvecPlusDeTvaQueDeHt;
                    // Here the heading follows the list size. Two detail lines give the plural
                    // text with the count 2, and one line gives the singular text.
                    if (resultatAffectationCodeTVA.Value.DetailEcrituresAvecPlusDeTVAQueDeHT.Count > 1)
                    {
                        messageEcrituresAvecPlusDeTvaQueDeHt = ApplicationResources.Instance.GetString(_racineRessources + "EcrituresAvecPlusDeTvaQueDeHt", resultatAffectationCodeTVA.Value.DetailEcrituresAvecPlusDeTVAQueDeHT.Count);
                    }
                    else
                    {
                        messageEcrituresAvecPlusDeTvaQueDeHt = ApplicationResources.Instance.GetString(_racineRessources + "EcritureAvecPlusDeTvaQueDeHt");
                    }

                    messageResultat.AppendLine(messageEcrituresAvecPlusDeTvaQueDeHt);
                    foreach (string valeurMessageResultat in resultatAffectationCodeTVA.Value.DetailEcrituresAvecPlusDeTVAQueDeHT)
                    {
                        messageResultat.AppendLine(valeurMessageResultat);
                    }
                }

                if (!resultatAffectationCodeTVA.Value.DetailMouvementsFusionnes.IsNullOrEmpty())
                {
                    string messageEcrituresFusionnes;
                    // Merged movements always get the same heading, whatever their number,
                    // followed by one line per detail string.
                    messageEcrituresFusionnes = ApplicationResources.Instance.GetString(_racineRessources + "MouvementsFusionnes");

                    messageResultat.AppendLine(messageEcrituresFusionnes);
                    foreach (string valeurMessageResultat in resultatAffectationCodeTVA.Value.DetailMouvementsFusionnes)
                    {
                        messageResultat.AppendLine(valeurMessageResultat);
                    }
                }
            }

            // Every violation message is appended after the detail sections, one line each, under
            // a shared error heading.
            if (!resultatAffectationCodeTVA.IsSuccess)
            {
                messageResultat.AppendLine(ApplicationResources.Instance.GetString(_racineRessources + "ErreursTraitement"));

                foreach (BusinessViolation violation in resultatAffectationCodeTVA.AllViolations())
                {
                    messageResultat.AppendLine(violation.Message);
                }
            }

            return messageResultat;
        }

        /// <summary>
        /// Méthode permettant de savoir si l'exercice de l'une des lignes d'en-tête est actif.
        /// </summary>
        /// <param name="periodeDateProvider">Provider Période de date</param>
        /// <param name="exerciceDataProvider">Provider Exercice de date</param>
        /// <param name="entite">Entité de la modification</param>
        /// <returns>BusinessResult vérifiant si l'exercice est actif</returns>
        private static BusinessResult VerifierPresenceExoVise(PeriodeDataProvider periodeDateProvider, ExerciceDataProvider exerciceDataProvider, ParamAffectationCodeTVA entite)
        {
            // Builds the list of exercises that cover the start and end dates, then loads each
            // one's periods. Any period for which PeriodeRules.EstPeriodeVise is true blocks the
            // assignment.
            BusinessResult resultat = new BusinessResult();
            List<Exercice> listeExos = new List<Exercice>();

            // The list is filled as a side effect of the search. It is empty if the search fails
            // at the start date.
            resultat.Merge(RechercherExercicesCandidats(exerciceDataProvider, entite, listeExos));

            if (resultat.IsSuccess)
            {
                foreach (Exercice exo in listeExos)
                {
                    BusinessResult<List<Periode>> brPeriode = periodeDateProvider.ChargerListePeriodeExercice(exo.DossierId, exo.Id);
                    resultat.Merge(brPeriode);

                    // A failed or empty period load skips that exercise. A failed load is still
                    // merged into the result, so the final result reports it.
                    if (resultat.IsSuccess && !brPeriode.Value.IsNullOrEmpty())
                    {
                        foreach (Periode periode in brPeriode.Value)
                        {
                            // Testing resultat.IsSuccess stops after the first matching period.
                            // For example, if exercises A and B both contain such periods, only
                            // one error is raised, naming A's CodeAlpha. B's periods are still
                            // loaded but no longer tested.
                            if (resultat.IsSuccess && PeriodeRules.EstPeriodeVise(periode))
                            {
                                resultat.AddError(BusinessErrorKindsCompta.TVA.AffectationImpossibleExoVise, TVAErrorsCodes.AffectationImpossibleExoVise, exo.CodeAlpha);
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Looks up the exercise for the start date, and for the end date only if the start date
        /// succeeded. When both dates fall in the same exercise, the list ends up holding it once.
        /// </summary>
        private static BusinessResult RechercherExercicesCandidats(ExerciceDataProvider exerciceDataProvider, ParamAffectationCodeTVA entite, List<Exercice> listeExos)
        {
            BusinessResult resultat = new BusinessResult();

            resultat.Merge(RechercherAjouterExerciceInternal(exerciceDataProvider, entite.DossierId, entite.DateDebutEcriture, listeExos));
            if (resultat.IsSuccess)
            {
                resultat.Merge(RechercherAjouterExerciceInternal(exerciceDataProvider, entite.DossierId, entite.DateFinEcriture, listeExos));
            }

            return resultat;
        }

        /// <summary>
        /// Returns the typed result as a plain BusinessResult. Its errors tell the caller whether
        /// the date has an exercise and whether that exercise is open.
        /// </summary>
        private static BusinessResult RechercherAjouterExerciceInternal(ExerciceDataProvider exerciceDataProvider, Guid dossierId, DateTime date, List<Exercice> listeExos)
        {
            BusinessResult<Exercice> brExo = exerciceDataProvider.ChargerExerciceParDate(dossierId, date);

            if (brExo.IsSuccess)
            {
                // A date with no matching exercise in the folder is rejected with the same error
                // as a date in an exercise that is not open.
                if (brExo.Value == null)
                {
                    brExo.AddError(BusinessErrorKindsCompta.TVA.DateSurExoActif, TVAErrorsCodes.DateSurExoActif);
                }
                else
                {
                    // An exercise already in the list, compared with Object.Equals, is neither
                    // added again nor checked again. The open-state test therefore runs once per
                    // distinct exercise.
                    if (listeExos.Count == 0 || !listeExos.Any(e => Object.Equals(e, brExo.Value)))
                    {
                        // Only an exercise in the Ouvert state is kept. Any other state adds the
                        // error to brExo, which the caller merges.
                        if (brExo.Value.EtatExerciceId == EtatExercice.Ouvert)
                        {
                            listeExos.Add(brExo.Value);
                        }
                        else
                        {
                            brExo.AddError(BusinessErrorKindsCompta.TVA.DateSurExoActif, TVAErrorsCodes.DateSurExoActif);
                        }
                    }
                }
            }

            return brExo;
        }

        /// <summary>
        /// Commande du paramétrage des TVA associées aux comptes
        /// </summary>
        public ViewCommand ParamTVAAssoCptCommand
        {
            get { return this.GetValue(ParamTVAAssoCptCommandProperty); }
        }

        /// <summary>
        /// Méthode appelée lors de l'execution de la commande <see cref="AffectationCodeTVAModule.ParamTVAAssoCptCommand"/>
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments de la commande</param>
        private static void ParamTVAAssoCptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AffectationCodeTVAModule> e)
        {
            // Opens the account VAT setup form through its proxy. The entity being edited is not
            // passed to it.
            SaisiePlanComptableTVAFormProxy.Instance.Show();
        }

        /// <summary>
        /// Droit de la vérification fonctionnelle "Paramétrage codes TVA" de la déclaration de TVA
        /// </summary>
        public RightType? RightTypeAfficherParamTVA
        {
            // Null or a RightType value, as returned for the function when the module was
            // initialised.
            get { return this.GetValue(RightTypeAfficherParamTVAProperty); }
            set { this.SetValue(RightTypeAfficherParamTVAProperty, value); }
        }

        /// <summary>
        /// Commande d'affichage du paramétrage de la TVA
        /// </summary>
        public ViewCommand AfficherParamTVACommand
        {
            get { return this.GetValue(AfficherParamTVACommandProperty); }
        }

        /// <summary>
        /// Méthode appelée lors de l'execution de la commande <see cref="AffectationCodeTVAModule.AfficherParamTVACommand"/>
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments de la commande</param>
        private static void AfficherParamTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AffectationCodeTVAModule> e)
        {
            // Opens the VAT setup form through its proxy, without passing the current entity.
            ParametrageTVAFormProxy.Instance.Show();
        }

        /// <summary>
        /// Méthode SetDefaultValue des propriété DateDebutEcriture et DateFinEcriture
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments de la modif</param>
        private void ParamAffectationCodeTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamAffectationCodeTVA, AffectationCodeTVA.ParamAffectationCodeTVAView> e)
        {
            // The exclusion list is created here so that the AddRange call further down always has
            // a list to add to.
            e.NewEntity.ListeCodesJournauxAExclure = new List<string>();
            e.NewEntity.DossierId = this.ContextDossierCourant.DossierCourant.Id;

            // Without a declaration context, the period comes from the folder's default exercise
            // dates. Otherwise it comes from the declaration identified by the context.
            if (contexteDeclTva == null)
            {
                e.NewEntity.DateDebutEcriture = this.ContextDossierCourant.DateDebutExerciceParDefaut;
                e.NewEntity.DateFinEcriture = this.ContextDossierCourant.DateFinExerciceParDefaut;
            }
            else
            {
                BusinessResult<DeclarationTVA> brDeclaration = this.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description).ChargerDeclaration(contexteDeclTva.Parametre.DossierId, contexteDeclTva.Parametre.DeclarationTVAId);

                // If loading the declaration fails, or returns no declaration, the two writing
                // dates are left as they are on the new entity.
                if (this.CheckBusinessResult(brDeclaration))
                {
                    if (brDeclaration.Value != null)
                    {
                        e.NewEntity.DateDebutEcriture = brDeclaration.Value.DateDebutDeclaration;
                        e.NewEntity.DateFinEcriture = brDeclaration.Value.DateDeclaration;
                    }
                }
            }

            // Clearing both creation dates makes ValiderDonnees skip the creation-date range check
            // until the user fills in both of them.
            e.NewEntity.DateDebutCreationEcriture = null;
            e.NewEntity.DateFinCreationEcriture = null;
            e.NewEntity.ProvenanceEcriture = ProvenanceEcriture.NonDefinie;

            // The preferences are read for the current folder through the entity view's module.
            // They supply the journals excluded from the assignment.
            BusinessResult<CO_PrefTVA> BrSynthese = e.EntityView.Module.InstanceFor<TVAPrefDataProvider>(TVAPrefDataProvider.Description).ChargerSynthese(this.ContextDossierCourant.DossierCourant.Id);

            if (this.CheckBusinessResult(BrSynthese))
            {
                if (BrSynthese.Value != null)
                {
                    String joursNonValides = BrSynthese.Value.ListeJnxExclusAffectation;

                    if (!String.IsNullOrEmpty(joursNonValides))
                    {
                        // Codes are upper-cased with the current culture and split on ';'. For
                        // example, "ach;vt" becomes ACH and VT, and a trailing ';' adds an empty
                        // entry.
                        e.NewEntity.ListeCodesJournauxAExclure.AddRange(joursNonValides.ToUpper(CultureInfo.CurrentCulture).Split(';'));
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser le contexte 
        /// </summary>
        /// <param name="contexte">Contexte défini à l'instanciation de la fenêtre</param>
        /// <exception cref="ArgumentNullException">Exception émise si un des paramètres contexte est null</exception>
        public void InitialiserContexte(ContexteDeclarationTVA contexte)
        {
            // The field is set before any check, so it keeps the context even when one of the
            // checks below throws. A null context is accepted and means the screen is not tied to
            // a declaration.
            this.contexteDeclTva = contexte;

            if (contexte != null)
            {
                // A non-null context must carry a Parametre whose declaration, folder and exercise
                // identifiers are all non-empty. Each missing value throws ArgumentNullException
                // naming "contexte".
                if (contexte.Parametre == null)
                {
                    throw new ArgumentNullException("contexte", "AffectationCodeTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre.DeclarationTVAId == Guid.Empty)
                {
                    throw new ArgumentNullException("contexte", "AffectationCodeTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre.DossierId == Guid.Empty)
                {
                    throw new ArgumentNullException("contexte", "AffectationCodeTVAModule.InitialiserContexte");
                }

                if (contexte.Parametre.ExerciceId == Guid.Empty)
                {
                    throw new ArgumentNullException("contexte", "AffectationCodeTVAModule.InitialiserContexte");
                }
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier la validité des données saisies
        /// </summary>
        /// <param name="entite">Entité sur laquelle la validation est exécutée.</param>
        private static BusinessResult ValiderDonnees(ParamAffectationCodeTVA entite)
        {
            BusinessResult resultat = new BusinessResult();

            // When the start date is after the end date, the same error is attached to both
            // properties, so both fields show the violation.
            if (DateHelper.IsGreaterThan(entite.DateDebutEcriture, entite.DateFinEcriture))
            {
                resultat.AddError<DateTime>(() => entite.DateDebutEcriture, BusinessErrorKindsCompta.TVA.DateFinSuperieureDateDebut, TVAErrorsCodes.DateFinSuperieureDateDebut);
                resultat.AddError<DateTime>(() => entite.DateFinEcriture, BusinessErrorKindsCompta.TVA.DateFinSuperieureDateDebut, TVAErrorsCodes.DateFinSuperieureDateDebut);
            }

            // The creation-date range is checked only when both bounds are set. A single bound, or
            // none at all, passes without error.
            if (entite.DateDebutCreationEcriture != null)
            {
                if (entite.DateFinCreationEcriture != null)
                {
                    if (DateHelper.IsGreaterThan(entite.DateDebutCreationEcriture, entite.DateFinCreationEcriture))
                    {
                        resultat.AddError<DateTime?>(() => entite.DateDebutCreationEcriture, BusinessErrorKindsCompta.TVA.DateFinSuperieureDateDebut, TVAErrorsCodes.DateFinSuperieureDateDebut);
                        resultat.AddError<DateTime?>(() => entite.DateFinCreationEcriture, BusinessErrorKindsCompta.TVA.DateFinSuperieureDateDebut, TVAErrorsCodes.DateFinSuperieureDateDebut);
                    }
                }
            }

            return resultat;
        }

        private void DateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamAffectationCodeTVA, AffectationCodeTVA.ParamAffectationCodeTVAView, DateTime?> e)
        {
            // Violations are cleared only when there are any. This removes stale errors from the
            // last validation as soon as a date is edited, without calling ClearBusinessResult
            // when nothing needs clearing.
            if (e.EntityView.HasViolations())
            {
                e.EntityView.ClearBusinessResult();
            }
        }

        #region INotificationModule Membres

        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use and set to listen to TypeMessageNotification.None, so this
                // module sends notifications but does not subscribe to any.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.None;
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Does nothing, which matches a manager that listens to no message type.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            //AucunTraitement
        }

        #endregion
    }
}

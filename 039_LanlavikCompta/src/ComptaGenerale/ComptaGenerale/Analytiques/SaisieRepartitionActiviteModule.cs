using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActivite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.Services;
using Lanlavik.Reflection;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Module pour la liste des RepartitionActivite
    /// </summary>
    public partial class SaisieRepartitionActiviteModule :
        UIListModule<RepartitionActiviteUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActivite.RepartitionActiviteUIView>
    {
        #region Constructeur

        /// <summary>
        /// Initialise la classe <see cref="SaisieRepartitionActiviteModule"/>
        /// </summary>
        public SaisieRepartitionActiviteModule()
        {
            ((UIModuleManager)this.Manager).PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            // Load, save and after-save handlers cooperate through _reloadAfterSaveExecuted; the
            // save handler must run before the after-save handler for the flag to be meaningful.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            ((UIModuleManager)this.Manager).SaveExecuted += Manager_SaveExecuted;
            ((UIModuleManager)this.Manager).AfterSaveExecuted += Manager_AfterSaveExecuted;

            // Changing validates before the value is applied and Changed fills label and axis
            // afterwards; both read the same CurrentItems, so duplicate detection sees the list
            // before the new value lands.
            RepartitionActiviteUIView.ActiviteARepartirIdProperty.Changing += ActiviteARepartirIdProperty_Changing;
            RepartitionActiviteUIView.ActiviteARepartirIdProperty.Changed += ActiviteARepartirIdProperty_Changed;

            // These are static view instances, so the subscription is shared by every module ever
            // constructed and is never removed here.
            RepartitionActiviteUIView.RepartitionActiviteUIViewInstance.SetDefaultValues += RepartitionActiviteUIViewInstance_SetDefaultValues;

            // Subscribing to the nested analytic view lets each new allocation inherit this
            // module's GererDecoupe preference.
            SaisieRepartitionAnalytiqueUIView.SaisieRepartitionAnalytiqueUIViewInstance.Initialized += SaisieRepartitionAnalytiqueUIViewInstance_Initialized;
        }

        /// <summary>
        /// Appelée lors du premier chargement du formulaire
        /// </summary>
        public override void OnInitialized()
        {
            // Dossier, exercice, axis and preference must be set before loading, because the load
            // query and default values read them.
            base.OnInitialized();

            this.InitialiserProprietes();

            // Triggers Manager_LoadExecuted with the properties just initialised.
            this.Manager.LoadExecutedDefault(this);
        }

        #endregion

        #region Propriétés PUBLIC

        /// <summary>
        /// Propriété AxeAnalytiqueId
        /// </summary>
        public readonly static ViewValueProperty<SaisieRepartitionActiviteModule, Guid> AxeAnalytiqueIdProperty = new ViewValueProperty<SaisieRepartitionActiviteModule, Guid>("AxeAnalytiqueId");

        /// <summary>
        /// Lance ou retourne l'identifiant de l'axe analytique
        /// </summary>
        public Guid AxeAnalytiqueId
        {
            get { return this.GetValue(AxeAnalytiqueIdProperty); }
            set { this.SetValue(AxeAnalytiqueIdProperty, value); }
        }

        /// <summary>
        /// Propriété DossierId
        /// </summary>
        public readonly static ViewValueProperty<SaisieRepartitionActiviteModule, Guid> DossierIdProperty = new ViewValueProperty<SaisieRepartitionActiviteModule, Guid>("DossierId");

        /// <summary>
        /// Lance ou retourne le DossierId
        /// </summary>
        public Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Propriété ExerciceId
        /// </summary>
        public readonly static ViewValueProperty<SaisieRepartitionActiviteModule, Guid> ExerciceIdProperty = new ViewValueProperty<SaisieRepartitionActiviteModule, Guid>("ExerciceId");

        /// <summary>
        /// Lance ou retourne l'Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId
        {
            get { return this.GetValue(ExerciceIdProperty); }
            set { this.SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Propriété ExerciceCodeAlpha
        /// </summary>
        public readonly static ViewValueProperty<SaisieRepartitionActiviteModule, string> ExerciceCodeAlphaProperty = new ViewValueProperty<SaisieRepartitionActiviteModule, string>("ExerciceCodeAlpha");

        /// <summary>
        /// Lance ou retourne le code alpha de l'exercice
        /// </summary>
        public string ExerciceCodeAlpha
        {
            get { return this.GetValue(ExerciceCodeAlphaProperty); }
            set { this.SetValue(ExerciceCodeAlphaProperty, value); }
        }

        /// <summary>
        /// Propriété GererDecoupe
        /// </summary>
        public readonly static ViewValueProperty<SaisieRepartitionActiviteModule, bool> GererDecoupeProperty = new ViewValueProperty<SaisieRepartitionActiviteModule, bool>("GererDecoupe");

        /// <summary>
        /// Lance ou retourne true si la préférence Gérer le Découpe ou pas
        /// </summary>
        public bool GererDecoupe
        {
            get { return this.GetValue(GererDecoupeProperty); }
            set { this.SetValue(GererDecoupeProperty, value); }
        }

        /// <summary>
        /// Retourne le type de droit sur le module
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.SaisieRepartitionAnalytique.AnaAxeId")]
        public RightType SaisieRepartitionAnalytiqueRightType
        {
            get
            {
                // Always Write whatever the axis; the DependOn attribute only makes bindings
                // re-read it when the current item's axis changes.
                return RightType.Update;
            }
        }

        /// <summary>
        /// Retourne le titre du formulaire
        /// </summary>
        [DependOn("ExerciceCodeAlpha")]
        public string TitreFormulaire
        {
            // Recomputed whenever ExerciceCodeAlpha changes, so the title follows the fiscal year
            // code set during initialisation.
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActiviteForm.FormTitle", this.ExerciceCodeAlpha); }
        }

        #endregion

        #region Membres privés

        /// <summary>
        /// Lance ou retourne l'indicateur de rechargement de la liste dans l'événement Manager_AfterSaveExecuted
        /// </summary>
        private bool _reloadAfterSaveExecuted { get; set; }

        #region Manager

        /// <summary>
        /// Méthode contenant du code applicatif (et/ou lié à l'interface graphique) qui sera exécuté juste avant chaque appel à un élément de commande.
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Ordering is recomputed only on Post, so Ordre values are renumbered just before the
            // current row is committed.
            if (e.Command.Equals(UIModuleManager.PostCommand))
            {
                RepartitionActiviteRules.DefinirOrdreListeRepartitionActivite(this.CurrentItems);
            }
        }

        /// <summary>
        /// Méthode contenant du code applicatif (et/ou lié à l'interface graphique) qui sera exécuté juste après chaque appel à un élément de commande.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Chargement de la liste des Repartitions d'Activité
            BusinessResult<List<RepartitionActivite>> listeRepartitionActiviteResult = ServiceProviderHelper<IRepartitionActiviteService>.Instance.ChargerListeRepartitionActivite(null, DossierId, ExerciceId);
            // On failure the current list is left untouched; CheckBusinessResult below still
            // reports the errors.
            if (listeRepartitionActiviteResult.IsSuccess)
            {
                // Conversion des répartitions d'activité en objets UI
                List<RepartitionActiviteUI> repartitionUIViewModels = RepartitionActiviteUITransformation.ListeRepartitionVersListeRepartitionUI(listeRepartitionActiviteResult.Value);

                // Chargement des répartitions d'activité en CurrentItems (Liste des objets visibles à l'écran)
                this.CurrentEntities.LoadFrom(repartitionUIViewModels);

                // Tri de la liste
                this.CurrentItems.SortDescriptions.Add(new SortDescription() { PropertyName = RepartitionActiviteUIView.OrdreProperty.Name, Direction = ListSortDirection.Ascending });
                // The sort on Ordre is added on every load, so repeated loads on the same module
                // stack identical sort descriptions.
                this.CurrentItems.MoveCurrentToFirst();
            }
            // Runs on success too, so warnings returned with a successful load are still shown.
            this.CheckBusinessResult(listeRepartitionActiviteResult);
        }

        /// <summary>
        /// Méthode contenant du code applicatif (et/ou lié à l'interface graphique) qui sera exécuté juste avant chaque appel à un élément de commande.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Reset first so a failed save never leaves a reload request from an earlier save.
            _reloadAfterSaveExecuted = false;
            // Stays None when no next fiscal year exists, which the service call below turns into
            // false for the carry-over.
            MessageBoxResult saveReportToN1Result = MessageBoxResult.None;

            // A null Value means no following active fiscal year, so the user is not asked about
            // carrying changes over.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exerciceN1 = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ObtenirExerciceSuivantActif(this.DossierId, this.ExerciceId);
            if (this.CheckBusinessResult(exerciceN1) && exerciceN1.Value != null)
            {
                // Empty when nothing was deleted, so the question then has no deletion suffix.
                string voulezVouscontiuniser = string.Empty;

                // Demande si l'utilisateur veut également reporter la réparation (modif ou création) sur l'exercice N+1 avec une pharse dynamique selon ce que l'utilisateur a supprimé
                if (!this.DeletedEntities.IsEmpty())
                {
                    // Example: two deleted rows give "codeA, codeB", inserted in the question so
                    // the user sees which activities would also disappear from the next year.
                    string activitesASupprimer = string.Join(", ", this.DeletedEntities.Select(x => CodeActiviteRules.AssemblerCodeActivite(x.CodeActivite)).ToArray());
                    voulezVouscontiuniser = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActiviteForm.QuestionReportRepartitionExoN1Suite", activitesASupprimer);
                }
                // Only Yes enables the carry-over; No or a closed dialog saves the current year
                // alone.
                saveReportToN1Result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActiviteForm.QuestionReportRepartitionExoN1", voulezVouscontiuniser), MessageBoxButton.YesNo);
            }

            // Conversion des éléments d'activité UI vers des éléments métier
            List<RepartitionActivite> repartitionAAjouter = RepartitionActiviteUITransformation.ListeRepartitionUIVersListeRepartition(this.AddedEntities.ToList());
            // Added and modified entities are converted separately because the service inserts and
            // updates them differently; deletions are sent as Ids only.
            List<RepartitionActivite> repartitionAModifier = RepartitionActiviteUITransformation.ListeRepartitionUIVersListeRepartition(this.ModifiedEntities.ToList());

            // Sauvegarde en BDD des éléments
            BusinessResult saveRepartitionResult = ServiceProviderHelper<IRepartitionActiviteService>.Instance.EnregistrerListeRepartitionActivite(
                this.DossierId,
                this.ExerciceId,
                repartitionAAjouter,
                repartitionAModifier,
                this.DeletedEntities.Select(x => x.Id).ToList(),
                saveReportToN1Result == MessageBoxResult.Yes);
            // e.Success drives Manager_AfterSaveExecuted, which does nothing on failure.
            e.Success = saveRepartitionResult.IsSuccess;
            if (e.Success)
            {
                // A primary key violation on an otherwise successful save means the displayed keys
                // are stale, so the list is reloaded rather than refreshed.
                _reloadAfterSaveExecuted = saveRepartitionResult.HasViolations(BusinessErrorKindsCompta.Common.SqlPrimaryKey);
            }

            // Affichage des violations
            this.CheckBusinessResult(saveRepartitionResult);
        }

        /// <summary>
        /// Méthode contenant du code applicatif (et/ou lié à l'interface graphique) qui sera exécuté juste après chaque appel à un élément de commande.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Nothing is reloaded after a failed save, keeping the user's unsaved edits on screen.
            if (e.Success)
            {
                if (_reloadAfterSaveExecuted)
                {
                    // Si ce flag est à true, c'est qu'un élément de la liste a été modifié, cas de la création d'une répartition d'activité,
                    // ainsi pour remplacer la pseudo clé candidate utilisée actuellement, il faut recharger la liste.
                    this.Manager.LoadExecutedDefault(this);
                }
                else
                {
                    // On rafraichie la liste pour mettre à jour les pourcentages du total.
                    this.CurrentItems.Refresh();
                }
            }
        }

        #endregion

        #region UIView

        #region RepartitionActiviteUIViewInstance

        /// <summary>
        /// Définition des valeurs par défaut d'une instance de la vue <see cref="RepartitionActiviteUI" />
        /// </summary>        
        private void RepartitionActiviteUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RepartitionActiviteUI, RepartitionActiviteUIView> e)
        {
            // New rows start with the whole total, 100 percent, to be distributed.
            decimal pourcentageAuto = 100;
            // The list is always empty, so the AddRange below adds no lines.
            List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueVide = new List<LigneAffectationAnalytique>();          

            // Par défaut, les ordres sont décrémentés (pour insérer les nouvelles activités en premier)
            e.NewEntity.Ordre = CurrentItems.Count - 1;

            // On affecte la valeur par défaut de l'id afin de ne pas changer le "numero de sequence/detailmanager" "IncompleteDataException"
            e.NewEntity.Id = Guid.NewGuid();

            // Each new row gets its own CodeActivite and analytic allocation so rows never share
            // instances.
            e.NewEntity.CodeActivite = new CodeActivite();
            e.NewEntity.SaisieRepartitionAnalytique = new SaisieRepartitionAnalytiqueUI()
            {
                DossierId = DossierId,
                ExerciceId = ExerciceId,
                AnaAxeId = this.AxeAnalytiqueId,
                TotalARepartir = new TotalAffectationAnalytique()
                {
                    Pourcentage = pourcentageAuto,
                },
            };
            // Adds nothing, since the list above is always empty.
            e.NewEntity.SaisieRepartitionAnalytique.Lignes.AddRange(listeLigneAffectationAnalytiqueVide);
        }

        #endregion

        #region SaisieRepartitionAnalytiqueUIViewInstance

        /// <summary>
        /// Méthode contenant du code applicatif (et/ou lié à l'interface graphique) qui sera exécuté juste après chaque appel à un élément de commande.
        /// </summary>
        private void SaisieRepartitionAnalytiqueUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<SaisieRepartitionAnalytiqueUI, SaisieRepartitionAnalytiqueUIView> e)
        {
            // Only on Load is the user's preference left alone; every other trigger overwrites
            // GererDecoupe with the module value.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                // Cas où la vue est réinitialisée pour une question mature
                return;
            }

            // Modification du fonctionnement du module de répartition analytique (manuel ou non) en fonction de la préférence "GereDecoupe"
            e.EntityView.GererDecoupe = this.GererDecoupe;
        }

        #endregion

        #region ActiviteARepartirIdProperty

        /// <summary>
        /// Déclenché à la suite de la modifciation de la propriété dont l'identifiant est égal
        /// à <see cref="RepartitionActiviteUIView.ActiviteARepartirIdProperty"/>.
        /// </summary>
        private void ActiviteARepartirIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RepartitionActiviteUI, RepartitionActiviteUIView, Guid> e)
        {
            // Si l'utilisateur à renseigner une nouvelle activité à répartir, on rapport automatique le libellé de l'activité dans le champ "Libellé"
            BusinessResult<Activite> activiteResult =
                this.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerActiviteParId(
                                                    DossierId,
                                                    ExerciceId,
                                                    e.CurrentValue);
            // A failed or empty lookup leaves label and axis unchanged; errors are still reported
            // below.
            if (activiteResult.IsSuccess && activiteResult.Value != null)
            {
                // An existing label is kept, so choosing another activity does not overwrite text
                // the user typed.
                if (e.EntityView.Libelle.IsNullOrEmpty())
                {
                    e.EntityView.Libelle = activiteResult.Value.Libelle;
                }

                // Rows without an allocation keep their axis; otherwise the axis follows the
                // chosen activity, not the default axis of the module.
                if (e.EntityView.SaisieRepartitionAnalytique != null)
                {
                    e.EntityView.SaisieRepartitionAnalytique.AnaAxeId = activiteResult.Value.AxeAnalytiqueId;
                }
            }
            this.CheckBusinessResult(activiteResult);
        }

        /// <summary>
        /// Déclenché et acceptant l'événement juste avant la propriété dont l'identifiant est égal
        /// à <see cref="RepartitionActiviteUIView.ActiviteARepartirIdProperty"/> est modifiée.
        /// </summary>
        private void ActiviteARepartirIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RepartitionActiviteUI, RepartitionActiviteUIView, Guid> e)
        {
            // Si l'utilisateur n'a pas autorisée le renseignement d'une activité à plusieurs ligne,
            // on empêche l'enregistrement des autres lignes avec la même activité à répartir
            BusinessResult activiteValideResult = RepartitionActiviteRules.EstActiviteValide(e.ProposedValue, this.CurrentItems);
            // Une activité déjà choisie sur une autre ligne est signalée et la modification annulée.
            e.CancelValue = !this.CheckBusinessResult(activiteValideResult);
        }

        #endregion

        #endregion

        #region OnLoad

        /// <summary>
        /// Initialiser les propriétés
        /// </summary>
        private void InitialiserProprietes()
        {
            // Propritété du DossierId
            this.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            // Propriété ExerciceId
            this.ExerciceId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

            // Stored for the form title, which depends on ExerciceCodeAlpha.
            this.ExerciceCodeAlpha = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut;

            // Propriété AxeAnalytiqueId
            BusinessResult<IEnumerable<Axe>> axeResult = this.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, this.DossierId, this.ExerciceId);
            // With no axis the default stays Guid.Empty, and new rows are created with that axis.
            if (this.CheckBusinessResult(axeResult) && axeResult.Value.FirstOrDefault() != null)
            {
                this.AxeAnalytiqueId = axeResult.Value.First().Id;
            }

            // Lecture de la préférence "Gérer le Découpe" ou "GereDecoupe"
            BusinessResult<CO_PrefAnalytique> gereDecoupeResult = this.InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(this.DossierId);
            // A null GereDecoupe counts as false; on failure GererDecoupe keeps its previous
            // value.
            if (this.CheckBusinessResult(gereDecoupeResult))
            {
                this.GererDecoupe = gereDecoupeResult.Value.GereDecoupe.GetValueOrDefault();
            }
        }

        #endregion

        #endregion
    }
}

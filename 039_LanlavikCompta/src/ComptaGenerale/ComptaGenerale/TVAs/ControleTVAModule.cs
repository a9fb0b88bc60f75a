using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ControleTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Le module de contrôle de TVA.
	/// </summary>
	public class ControleTVAModule : UIListModule<CtrlTVAPeriode, CtrlTVAPeriodeView>
	{

		#region Properties

		/// <summary>
		/// Accès à l'instance de l'entité.
		/// </summary>
		public static readonly new EntityInstanceProperty<ControleTVAModule> ControleTVAModuleInstance = new EntityInstanceProperty<ControleTVAModule>();

        public static readonly ViewValueProperty<ControleTVAModule, Guid> ExerciceIdProperty = new ViewValueProperty<ControleTVAModule, Guid>("ExerciceId");
        public static readonly ViewValueProperty<ControleTVAModule, List<DeclarationTVA>> ListeDeclarationTVAProperty = new ViewValueProperty<ControleTVAModule, List<DeclarationTVA>>("ListeDeclarationTVA");
        public static readonly ViewValueProperty<ControleTVAModule, List<CtrlTVA>> ListeCtrlTVAProperty = new ViewValueProperty<ControleTVAModule, List<CtrlTVA>>("ListeCtrlTVA");

        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        private Exercice ExerciceSelectionne { get; set; }
        private Periode PeriodeSelectionnee { get; set; }
        private CtrlTVA CtrlTVASelectionne { get; set; }

        public List<DeclarationTVA> ListeDeclarationTVA
        {
            get { return GetValue(ListeDeclarationTVAProperty); }
            set { SetValue(ListeDeclarationTVAProperty, value); }
        }

        public List<CtrlTVA> ListeCtrlTVA
        {
            get { return GetValue(ListeCtrlTVAProperty); }
            set { SetValue(ListeCtrlTVAProperty, value); }
        }

        /// <summary>
        /// Editeur du module
        /// </summary>
        private EditionInteropServiceSender _editionInteropServiceSender;

        /// <summary>
        /// Get current edition service
        /// </summary>
        /// <returns>Interop édition</returns>
        private EditionInteropServiceSender editionInteropServiceSender
        {
            get
            {
                // Si l'editeur n'existe pas, il est instancié
                if (this._editionInteropServiceSender == null)
                {
                    // Created lazily and kept for the life of the module. It is used by the
                    // preview commands, while printing creates and disposes its own instance.
                    this._editionInteropServiceSender = new EditionInteropServiceSender();
                }

                return this._editionInteropServiceSender;
            }
        }

        #endregion

        /// <summary>
        /// Initialisation de la classe <see cref="ControleTVAModule" />.
        /// </summary>
        static ControleTVAModule()
        {
            // Appel à la méthode SetDefaultValues pour l'initialisation des valeurs par défaut
            CtrlTVAPeriodeView.CtrlTVAPeriodeViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView>>(CtrlTVAPeriodeViewInstance_SetDefaultValues);

            // Appel de la méthode quand la propriété ExerciceId change
            ExerciceIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<CtrlTVAPeriode>, ControleTVAModule, Guid>>(ExerciceIdProperty_Changed);

            // Intercepter les validation de Dates alimentation
            CtrlTVAPeriodeView.DateDebutAlimentationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView, DateTime?>>(DateDebutAlimentationProperty_Changing);
            // These Changing handlers are attached once to the static properties. The handlers
            // read the module from e.EntityView.
            CtrlTVAPeriodeView.DateFinAlimentationProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView, DateTime?>>(DateFinAlimentationProperty_Changing);
        }

        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="ControleTVAModule" />.
        /// </summary>
        public ControleTVAModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // Subscribed per instance, so every module instance loads its own data when the
            // manager's load runs.
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_LoadExecuted);
        }

        /// <summary>
        /// Appelé lorsque le BindingManager de la Vue est correctement initialisé.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // Charge le module
            this.Manager.LoadExecutedDefault(this);

            // Initialiser ExerciceId avec l'id de l'exercice courant
            this.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }

        #region Validation


        private static void DateFinAlimentationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView, DateTime?> e)
        {
            ControleTVAModule module = e.EntityView.Module as ControleTVAModule;
            // Checks the proposed end date against the current start date, only when both dates
            // are set.
            if (e.EntityView.DateDebutAlimentation.HasValue && e.ProposedValue.HasValue)
            {
                e.BusinessResult.Merge(ControleTVAUIRules.EstValideDatesAlimentation(module.ExerciceSelectionne, e.EntityView.DateDebutAlimentation.Value, e.ProposedValue.Value));
            }
        }

        private static void DateDebutAlimentationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView, DateTime?> e)
        {
            ControleTVAModule module = e.EntityView.Module as ControleTVAModule;
            // Checks the proposed start date against the current end date, again only when
            // both dates are set.
            if (e.ProposedValue.HasValue && e.EntityView.DateFinAlimentation.HasValue)
            {
                e.BusinessResult.Merge(ControleTVAUIRules.EstValideDatesAlimentation(module.ExerciceSelectionne, e.ProposedValue.Value, e.EntityView.DateFinAlimentation.Value));
            }
        }

        #endregion


        /// <summary>
        /// Chargement des données du module
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // 1. Chargement des données du module
            BusinessResult<List<CtrlTVAPeriode>> result = ServiceProviderHelper<IControleTVAService>.Instance.ChargerListeCtrlTVAPeriode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            // The three loads are chained. If one fails or returns null, the loads after it are
            // skipped, and ListeCtrlTVA or ListeDeclarationTVA keeps its previous value, which can
            // be null on the first load.
            if (this.CheckBusinessResult(result))
            {
                if (result.Value != null)
                {
                    this.CurrentEntities.LoadFrom(result.Value);

                    //// Récupérer les modèles CtrlTVA selon le type Dossier
                    BusinessResult<List<CtrlTVA>> resultListeCtrlTva = ServiceProviderHelper<IParametrageCtrlTVAService>.Instance.ChargerListeCtrlTVA((TypeDossier)Enum.Parse(typeof(TypeDossier), this.InstanceFor<ContextDossierCourant>().TypeDossier));
                    if (this.CheckBusinessResult(resultListeCtrlTva))
                    {
                        if (resultListeCtrlTva.Value != null)
                        {
                            this.ListeCtrlTVA = resultListeCtrlTva.Value;

                            // Récupérer les déclarations TVA de cet entreprise
                            BusinessResult<List<DeclarationTVA>> resultListDeclarationTVA = this.InstanceFor<DeclarationTVADataProvider>().ChargerDeclarationsEntreprise(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
                            if (this.CheckBusinessResult(resultListDeclarationTVA))
                            {
                                if (resultListDeclarationTVA.Value != null)
                                {
                                    this.ListeDeclarationTVA = resultListDeclarationTVA.Value;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Handler

        /// <summary>
        /// Les valeurs par défaut de l'entité sont initialisées.
        /// </summary>
        private static void CtrlTVAPeriodeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CtrlTVAPeriode, CtrlTVAPeriodeView> e)
        {
            ControleTVAModule module = e.EntityView.Module as ControleTVAModule;

            // Defaults are applied only once both the fiscal year and its period are loaded.
            // Otherwise the new row keeps whatever defaults the entity has, with no CtrlTVAId, so
            // the commands stay disabled.
            if (module != null && module.ExerciceSelectionne != null && module.PeriodeSelectionnee != null)
            {
                // Initialiser les données par défaut pour CtrlTVAPeriodeInstance
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                e.NewEntity.DateDebutAlimentation = module.ExerciceSelectionne.DtDeb;
                e.NewEntity.DateFinAlimentation = module.ExerciceSelectionne.DtFin;
                e.NewEntity.PeriodeId = module.PeriodeSelectionnee.Id;
                // A fresh row starts with a 365-day search window and opening entries excluded.
                // The window covers the whole fiscal year, from DtDeb to DtFin.
                e.NewEntity.NombreJoursRecherche = 365;
                e.NewEntity.EstANouveauExclus = true;

                // Récupérer le modèle CtrlTVA qui correspond au millésime de l'exercice
                CtrlTVA modele = module.ListeCtrlTVA.Where(c => c.DateDebutMillesime.HasValue && module.ExerciceSelectionne.DtFin.CompareTo(c.DateDebutMillesime.Value) >= 0 && (!c.DateFinMillesime.HasValue || module.ExerciceSelectionne.DtFin.CompareTo(c.DateFinMillesime.Value) <= 0)).SingleOrDefault();

                // Si aucun modèle n'a été trouvés avec le millésime de l'exercice, on en cherche un sans millésime
                if (modele == null)
                {
                    // Fallback to the model with neither bound set. Again SingleOrDefault throws
                    // if more than one such model exists, and a model with only one bound set is
                    // never picked by either query.
                    modele = module.ListeCtrlTVA.Where(c => !c.DateDebutMillesime.HasValue && !c.DateFinMillesime.HasValue).SingleOrDefault();
                }

                if (modele != null)
                {
                    e.NewEntity.CtrlTVAId = modele.Id;

                    // Mettre à jour la colonne Modèle de déclaration
                    module.SetCtrlTVASelectionne();
                }
            }
        }

        /// <summary>
        /// Suite à la modification de la propriété ExerciceId, les onglets sont rafraichis à partir de cet exercice et l'exercice sélectionné, la période sélectionnée sont mises à jour
        /// </summary>
        private static void ExerciceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<CtrlTVAPeriode>, ControleTVAModule, Guid> e)
        {
            // The order matters. The fiscal year and period must be loaded before searching the
            // rows by PeriodeId. A new row added below also reads both of them in its
            // default-value handler.
            e.EntityView.SetExerciceSelectionne();
            e.EntityView.SetPeriodeSelectionnee();

            // If the period could not be loaded, the row selection and command states are left
            // unchanged.
            if (e.EntityView.PeriodeSelectionnee != null && e.EntityView.CurrentItems != null)
            {
                // Si le est une ligne que l'object en cours de saisie est toujours une ligne non ajoutée
                if (e.EntityView.CurrentItems.CurrentItem != null)
                {
                    // Annule l'édition en cours pour éviter le problème de validation
                    e.EntityView.CurrentItems.CurrentItem.CancelEdit();
                }

                // Recherche dans la liste le premier onglet qui correspond à la période sélectionnée
                CtrlTVAPeriodeView item = e.EntityView.CurrentItems.Where(p => p.PeriodeId.IsEqual(e.EntityView.PeriodeSelectionnee.Id)).SingleOrDefault();
                if (item != null)
                {
                    e.EntityView.CurrentItems.MoveCurrentTo(item);
                }
                else
                {
                    // Si l'exercice n'a pas d'onglet, l'onglet est ajouté
                    e.EntityView.CurrentItems.Add();
                }

                // Sélectionner le modèle de déclaration de la ligne sélectionnée
                e.EntityView.SetCtrlTVASelectionne();

                // Mettre à jour l'état actif/inactif des Commandes
                e.EntityView.RafraichirCommandes();
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode pour obtenir l'entité Exercice sélectionné
        /// </summary>
        /// <returns></returns>
        private Exercice SetExerciceSelectionne()
        {
            // Charger l'exercice à partir de l'ID fourni par l'interface
            BusinessResult<Exercice> resultExercice = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.ExerciceId);

            // On failure or a null value the previous fiscal year is kept, so ExerciceSelectionne
            // may still refer to the earlier ExerciceId.
            if (this.CheckBusinessResult(resultExercice) && resultExercice.Value != null)
            {
                ExerciceSelectionne = resultExercice.Value;
            }
            return ExerciceSelectionne;
        }

        private CtrlTVA SetCtrlTVASelectionne()
        {
            if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && this.ListeCtrlTVA != null)
            {
                // If the current row's CtrlTVAId matches no model, this becomes null, which
                // disables every command. A duplicate Id in the model list makes SingleOrDefault
                // throw.
                CtrlTVASelectionne = this.ListeCtrlTVA.Where(c => c.Id.IsEqual(this.CurrentItems.CurrentItem.CtrlTVAId)).SingleOrDefault();
            }
            return CtrlTVASelectionne;
        }

        /// <summary>
        /// Méthode pour obtenir l'entité Periode de situation sélectionnée
        /// </summary>
        /// <returns></returns>
        private Periode SetPeriodeSelectionnee()
        {
            // Charger la période à partir de l'ID de l'exercice fourni par l'interface
            BusinessResult<Periode> resultPeriode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.ExerciceId);

            // As with the fiscal year, a failed load keeps the previously selected period.
            if (this.CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
            {
                PeriodeSelectionnee = resultPeriode.Value;
            }
            return PeriodeSelectionnee;
        }

        #endregion

        #region Commandes

        private void RafraichirCommandes()
        {
            this.AlimenterTableauxCommand.Refresh();
            this.AfficherSaisieComplementaireCommand.Refresh();
            this.AfficherApercuCommand.Refresh();
            this.ImprimerCommand.Refresh();
        }

        /// <summary>
        /// Commande AfficherSaisieComplementaire
        /// </summary>
        public ViewCommand AfficherSaisieComplementaireCommand
        {
            get { return GetValue(AfficherSaisieComplementaireCommandProperty); }
        }

        /// <summary>
        /// Accès à AfficherSaisieComplementaireCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<ControleTVAModule> AfficherSaisieComplementaireCommandProperty = new ViewCommandProperty<ControleTVAModule>("AfficherSaisieComplementaireCommand", new EventHandler<ViewCommandExecutedEventArgs<ControleTVAModule>>(AfficherSaisieComplementaireCommandProperty_Execute), new EventHandler<ViewCommandCanExecuteEventArgs<ControleTVAModule>>(AfficherSaisieComplementaireCommandProperty_CanExecute));

        /// <summary>
        /// Méthode appelée lorsque le métier de la commande AfficherSaisieComplementaire est appelée.
        /// </summary>
        static void AfficherSaisieComplementaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleTVAModule> e)
        {
            // Runs the model's report over the row's feeding dates at Standard quality for
            // display. The CanExecute check guarantees a current row and a model with a CodeEtat,
            // but not that both dates are set.
            BusinessResult result = e.EntityView.editionInteropServiceSender.LancerEditionEtat(e.EntityView.CtrlTVASelectionne.CodeEtat,
                                                          e.EntityView.CtrlTVASelectionne.TypeEtat,
                                                          e.EntityView.CtrlTVASelectionne.ProprieteEtat,
                                                          e.EntityView.CurrentItems.CurrentItem.DateDebutAlimentation.Value,
                                                          e.EntityView.CurrentItems.CurrentItem.DateFinAlimentation.Value,
                                                          TypeQualiteEdition.Standard,
                                                          TypeRenduGraphique.Affichage);

            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// Méthode appelée pour évaluer l'exécution de la commande AfficherSaisieComplementaire.
        /// </summary>
        static void AfficherSaisieComplementaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ControleTVAModule> e)
        {
            // Autorisation de l'exécution si l'un des controles n'est pas null et pas vide
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
                                && e.EntityView.CtrlTVASelectionne != null && !string.IsNullOrWhiteSpace(e.EntityView.CtrlTVASelectionne.CodeEtat)
                                && e.EntityView.ExerciceSelectionne != null && ControleTVAUIRules.EstPossibleSaisirInfoCompl(e.EntityView.ExerciceSelectionne);
        }

        /// <summary>
        /// Commande AfficherApercu
        /// </summary>
        public ViewCommand AfficherApercuCommand
        {
            get { return GetValue(AfficherApercuCommandProperty); }
        }

        /// <summary>
        /// Accès à AfficherApercuCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<ControleTVAModule> AfficherApercuCommandProperty = new ViewCommandProperty<ControleTVAModule>("AfficherApercuCommand", new EventHandler<ViewCommandExecutedEventArgs<ControleTVAModule>>(AfficherApercuCommandProperty_Execute), new EventHandler<ViewCommandCanExecuteEventArgs<ControleTVAModule>>(AfficherApercuCommandProperty_CanExecute));

        /// <summary>
        /// Méthode appelée lorsque le métier de la commande AfficherApercu est appelée.
        /// </summary>
        static void AfficherApercuCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleTVAModule> e)
        {
            // The preview uses Brouillon quality with on-screen rendering. Only this differs from
            // the extra-information command.
            BusinessResult result = e.EntityView.editionInteropServiceSender.LancerEditionEtat(e.EntityView.CtrlTVASelectionne.CodeEtat,
                                                          e.EntityView.CtrlTVASelectionne.TypeEtat,
                                                          e.EntityView.CtrlTVASelectionne.ProprieteEtat,
                                                          e.EntityView.CurrentItems.CurrentItem.DateDebutAlimentation.Value,
                                                          e.EntityView.CurrentItems.CurrentItem.DateFinAlimentation.Value,
                                                          TypeQualiteEdition.Brouillon,
                                                          TypeRenduGraphique.Affichage);

            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// Méthode appelée pour évaluer l'exécution de la commande AfficherApercu.
        /// </summary>
        static void AfficherApercuCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ControleTVAModule> e)
        {
            // Autorisation de l'exécution si l'un des controles n'est pas null et pas vide
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
                            && e.EntityView.CtrlTVASelectionne != null && !string.IsNullOrWhiteSpace(e.EntityView.CtrlTVASelectionne.CodeEtat);
        }

        /// <summary>
        /// Commande Imprimer
        /// </summary>
        public ViewCommand ImprimerCommand
        {
            get { return GetValue(ImprimerCommandProperty); }
        }

        /// <summary>
        /// Accès à ImprimerCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<ControleTVAModule> ImprimerCommandProperty = new ViewCommandProperty<ControleTVAModule>("ImprimerCommand", new EventHandler<ViewCommandExecutedEventArgs<ControleTVAModule>>(ImprimerCommandProperty_Execute), new EventHandler<ViewCommandCanExecuteEventArgs<ControleTVAModule>>(ImprimerCommandProperty_CanExecute));

        /// <summary>
        /// Méthode appelée lorsque le métier de la commande Imprimer est appelée.
        /// </summary>
        static void ImprimerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleTVAModule> e)
        {
            // Créer l'interop à l'intérieur de cette classe (plus pratique que de passer par la ControleTVAView)
            using (EditionInteropServiceSender editionInterop = new EditionInteropServiceSender())
            {
                // The same draft report as the preview, but sent to the printer. Dispose always
                // runs, even if CheckBusinessResult shows an error.
                BusinessResult result = editionInterop.LancerEditionEtat(e.EntityView.CtrlTVASelectionne.CodeEtat,
                                                          e.EntityView.CtrlTVASelectionne.TypeEtat,
                                                          e.EntityView.CtrlTVASelectionne.ProprieteEtat,
                                                          e.EntityView.CurrentItems.CurrentItem.DateDebutAlimentation.Value,
                                                          e.EntityView.CurrentItems.CurrentItem.DateFinAlimentation.Value,
                                                          TypeQualiteEdition.Brouillon,
                                                          TypeRenduGraphique.Impression);
                e.EntityView.CheckBusinessResult(result);
            }
        }

        /// <summary>
        /// Méthode appelée pour évaluer l'exécution de la commande Imprimer.
        /// </summary>
        static void ImprimerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ControleTVAModule> e)
        {
            // Autorisation de l'exécution si l'un des controles n'est pas null et pas vide
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
                            && e.EntityView.CtrlTVASelectionne != null && !string.IsNullOrWhiteSpace(e.EntityView.CtrlTVASelectionne.CodeEtat);
        }


        /// <summary>
        /// Commande AlimenterTableaux
        /// </summary>
        public ViewCommand AlimenterTableauxCommand
        {
            get { return GetValue(AlimenterTableauxCommandProperty); }
        }

        /// <summary>
        /// Accès à AlimenterTableauxCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<ControleTVAModule> AlimenterTableauxCommandProperty = new ViewCommandProperty<ControleTVAModule>("AlimenterTableauxCommand", new EventHandler<ViewCommandExecutedEventArgs<ControleTVAModule>>(AlimenterTableauxCommandProperty_Execute), new EventHandler<ViewCommandCanExecuteEventArgs<ControleTVAModule>>(AlimenterTableauxCommandProperty_CanExecute));

        /// <summary>
        /// Méthode appelée lorsque le métier de la commande AlimenterTableaux est appelée.
        /// </summary>
        static void AlimenterTableauxCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ControleTVAModule> e)
        {
            // Vérifier si la période sélectionnée est valide
            BusinessResult<bool> result = ControleTVAUIRules.EstValidePeriodeSelectionnee(e.EntityView.ExerciceSelectionne, e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.DateDebutAlimentation, e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.DateFinAlimentation, e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.NombreJoursRecherche);
            // Checks run in this order: the period must be valid, export must be allowed, then the
            // user confirms the two warnings. A failed check ends the command, while a declined
            // confirmation only skips the feeding.
            if (e.EntityView.CheckBusinessResult(result))
            {
                // Vérifier si l'export est possible
                BusinessResult<bool> resultExport = ControleTVAUIRules.EstPossibleExportCtrlTVA(e.EntityView.CtrlTVASelectionne.AutoriseTransfertLiasse, e.EntityView.ExerciceSelectionne);
                if (e.EntityView.CheckBusinessResult(resultExport))
                {
                    // Initialiser la condition pour les continuer le traitement de la commande
                    bool continuer = true;

                    // Vérifier si la période est différente de la période de l'exercice
                    BusinessResult<bool> resultPeriodeSelectionnee = ControleTVAUIRules.EstPeriodeSelectionneExerciceEtDateAlimentationDifferente(e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.DateDebutAlimentation, e.EntityView.CurrentItems.CurrentItem.UpdatingEntity.DateFinAlimentation, e.EntityView.ExerciceSelectionne.DtDeb, e.EntityView.ExerciceSelectionne.DtFin);
                    // A failure here is only a warning. The user can still go on, and the first
                    // violation's message is used as a resource key.
                    if (!resultPeriodeSelectionnee.IsSuccess)
                    {
                        if (DialogBox.Confirm(ApplicationResources.Instance.GetString(resultPeriodeSelectionnee.Violations[0].Message)) != MessageBoxResult.OK)
                        {
                            continuer = false;
                        }
                    }

                    // Vérifier si une déclaration existe sur cette période
                    if (continuer)
                    {
                        // Only declarations dated within the fiscal year are checked, with both
                        // bounds included. A null ListeDeclarationTVA would throw here.
                        BusinessResult<bool> resultDeclarationTVA = ControleTVAUIRules.ExisteDeclarationNonClotureSurPeriode(e.EntityView.ListeDeclarationTVA.FindAll(x => x.DateDeclaration.IsBetween(e.EntityView.ExerciceSelectionne.DtDeb, e.EntityView.ExerciceSelectionne.DtFin, DateComparisonType.DateAndTime)));
                        if (!resultDeclarationTVA.IsSuccess)
                        {
                            if (DialogBox.Confirm(ApplicationResources.Instance.GetString(resultDeclarationTVA.Violations[0].Message)) != MessageBoxResult.OK)
                            {
                                continuer = false;
                            }
                        }
                    }

                    // Alimenter les tableaux
                    if (continuer)
                    {
                        // The period is reloaded before feeding. If it is missing, the feeding is
                        // skipped without a message beyond CheckBusinessResult.
                        BusinessResult<Periode> resultPeriode = e.EntityView.PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.EntityView.ExerciceId);
                        if (e.EntityView.CheckBusinessResult(resultPeriode))
                        {
                            if (resultPeriode.Value != null)
                            {
                                // The finally block makes sure the wait status is always removed,
                                // even when the service call throws.
                                Wait.EnableWaitStatus();
                                try
                                {
                                    // Sends the row's in-progress values (UpdatingEntity), so
                                    // dates edited but not yet committed are included. The account
                                    // number size is passed as an int.
                                    BusinessResult resultData = ServiceProviderHelper<IControleTVAService>.Instance.AlimenterEtExporterCtrlTVA(e.EntityView.CurrentItems.CurrentItem.UpdatingEntity, (int)e.EntityView.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);

                                    if (e.EntityView.CheckBusinessResult(resultData))
                                    {
                                        // The transfer timestamp is recorded only after a
                                        // successful feed and export, inside a begin/end edit so
                                        // the row registers the change.
                                        e.EntityView.CurrentItems.CurrentItem.BeginEdit();
                                        e.EntityView.CurrentItems.CurrentItem.DateTransfertLiasse = DateTime.Now;
                                        e.EntityView.CurrentItems.CurrentItem.EndEdit();
                                    }
                                }
                                finally
                                {
                                    Wait.DisableWaitStatus();
                                }
                            }
                        }
                        // Runs whenever the user went through both confirmations, whether or not
                        // the feed succeeded, so the button states match the row again.
                        e.EntityView.RafraichirCommandes();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode appelée pour évaluer l'exécution de la commande AlimenterTableaux.
        /// </summary>
        static void AlimenterTableauxCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ControleTVAModule> e)
        {
            // Autorisation de l'exécution si l'un des controles n'est pas null et pas vide
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
                            && e.EntityView.CtrlTVASelectionne != null;
        }

        #endregion

        #region Data providers

        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(); }
        }

        public PeriodeDataProvider PeriodeDataProvider
        {
            get { return this.InstanceFor<PeriodeDataProvider>(); }
        }

        public CEtatQueryDataProvider EtatQueryDataProvider
        {
            get { return this.InstanceFor<CEtatQueryDataProvider>(); }
        }

        #endregion

        public void NettoyerServiceInterop()
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Définit les méthodes de manipulation des critères de l'édition en cours.
    /// </summary>
    public abstract class TypeEditionModuleBase : UICustomModule<TypeEditionUI>
    {
        /// <summary>
        /// Module de l'édition en cours.
        /// </summary>
        private EditionModule _moduleOwner;

        #region Protected - Constructors

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <history>
        /// <evolutions>
        /// <evol date="23/07/2010">
        /// Ajoute l'option UIModuleBaseOptions.NotNotifyEditing pour la gestion des contrôles souris.
        /// </evol>
        /// </evolutions>
        /// </history>
        protected TypeEditionModuleBase()
            : base(new UIModuleOption[] { UIModuleBaseOptions.NotNotifyEditing })
        {
            // Both handlers are attached on each instance in the constructor, so every module
            // keeps its layout list and criteria rights in step with the report chosen on that
            // module.
            IdentifiantEtatProperty.Changed += IdentifiantEtatProperty_Changed;
            ListeIdEtatFormeProperty.Changing += ListeIdEtatFormeProperty_Changing;

                // The default recipient is set before any report is chosen, because the layout
                // lookup uses it when EstDestinataireRenseignable is true.
                Destinataire = DestinataireEdition.PersonnePhysique;

            // Evol 9124: Refonte du programme d'éditions comptables.
            // Droits de création de la liste des états correspondant aux critères par défaut
            DestinataireRightType = RightType.Update;
        }

        #endregion Protected - Constructors

        #region Public - Properties

        /// <summary>
        /// Retourne les critères de l'édition.
        /// </summary>
        public abstract CriteresEditionBase CriteresEditionBase { get; }

        #endregion

        #region Public - Methods

        /// <summary>
        /// Initialise les critères de l'édition.
        /// </summary>
        /// <param name="criteres">Critère à initialiser.</param>
        /// <param name="defaut">Indique si l'on initialise le contenu du critère avec les valeurs par défaut.</param>
        /// <param name="majCacheEtat">Indique si l'on doit mettre à jour le cache d'état.</param>
        public abstract void InitialiserCriteres(CriteresEditionBase criteres, Boolean defaut, Boolean majCacheEtat);

        /// <summary>
        ///     Valider les critères de l'édition.
        /// </summary>
        /// <returns>Booléen indiquant si la validation est ok.</returns>
        public abstract Boolean ValiderCriteres();

        /// <summary>
        /// Annulation des modifications en cours concernant les critères.
        /// </summary>
        public abstract void AnnulerModificationsCriteres();

        /// <summary>
        /// Module de l'édition en cours.
        /// </summary>
        public EditionModule ModuleOwner
        {
            // This is null until InitializeModuleOwner is called. DefinirIdentifiantEtatParDefaut
            // reads its Filtres, so the owner has to be set before a default report is picked.
            get { return _moduleOwner; }
        }

        /// <summary>
        /// Initialisation du module propriétaire.
        /// </summary>
        /// <param name="owner">Module propriétaire.</param>
        public void InitializeModuleOwner(EditionModule owner)
        {
            _moduleOwner = owner;
        }

        #endregion

        #region Protected - Properties

        /// <summary>
        /// Récupère les informations de la gestion RightType à utiliser pour la sélection du destinataire.
        /// </summary>
        public RightType DestinataireRightType
        {
            get { return GetValue(DestinataireRightTypeProperty); }
            set { SetValue(DestinataireRightTypeProperty, value); }
        }

        /// <summary>
        /// Retourne le nom de l'édition à afficher dans le GroupBox.
        /// </summary>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// </history>
        [DependOn("TypeEdition")]
        public String LibelleTypeEdition
        {
            // This is recomputed whenever TypeEdition changes, because of the DependOn attribute
            // above.
            get { return TypeEdition.GetResourceString(); }
        }

        /// <summary>
        /// Récupère la valeur indiquant si le destinataire doit etre saisissable ou non pour une édition de balance (valeur par défaut de l'initialisation).
        /// </summary>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// </history>
        public Boolean EstDestinataireRenseignable { get; set; }

        /// <summary>
        /// Récupère la valeur indiquant si la requete doit utiliser les données de paramétrage.
        /// </summary>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// Début developpement
        /// </history>
        public UtiliserValeursBase UtiliserDonneesParametrees { get; set; }

        #endregion

        #region Internal - Fields

        
        /// <summary>
        /// Liste des paramètres de l'édition.
        /// </summary>
        internal static RefObjectDescription<TypeEditionModuleBase> DescriptionInternal = new RefObjectDescription<TypeEditionModuleBase>();

        #endregion

        #region Protected - Fields

        /// <summary>
        /// Propriété représentant les droits associés à la création des critères édition en cours.
        /// </summary>
        public static readonly ViewValueProperty<TypeEditionModuleBase, RightType> DestinataireRightTypeProperty =
            new ViewValueProperty<TypeEditionModuleBase, RightType>("DestinataireRightType");

        #endregion

        #region Public - Fields

        /// <summary>
        /// Sert à définir l'instance courante du view TypeEditionUI.
        /// </summary>
        public static readonly EntityInstanceProperty<TypeEditionUI, TypeEditionModuleBase> TypeEditionModuleInstance =
            new EntityInstanceProperty<TypeEditionUI, TypeEditionModuleBase>();

        /// <summary>
        /// Propriété représentant l'état des critères de l'édition.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, IdentifiantEtat> IdentifiantEtatProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, IdentifiantEtat>("IdentifiantEtat");

        /// <summary>
        /// Propriété représentant les identifiants des états forme de l'état choisi.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, List<Guid>> ListeIdEtatFormeProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, List<Guid>>("ListeIdEtatForme");

        /// <summary>
        /// Propriété indiquant si la liste des états forme est disponible.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, Boolean?> ListeEtatFormeIsEnabledProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, Boolean?>("ListeEtatFormeIsEnabled");

        /// <summary>
        /// Propriété représentant le type de l'édition en cours.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, TypeEtat> TypeEditionProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, TypeEtat>("TypeEdition");

        /// <summary>
        /// Propriété représentant la classe d'écriture de l'état.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, ClasseEcritureEtat> ClasseEcritureProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, ClasseEcritureEtat>("ClasseEcriture");

        /// <summary>
        /// Propriété représentant le contexte de travail en cours.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, ContexteTravail> ContexteTravailProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, ContexteTravail>("ContexteTravail");

        /// <summary>
        /// Propriété représentant le destinataire de l'édition.
        /// </summary>
        public static readonly EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, DestinataireEdition> DestinataireProperty =
            new EntityValueProperty<TypeEditionUI, TypeEditionModuleBase, DestinataireEdition>("Destinataire");

        /// <summary>
        /// Propriété représentant le type de droit des critères de l'édition en cours.
        /// </summary>
        public static readonly ViewValueProperty<TypeEditionUI, TypeEditionModuleBase, RightType> CriteresRightTypeProperty =
            new ViewValueProperty<TypeEditionUI, TypeEditionModuleBase, RightType>("CriteresRightType", RightType.ReadOnly, ViewPropertyOptions.None);

        #endregion Public - Fields

        #region Public - Methods

        /// <summary>
        /// DefinirIdentifiantEtatParDefaut
        /// </summary>
        public void DefinirIdentifiantEtatParDefaut()
        {
            // Récupération de l'état à utiliser par défaut pour chaque type d'état
            // pour avoir au début l'info sur les autres propriétés du même status 
            var query = EditionsUIRules.DeterminerEtatQuery(
                Entity.TypeEdition, 
                Entity.ClasseEcriture, 
                Entity.ContexteTravail, 
                ModuleOwner.Filtres.ChargerEtatCtrlCoherence, 
                true);
            // The third argument and UtiliserDonneesParametrees are passed through unchanged. The
            // result may be a failed business result or an empty set, and both cases are handled
            // below.
            var resEtat = EtatEditionQueryDataProvider.ChargerListeEtatParQuery(query, UtiliserDonneesParametrees, true);

            // The query runs before BeginEdit, so the edit scope only covers setting the
            // properties and not the call to the provider.
            BeginEdit();
            if (CheckBusinessResult(resEtat) && resEtat.Value.IsNotNullOrEmpty())
            {
                // When several reports match, the first one in the order returned by the provider
                // becomes the default. Setting IdentifiantEtat raises
                // IdentifiantEtatProperty_Changed, which then loads that report's layouts.
                IdentifiantEtat = EtatEditionQueryDataProvider.DonnerIdentifiantEtatParEtat(resEtat.Value.ToList()[0]);
            }
            else
            {
                // If no report is found or the query fails, the report is cleared. The layout list
                // and its enabled flag are also reset here, so nothing from the earlier report is
                // left behind.
                IdentifiantEtat = null;
                ListeIdEtatForme = null;
                ListeEtatFormeIsEnabled = false;
            }

            // Closes the edit scope opened above. This runs on every path because neither branch
            // returns early or throws.
            EndEdit();
        }

        /// <summary>
        /// Récupère ou définit l'état des critères de l'édition.
        /// </summary>
        public IdentifiantEtat IdentifiantEtat
        {
            get { return GetValue(IdentifiantEtatProperty); }
            set { SetValue(IdentifiantEtatProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit les identifiants des états forme paramétrées pour l'état choisi en critère.
        /// </summary>
        public List<Guid> ListeIdEtatForme
        {
            get { return GetValue(ListeIdEtatFormeProperty); }
            set { SetValue(ListeIdEtatFormeProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit si la liste des états forme est disponible ou non.
        /// </summary>
        public Boolean? ListeEtatFormeIsEnabled
        {
            get { return GetValue(ListeEtatFormeIsEnabledProperty); }
            set { SetValue(ListeEtatFormeIsEnabledProperty, value); }
        }
        /// <summary>
        /// Récupère ou définit le type de l'édition en cours.
        /// </summary>
        public TypeEtat TypeEdition
        {
            get { return GetValue(TypeEditionProperty); }
            set { SetValue(TypeEditionProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit la classe d'écriture de l'état. 
        /// </summary>
        public ClasseEcritureEtat ClasseEcriture
        {
            get { return GetValue(ClasseEcritureProperty); }
            set { SetValue(ClasseEcritureProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit le contexte de travail en cours. 
        /// </summary>
        public ContexteTravail ContexteTravail
        {
            get { return GetValue(ContexteTravailProperty); }
            set { SetValue(ContexteTravailProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit la valeur indiquant le destinataire de l'édition.
        /// </summary>
        public DestinataireEdition Destinataire
        {
            get { return GetValue(DestinataireProperty); }
            set { SetValue(DestinataireProperty, value); }
        }

        /// <summary>
        /// Récupère ou définit le type de droit des critères de l'édition en cours.
        /// </summary>
        public RightType CriteresRightType
        {
            get { return GetValue(CriteresRightTypeProperty); }
            set { SetValue(CriteresRightTypeProperty, value); }
        }

        /// <summary>
        /// Retourne le provider associé aux états.
        /// </summary>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// </history>
        public EtatEditionQueryDataProvider EtatEditionQueryDataProvider
        {
            get { return InstanceFor<EtatEditionQueryDataProvider>(); }
        }

        /// <summary>
        /// Retourne le provider associé aux états forme.
        /// </summary>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// Ajout de EtatFormeQueryDataProvider
        /// </history>
        public EtatFormeQueryDataProvider EtatFormeQueryDataProvider
        {
            get { return InstanceFor<EtatFormeQueryDataProvider>(); }
        }

        /// <summary>
        /// Retourne la commande ouvrir composition etatForme.
        /// </summary>
        public ViewCommand OuvrirCompositionEtatFormeCommand
        {
            get { return GetValue(OuvrirCompositionEtatFormeCommandProperty); }
        }

        /// <summary>
        /// Propriété contenant la commande de lancement de l'ouverture de l'état forme.
        /// </summary>
        public static readonly ViewCommandProperty<TypeEditionModuleBase> OuvrirCompositionEtatFormeCommandProperty =
            new ViewCommandProperty<TypeEditionModuleBase>("OuvrirCompositionEtatFormeCommand", OuvrirCompositionEtatFormeCommandProperty_Execute);

        #endregion

        #region Event

        /// <summary>
        /// Représente l'exécution du composition etatForme.
        /// </summary>
        private static void OuvrirCompositionEtatFormeCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<TypeEditionModuleBase> e)
        {
            // The dialog receives the report currently selected and the same provider and settings
            // options, so the layouts it builds match what the criteria screen shows.
            var resultat = new MoteurImpression.ParamCompositionEtatForme
            {
                IdentifiantEtat = e.EntityView.IdentifiantEtat,
                UtiliserDonneesParametrees = e.EntityView.UtiliserDonneesParametrees,
                EtatEditionQueryDataProvider = e.EntityView.EtatEditionQueryDataProvider
            };

            // The dialog offers both Validate and Cancel. Its result is not read here, and this
            // command does not reload ListeIdEtatForme afterwards.
            MoteurImpression.CompositionEtatFormeFormProxy.Instance.ShowDialog(resultat, DialogHostButton.OK | DialogHostButton.Cancel);
        }
        #endregion Event

        #region Protected - Methods

        /// <summary>
        /// Contenu de Edition.
        /// </summary>
        protected override IHandlersRepository ParentHandlersRepository
        {
            // Handler lookups that this module cannot resolve go to the owning edition module.
            // They have no parent until InitializeModuleOwner has been called.
            get { return _moduleOwner; }
        }

        #endregion

        #region Private - Methods

        /// <summary>
        /// Récupère la liste des identifiant état forme pour l'initialisation des critères.
        /// </summary>
        /// <param name="sender">TypeEditionUI.</param>
        /// <param name="e">L'état modifié.</param>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// </history>
        private void IdentifiantEtatProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<TypeEditionUI, TypeEditionModuleBase, IdentifiantEtat> e)
        {
            // The list of layouts, whether that list can be picked from, and the criteria rights
            // are all written inside one edit scope, so the view receives them as a single change.
            e.EntityView.BeginEdit();
            if (e.CurrentValue != null)
            {
                var etatQueryProvider = e.EntityView.EtatEditionQueryDataProvider;
                var etatFormeQueryProvider = e.EntityView.EtatFormeQueryDataProvider;
                var idEtat = e.CurrentValue;
                var paramOptions = e.EntityView.UtiliserDonneesParametrees;

                // On récupere la liste des états formes associés à l'état idEtat.
                DestinataireEdition? destinataire = (e.EntityView.EstDestinataireRenseignable) ?  e.EntityView.Destinataire : (DestinataireEdition?)null;
                // The recipient filters the layouts only when EstDestinataireRenseignable is true.
                // Otherwise null is passed and the recipient plays no part in the lookup.
                var resListeIdEtatForme = EditionsUIRules.ObtenirListeIdentifiantEtatForme(
                    etatQueryProvider
                    , etatFormeQueryProvider
                    , idEtat
                    , paramOptions
                    , destinataire);

                // If the query fails, ListeIdEtatForme and ListeEtatFormeIsEnabled keep their
                // earlier values. CriteresRightType below is still set to ConsultationOnly.
                if (CheckBusinessResult(resListeIdEtatForme))
                {
                    e.EntityView.ListeIdEtatForme = resListeIdEtatForme.Value;
                    // The layout list can only be picked from when there are at least two layouts.
                    // With zero layouts, one layout or a null list it stays disabled, because
                    // there is no choice to make.
                    e.EntityView.ListeEtatFormeIsEnabled = e.EntityView.ListeIdEtatForme != null && e.EntityView.ListeIdEtatForme.Count > 1;
                }
                // When a report is chosen, the criteria become read-only. Clearing the report
                // below gives them back FullAccess, so this property always follows whether
                // IdentifiantEtat is null.
                e.EntityView.CriteresRightType = RightType.ReadOnly;
            }
            else
            {
                // With no report selected, no layout can apply, so the layout list is emptied and
                // disabled.
                e.EntityView.ListeIdEtatForme = null;
                e.EntityView.ListeEtatFormeIsEnabled = false;
                e.EntityView.CriteresRightType = RightType.Update;
            }
            // The handler opens an edit scope at its start and opens another one here, so this
            // method never calls EndEdit; a caller that wants the edit closed has to close it
            // itself.
            e.EntityView.BeginEdit();
        }

        /// <summary>
        /// Représente l'événement déclenché avant de changer la propriété idEtatForme.
        /// </summary>
        /// <param name="sender">Tye.</param>
        /// <param name="e">liste identifiant etat forme.</param>
        /// <history>
        /// Evol 28623: Refonte Editions
        /// </history>
        private void ListeIdEtatFormeProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<TypeEditionUI, TypeEditionModuleBase, List<Guid>> e)
        {
            // Only an empty list that is not null raises a warning. A null list means no report is
            // selected, and it passes without a warning. The warning only flags the value; it does
            // not reject it.
            if (e.ProposedValue != null && e.ProposedValue.Count == 0)
            {
                e.BusinessResult.AddWarning(() => e.EntityView.ListeIdEtatForme, BusinessErrorKindsCompta.Editions.AucuneFormeSelectionnee, EditionsErrorsCodes.AucuneFormeSelectionnee);
            }
        }

        #endregion
    }

    /// <summary>
    /// Classe de base abstraite gérant la validation des critères d'une édition comptable.
    /// </summary>
    /// <typeparam name="TSelf">Le type du module à initialiser, du singleton et du module définissant cette édition.</typeparam>
    /// <typeparam name="TCritere">Le type du critère associé au module.</typeparam>
    /// <typeparam name="TCritereView">Le type de la view associée au type de critère.</typeparam>
    public abstract class TypeEditionModuleBase<TSelf, TCritere, TCritereView> : TypeEditionModuleBase
        where TSelf : TypeEditionModuleBase<TSelf, TCritere, TCritereView>, new()
        where TCritere : CriteresEditionBase, new()
        where TCritereView : CriteresEditionBaseView<TCritere>
    {
        #region Internal - Fields

        /// <summary>
        /// Description de la classe.
        /// </summary>
        internal static readonly ObjectDescription<TSelf> Description = new ObjectDescription<TSelf>(ObjectScope.Application);

        #endregion

        #region Public - Fields

        /// <summary>
        /// Permet de définir la propriété Criteres.
        /// </summary>
        public static readonly EntityReferenceProperty<TypeEditionUI, TypeEditionModuleBase, TCritere, TCritereView> CriteresProperty =
            new EntityReferenceProperty<TypeEditionUI, TypeEditionModuleBase, TCritere, TCritereView>("Criteres");

        #endregion Public - Fields

        #region Public - Methods

        /// <summary>
        /// Initialise les critères de l'édition.
        /// </summary>
        /// <param name="criteres">Critère à initialiser.</param>
        public abstract void InitializeDefaultCriteres(TCritere criteres);

        /// <summary>
        /// Initialise les critères de l'édition.
        /// </summary>
        /// <param name="criteres">Critère à initialiser.</param>
        /// <param name="defaut">Indique si l'on initialise le contenu du critère avec les valeurs par défaut.</param>
        /// <param name="majCacheEtat">Indique si l'on doit mettre à jour le cache d'état.</param>
        public override void InitialiserCriteres(CriteresEditionBase criteres, Boolean defaut, Boolean majCacheEtat)
        {
            // Des critères absents ou d'un autre type d'édition sont remplacés par des critères neufs,
            // qui prennent alors les valeurs par défaut.
            TCritere critere = criteres as TCritere;
            if (critere == null)
            {
                critere = new TCritere();
                defaut = true;
            }

            if (defaut)
            {
                InitializeDefaultCriteres(critere);
            }

            Entity.Criteres = critere;
            Refresh();

            // La liste des états de ce type d'édition est relue en mettant à jour le cache.
            if (majCacheEtat && ModuleOwner != null)
            {
                var query = EditionsUIRules.DeterminerEtatQuery(
                    TypeEdition,
                    ClasseEcriture,
                    ContexteTravail,
                    ModuleOwner.Filtres.ChargerEtatCtrlCoherence,
                    false);
                CheckBusinessResult(EtatEditionQueryDataProvider.ChargerListeEtatParQuery(query, UtiliserDonneesParametrees, true));
            }
        }

        /// <summary>
        /// Retourne les critères de l'édition.
        /// </summary>
        public override CriteresEditionBase CriteresEditionBase
        {
            // This returns the criteria currently being edited, so callers see changes that have
            // not yet been validated.
            get { return Criteres.UpdatingEntity; }
        }

        /// <summary>
        /// Valider les critères de l'édition.
        /// </summary>
        /// <returns>Booléen indiquant si la validation est ok.</returns>
        public override Boolean ValiderCriteres()
        {
            // Validation messages use the current UI culture, so they are localised in the
            // language of the interface.
            return Criteres.Validate(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Annulation des modifications en cours concernant les critères.
        /// </summary>
        public override void AnnulerModificationsCriteres()
        {
            // This rolls the criteria back to their state at the last BeginEdit and throws away
            // the pending changes.
            Criteres.CancelEdit();
        }

        /// <summary>
        /// Retourne ou instancie les critères de l'édition.
        /// </summary>
        public TCritereView Criteres
        {
            get { return GetValue(CriteresProperty); }
        }

        #endregion Public - Methods
    }


}

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Controls.AdvancedFilter;
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Module pour l'edition des filtres dans les lignes de filtres
    /// </summary>
    public class AdvancedFilterModule : UIListModule<FilterElement, FilterElementView>
    {
        #region Variables d'instances

        /// <summary>
        /// Kept so ParentHandlersRepository can reach the owner's handlers even when the
        /// EditingParent option is absent.
        /// </summary>
        private IUIModule _moduleOwner = null;

        #endregion

        #region UIModuleOptions

        internal static readonly UIModuleOption EditingParent = new UIModuleOption("EditingParent", true);

        #endregion

        #region UIModuleDescription

        /// <summary>
        /// Constuit un module sans editeur parent
        /// </summary>
        public static readonly UIModuleDescription<AdvancedFilterModule> DefaultDescription = new UIModuleDescription<AdvancedFilterModule>(ObjectScope.Application);

        /// <summary>
        /// Constuit un module avec editeur parent. On utilisera dans cas les Processeurs de base
        /// </summary>
        public static readonly UIModuleDescription<AdvancedFilterModule> EditingParentDescription = new UIModuleDescription<AdvancedFilterModule>(ObjectScope.Application, EditingParent);

        #endregion

        #region UIModuleProperties

        ///<summary>
        /// Détermine si la liste des autres champs est visible dans l'éditeur
        /// </summary>
        public static readonly ViewBase<ListOfEntities<FilterElement>>.ViewValueProperty<AdvancedFilterModule, bool> IsOtherFieldsVisibleProperty
            = new ViewValueProperty<AdvancedFilterModule, bool>("IsOtherFieldsVisible", true);

        ///<summary>
        /// Détermine si le tri par défaut est appliqué.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<FilterElement>>.ViewValueProperty<AdvancedFilterModule, bool> UseDefaultSortingOnFilterFieldsProperty
            = new ViewValueProperty<AdvancedFilterModule, bool>("UseDefaultSortingOnFilterFields", true);

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut. A utiliser si le module n'a pas d'editeur parent.
        /// </summary>
        public AdvancedFilterModule()
            : base()
        {
        }

        /// <summary>
        /// Constructeur à utiliser si le module a un editeur parent. Permet d'utiliser les processeurs de base qui implémentent le mode <see cref="EditingParent"/>
        /// </summary>
        /// <param name="options">Options du module</param>
        public AdvancedFilterModule(UIModuleOption[] options)
            : base(options)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Liste des champs autorisés pour les filtres
        /// </summary>
        public List<FilterField> AllowedFields { get; private set; }

        /// <summary>
        /// Paramétrage d'affichage de la liste des autres champs autorisés
        /// </summary>
        public Lanlavik.Windows.Data.AdvancedFilter.OtherFieldsChoice OtherFieldsChoice { get; private set; }

        /// <summary>
        /// Le filtre ne comporte aucun critère de filtre
        /// </summary>
        private bool IsFilterEmpty
        {
            get
            {
                // Empty means no rows, or one group holding a single filter row whose field id is
                // null or empty, which is the blank group state.
                return this.CurrentItems.Count == 0
                       || (this.CurrentItems.Count == 1
                           && this.CurrentItems[0].Group != null
                           && this.CurrentItems[0].Group.Filters != null
                           && this.CurrentItems[0].Group.Filters.Count == 1
                           && this.CurrentItems[0].Group.Filters[0].Filter != null
                           && String.IsNullOrEmpty(this.CurrentItems[0].Group.Filters[0].Filter.FilterFieldId));
            }
        }

        /// <summary>
        /// Retourne les filtres tels qu'ils sont actuellement
        /// Lance une exception si la méthode est appelée alors que l'editeur est encore en Edit, Entity pas à jour
        /// avec la saisie à ce stade
        /// </summary>
        public IList<FilterElement> GetCurrentFilterElements
        {
            get
            {
                // Views not yet committed would give entities that miss the user's last input.
                if (this.IsEditing)
                    throw new InvalidOperationException("Filtre avancé - Méthode appelée alors que le module est encore en Edit. Entity n'est donc pas à jour");

                // Callers get null rather than an empty list when there is no criterion.
                if (IsFilterEmpty)
                    return null;

                List<FilterElement> result = new List<FilterElement>();

                //on ne parcourt pas UpdatingEntity sinon les clones sont perdus -> pb
                foreach (FilterElementView elementView in this.CurrentItems)
                {
                    // Takes the entity behind each current view, so the list holds the module's
                    // own instances.
                    result.Add(elementView.Entity);
                }

                //On supprime les champs vides, par sécurité
                AdvancedFilterHelper.CleanFilters(result);

                return result;
            }
        }

        /// <summary>
        /// Détermine si la liste des autres champs est visible dans l'éditeur
        /// </summary>
        public bool IsOtherFieldsVisible
        {
            get
            {
                return this.GetValue(IsOtherFieldsVisibleProperty);
            }
            set
            {
                this.SetValue(IsOtherFieldsVisibleProperty, value);
            }
        }

        /// <summary>
        /// Détermine si le tri par défaut est appliqué.
        /// </summary>
        public bool UseDefaultSortingOnFilterFields
        {
            get
            {
                return this.GetValue(UseDefaultSortingOnFilterFieldsProperty);
            }
            set
            {
                this.SetValue(UseDefaultSortingOnFilterFieldsProperty, value);
            }
        }


        
        #endregion

        #region Initialisations

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Created here so that Initialize can always Clear and AddRange on it.
            this.AllowedFields = new List<FilterField>();
        }

        public void InitializeModuleOwner(IUIModule module)
        {
            _moduleOwner = module;
            // Attaches the module to its owner only when built with the EditingParent option; a
            // module that is not an OwnedEditableObjectBase gives SetOwner null.
            if (this.Options.Contains(AdvancedFilterModule.EditingParent))
            {
                this.SetOwner(module as OwnedEditableObjectBase);
            }
        }

        /// <summary>
        /// Must run after OnInitialized, since AllowedFields is created there; each call replaces
        /// the allowed fields rather than adding to them.
        /// </summary>
        public void Initialize(IList<FilterElement> filters, IList<FilterField> allowedFields, bool isOtherFieldsVisible
                             , Lanlavik.Windows.Data.AdvancedFilter.OtherFieldsChoice otherFieldsChoice = null, Boolean useDefaultSortingOnFilterFields = true)
        {
            if (this.AllowedFields != null
                && this.AllowedFields.Count > 0)
                this.AllowedFields.Clear();

            List<FilterField> listFields = new List<FilterField>();
            // Deep copies so edits made in the editor never reach the caller's field list.
            CloneableManager.DeepCopy(allowedFields, listFields);
            this.AllowedFields.AddRange(listFields);

            this.OtherFieldsChoice = otherFieldsChoice;
            this.IsOtherFieldsVisible = isOtherFieldsVisible;
            this.UseDefaultSortingOnFilterFields = useDefaultSortingOnFilterFields;

            // Runs last, once the allowed fields and display options are in place for the rows
            // being loaded.
            this.InitializeFilters(filters);
        }

        public void InitializeFilters(IList<FilterElement> filters)
        {
            // A null list leaves the current rows as they are; an empty list loads no rows.
            if (filters != null)
            {
                List<FilterElement> listEntities = new List<FilterElement>();
                // Deep copies so the caller's filters stay unchanged until the user saves.
                CloneableManager.DeepCopy(filters, listEntities);
                this.CurrentEntities.LoadFrom(listEntities);
            }
        }
        #endregion

        protected override bool BeforeSaveExecuted()
        {
            // Blank rows are removed from the edited copy before its values are written back, so
            // empty criteria are never saved.
            if (this.CurrentItems.Count > 0)
            {
                EntityCollection<FilterElement> updatingEntity = UpdatingEntity.CurrentItems;
                AdvancedFilterHelper.CleanFilters(updatingEntity);
                this.CurrentItems.SetValues(updatingEntity, true);
            }
            return base.BeforeSaveExecuted();
        }

        protected override IHandlersRepository ParentHandlersRepository
        {
            // Null when no owner was given or the owner does not implement IHandlersRepository.
            get { return this._moduleOwner as IHandlersRepository; }
        }
    }
}

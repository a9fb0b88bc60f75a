using System;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using System.Reflection;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.Common.Modules
{
    /// <summary>
    /// Client lourd d'un module de liste avec filtres
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité détail</typeparam>
    /// <typeparam name="TEntityView">Type de l'entitéView détail</typeparam>
    /// <typeparam name="TFilterEntity">Type de l'entité de filtre</typeparam>
    /// <typeparam name="TFilterEntityView">Type de l'entitéView de filtre</typeparam>
    public abstract class CFGIPListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView> :
        CFGIPListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, UIListModuleManager>
        where TEntity : class
        where TEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TEntity>
        where TFilterEntity : class
        where TFilterEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TFilterEntity>
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CFGIPListAvecFiltreModule() : base()
        {
        }
        /// <summary>
        /// Constructeur par options de module
        /// </summary>
        /// <param name="moduleOptions">options du module</param>
        public CFGIPListAvecFiltreModule(params UIModuleOption[] moduleOptions) : base(moduleOptions)
        {
        }
    }
    /// <summary>
    /// Client lourd d'un module de liste avec filtres
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité détail</typeparam>
    /// <typeparam name="TEntityView">Type de l'entitéView détail</typeparam>
    /// <typeparam name="TFilterEntity">Type de l'entité de filtre</typeparam>
    /// <typeparam name="TFilterEntityView">Type de l'entitéView de filtre</typeparam>
    public abstract class CFGIPListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TModuleManager> :
        UIListModule<TEntity, TEntityView, TModuleManager>, IModuleAvecFiltre<TFilterEntity, TFilterEntityView>
        where TEntity : class
        where TEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TEntity>
        where TFilterEntity : class
        where TFilterEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TFilterEntity>
        where TModuleManager : UIListModuleManager, new()
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CFGIPListAvecFiltreModule() : this(new UIModuleOption[0])
        {
        }

        /// <summary>
        /// Constructeur par options de module
        /// </summary>
        /// <param name="moduleOptions">options du module</param>
        public CFGIPListAvecFiltreModule(params UIModuleOption[] moduleOptions) : base(moduleOptions)
        {
            // The Appliquer and Reinitialiser events are static per closed generic type, so every
            // list module sharing the same filter entity and view types receives the action of any
            // filter panel of those types.
            FiltreModule<TFilterEntity, TFilterEntityView>.Appliquer += CFGIPListAvecFiltreModule_Appliquer;
            // Subscribing in the constructor means every instance adds a handler, and the handler
            // reinitialises this module's filter whichever panel raised the event.
            FiltreModule<TFilterEntity, TFilterEntityView>.Reinitialiser += CFGIPListAvecFiltreModule_Reinitialiser;
        }
        /// <summary>
        /// Appelé après l'initialisation
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialisation runs first so that InstanceFor can resolve the filter module
            // in the next step.
            base.OnInitialized();
            // The owner must be set before the filter module is used, since its
            // ParentHandlersRepository is read from it.
            FiltreModule.InitilizeModuleOwner(this);
            // The filter starts from a fresh entity supplied by the derived module on each
            // initialisation.
            FiltreModule.CurrentEntity = CreerFiltreEntity();
        }
        /// <summary>
        /// Module filtre
        /// </summary>
        private FiltreModule<TFilterEntity, TFilterEntityView> FiltreModule
        {
            // The description has local scope, so each list module resolves its own filter module
            // instance.
            get { return this.InstanceFor(FiltreModule<TFilterEntity, TFilterEntityView>.Description); }
        }
        /// <summary>
        /// Filtre courant (entity view)
        /// </summary>
        public TFilterEntityView Filtres
        {
            get
            {
                // Returns the view of the filter currently being edited, not the last applied
                // copy.
                return FiltreModule.CurrentItem;
            }
        }
        /// <summary>
        /// Relays the static Reinitialiser event to the overridable hook.
        /// </summary>
        private void CFGIPListAvecFiltreModule_Reinitialiser(object sender, WeakEventArgs e)
        {
            ReinitialiserFiltre();
        }
        /// <summary>
        /// réinitialiser les filtres dans le module métier
        /// </summary>
        protected virtual void ReinitialiserFiltre()
        {
        }
        /// <summary>
        /// Relays the static Appliquer event to the overridable hook.
        /// </summary>
        private void CFGIPListAvecFiltreModule_Appliquer(object sender, WeakEventArgs e)
        {
            AppliquerFiltre();
        }
        /// <summary>
        /// Appliquer filtres dans le module métier
        /// </summary>
        protected virtual void AppliquerFiltre()
        {
        }
        #region Mémorisation du dernier critère appliqué
        /// <summary>
        /// Créer un nouvel élément du dernier filtre appliqué pour pouvoir rechercher la liste
        /// </summary>
        /// <returns>L'élément du dernier filtre appliqué</returns>
        protected abstract TFilterEntity CreerFiltreEntity();

        /// <summary>
        /// Stays null until the first call to MemoriserDernierFiltreApplique with the feature
        /// enabled.
        /// </summary>
        private TFilterEntity _dernierFiltreApplique;
        /// <summary>
        /// Le dernier filtre appliqué
        /// </summary>
        public TFilterEntity DernierFiltreApplique
        {
            get
            {
                // Null when memorisation is disabled or no filter has been memorised yet.
                return _dernierFiltreApplique;
            }

        }
        /// <summary>
        /// Activer la gestion du dernier filtre de recherche appliqué.
        /// Pour activer la mémorisation du dernier filtre de recherche appliqué, ajouter cette propriété à true, dans le constructeur du module métier.
        /// </summary>
        public bool EstGestionDernierFiltreApplique { get; set; }

        /// <summary>
        /// Méthode appelée première fois pour créer une instance du dernier Filtre appliqué pour la mémorisation.
        /// </summary>      
        protected virtual TFilterEntity CreerDernierFiltreApplique()
        {
            // Returning the default (null) makes MemoriserDernierFiltreApplique throw, so a module
            // enabling memorisation must override this.
            return default(TFilterEntity);
        }

        /// <summary>
        /// Mémorisé le dernier filtre appliqué en faisant un deepCopy du filtre courant
        /// </summary>
        public void MemoriserDernierFiltreApplique()
        {
            //Si la gestion du dernier filtre appliqué est activé, mémorisé le filtre appliqué
            if (EstGestionDernierFiltreApplique)
            {
                //Créer une instance du dernier Filtre appliqué pour la mémorisation
                if (_dernierFiltreApplique == null)
                {
                    // The target instance is created only once and reused, so later memorisations
                    // overwrite the same object.
                    _dernierFiltreApplique = CreerDernierFiltreApplique();
                    // The exception message names a method other than CreerDernierFiltreApplique,
                    // which is the one to override.
                    if (_dernierFiltreApplique == null)
                        throw new NotImplementedException("Méthode DonnerDernierFiltreAppliquer non implémentée par le module métier");
                }
                // Copies the entity being edited into the memorised instance, so further edits of
                // the filter do not alter it.
                CloneableManager.DeepCopy(Filtres.UpdatingEntity, _dernierFiltreApplique);
            }
        }
        #endregion
    }
}

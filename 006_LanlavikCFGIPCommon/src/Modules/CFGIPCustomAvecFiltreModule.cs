using System;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.CFGIP.Common.Modules;

namespace Lanlavik.CFGIP.Common.Modules
{
    /// <summary>
    /// Classe de base pour les modules UICustomModule (liés par défaut à un fomulaire).
    /// </summary>
    /// <typeparam name="TEntity">Entité du module</typeparam>
    /// <typeparam name="TFilterEntity">Entité du filtre</typeparam>
    /// <typeparam name="TFilterEntityView">ViewModel du filtre</typeparam>
    public abstract class CFGIPCustomAvecFiltreModule<TEntity, TFilterEntity, TFilterEntityView> : UICustomModule<TEntity>, IModuleAvecFiltre<TFilterEntity, TFilterEntityView>
        where TEntity : class
        where TFilterEntity : class
        where TFilterEntityView : ViewBase<TFilterEntity>
    {
        #region --- Constructeurs ---
        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public CFGIPCustomAvecFiltreModule() : this(new UIModuleOption[0])
        {
        }

        /// <summary>
        /// Permet de spécifier les options du module au constructeur.
        /// </summary>
        /// <param name="moduleOptions">Les options du module.</param>
        public CFGIPCustomAvecFiltreModule(params UIModuleOption[] moduleOptions)
            : base(moduleOptions)
        {
            // These are static events, so each new instance subscribes, and every instance's
            // handler runs on any filter's apply or reset for these type arguments.
            FiltreModule<TFilterEntity, TFilterEntityView>.Appliquer += new EventHandler<Lanlavik.ComponentModel.WeakEventArgs>(CFGIPCustomAvecFiltreModule_Appliquer);
            FiltreModule<TFilterEntity, TFilterEntityView>.Reinitialiser += new EventHandler<Lanlavik.ComponentModel.WeakEventArgs>(CFGIPCustomAvecFiltreModule_Reinitialiser);
        }

        #endregion

        #region --- Formulaire ---

        /// <summary>
        /// Méthode de base pour initialiser les composants fonctionels.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The owner must be set before the filter entity is assigned. CreerFiltreEntity is
            // called on each initialization and replaces the current filter.
            FiltreModule.InitilizeModuleOwner(this);
            FiltreModule.CurrentEntity = CreerFiltreEntity() ;
        }

        /// <summary>
        /// donne le sous module lié au filtres
        /// </summary>
        private FiltreModule<TFilterEntity, TFilterEntityView> FiltreModule
        {
            get
            {
                // The submodule is resolved by its description on each access rather than cached.
                return this.InstanceFor<FiltreModule<TFilterEntity, TFilterEntityView>>(FiltreModule<TFilterEntity, TFilterEntityView>.Description);
            }
        }

        /// <summary>
        /// Propriété d'accès aux filtres du module.
        /// </summary>
        public TFilterEntityView Filtres
        {
            get
            {
                return this.FiltreModule.CurrentItem;
            }
        }

        /// <summary>
        /// Procédure de prise en charge
        /// </summary>
        /// <param name="sender">Object d'envoie</param>
        /// <param name="e">Weak Event</param>
        void CFGIPCustomAvecFiltreModule_Reinitialiser(object sender, Lanlavik.ComponentModel.WeakEventArgs e)
        {
            this.ReinitialiserFiltre();
        }

        /// <summary>
        /// Procédure de prise en charge de la réinitialisation
        /// </summary>
        protected virtual void ReinitialiserFiltre()
        {

        }

        /// <summary>
        /// Procédure de prise en charge
        /// </summary>
        /// <param name="sender">Object d'envoie</param>
        /// <param name="e">Weak Event</param>
        void CFGIPCustomAvecFiltreModule_Appliquer(object sender, Lanlavik.ComponentModel.WeakEventArgs e)
        {
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Procédure de prise en charge de Validation
        /// </summary>
        protected virtual void AppliquerFiltre()
        {
        }
        #endregion


        private TFilterEntity _dernierFiltreApplique;

        public TFilterEntity DernierFiltreApplique { get { return _dernierFiltreApplique; } }


        /// <summary>
        /// When false, MemoriserDernierFiltreApplique does nothing and DernierFiltreApplique stays
        /// null.
        /// </summary>
        public bool EstGestionDernierFiltreApplique { get; set; }


        protected virtual TFilterEntity CreerDernierFiltreApplique()
        {
            return null;
        }


        public void MemoriserDernierFiltreApplique()
        {
            if (EstGestionDernierFiltreApplique)
            {
                // The snapshot object is created once and reused. Later calls deep-copy the
                // current filter into it, so references to it see the updates.
                if (_dernierFiltreApplique == null)
                {
                    _dernierFiltreApplique = CreerDernierFiltreApplique();
                    // If filter memory is enabled, CreerDernierFiltreApplique must be overridden,
                    // or the first call throws.
                    if (_dernierFiltreApplique == null)
                        throw new NotImplementedException("Méthode DonnerDernierFiltreAppliquer non implémentée par le module métier");
                }
                CloneableManager.DeepCopy(this.Filtres.UpdatingEntity, _dernierFiltreApplique);
            }
        }

        protected abstract TFilterEntity CreerFiltreEntity();
    }
}

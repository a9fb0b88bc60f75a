using System;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Classe permettant de gérer un Contexte utilisateur
    /// </summary>
    /// <typeparam name="TSelf">Type du contexte utilisateur enfant</typeparam>
    public class UIContextBase<TSelf> : FreezableBindableObjectBase<TSelf>, IUIContext
        where TSelf : UIContextBase<TSelf>, new()
    {
        #region Sources
        /// <summary>
        /// Flag sur la forme dont a été créé le type (via l'association de la
        /// description ou non)
        /// </summary>
        private static bool _defaultContextInitialized = false;

        /// <summary>
        /// Fournisseur de service pour la création de toutes les instances
        /// </summary>
        private static ObjectContext _context = new ObjectContext(null);

        /// <summary>
        /// Description de portée application du type TSelf
        /// </summary>
        private static readonly UIContextDescription<TSelf> _applicationDescription = null;

        /// <summary>
        /// Description de portée contexte du type TSelf
        /// </summary>
        private static readonly UIContextDescription<TSelf> _contextDescription = null;

        /// <summary>
        /// Constructeur statique
        /// Permet d'associer les descriptions de services
        /// </summary>
        static UIContextBase()
        {
            // Creation de la description instanciant un seul objet (celui par défaut)
            _applicationDescription = new UIContextDescription<TSelf>(ObjectScope.Application);
            // Both descriptions are registered for UIContextPresenter<TSelf> and differ only in
            // scope: Application gives one shared instance, Contextual one per provider.
            ObjectDescriptionHelper.RegisterDescription<UIContextPresenter<TSelf>>(_applicationDescription);

            // Creation de la description instanciant un objet par contexte utilisateur    
            _contextDescription = new UIContextDescription<TSelf>(ObjectScope.Context);
            ObjectDescriptionHelper.RegisterDescription<UIContextPresenter<TSelf>>(_contextDescription);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Flag sur la forme dont a été créé le type (via l'association de la
        /// description ou non)
        /// </summary>
        internal static bool DefaultContextInitialized
        {
            get { return _defaultContextInitialized; }
            // Until this flag is set to true, DefaultContext never goes through the object
            // context.
            set { _defaultContextInitialized = value; }
        }

        /// <summary>
        /// Fournit le contexte utilisateur par défaut
        /// </summary>
        public static TSelf DefaultContext
        {
            get
            {
                // On prend le service défini par les descriptions
                if (DefaultContextInitialized)
                {
                    // Once initialized, every read returns the same application-scope presenter's
                    // context, so changes to it are seen by all callers.
                    return _context.InstanceFor<UIContextPresenter<TSelf>>(_applicationDescription).Context;
                }
                else
                {
                    // La description n'a pas été appelée
                    // On retourne la forme par défaut
                    return new TSelf();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tente de modifier le contexte utilisateur actuel
        /// </summary>
        /// <param name="newContext">Nouveau contexte utilisateur</param>
        /// <returns>True si la modification a été validée / accepté,
        /// False sinon</returns>
        public static bool TryChange(TSelf newContext)
        {
            return UIContextManager.Instance.TryChange<TSelf>(newContext);
        }

        /// <summary>
        /// Informe de la possibilité de modifier le contexte utilisateur actuel
        /// </summary>
        /// <param name="newContext">Nouveau contexte utilisateur</param>
        /// <returns>True si la modification peut être acceptée,
        /// False sinon</returns>
        public static bool CanChange(TSelf newContext)
        {
            return UIContextManager.Instance.CanChange<TSelf>(newContext);
        }

        /// <summary>
        /// Modifie le contexte utilisateur actuel (sans tenir compte de la
        /// possibilité de modification
        /// </summary>
        /// <param name="newContext">Nouveau contexte utilisateur</param>
        public static void Change(TSelf newContext)
        {
            UIContextManager.Instance.Change<TSelf>(newContext);
        }

        /// <summary>
        /// Retourne la réference sur le contexte utilisé par un Provider
        /// </summary>
        /// <param name="provider">Provider dont on souhaite récupérer le
        /// contexte associé</param>
        /// <returns>Retourne le contexte utilisateur du provider</returns>
        public static TSelf GetContext(IObjectProvider provider)
        {
            if (provider == null)
            {
                // A null provider gives a null context, not an exception.
                return null;
            }

            // The contextual description gives each provider its own presenter, filled with a
            // clone of the default context.
            return provider.InstanceFor<UIContextPresenter<TSelf>>(_contextDescription).Context;
        }
        #endregion

        #region IUIContext Members

        /// <summary>
        /// Méthode d'implémentation de l'interface IUIContext
        /// </summary>
        /// <returns>Retourne le clone</returns>
        IUIContext IUIContext.Clone()
        {
            // The clone comes from the base class; Assign is empty, so no extra state of this type
            // is copied on clone.
            return (IUIContext)this.Clone();
        }

        /// <summary>
        /// Méthode d'implémentation de l'interface IUIContext
        /// </summary>
        void IUIContext.Freeze()
        {
            // Implementation du Freeze
            this.Freeze();
        }

        #endregion


        #region FreezableBindableObjectBase
        /// <summary>
        /// Gère les spécificités du contexte d'interface utilisateur lors du clonage
        /// </summary>
        /// <param name="source">contexte d'interface utilisateur source du clonage</param>
        protected override void Assign(TSelf source)
        {
        }
        #endregion

        #region IUIContext Members


        /// <summary>
        /// Implementation de l'interface IUIContext
        /// </summary>
        /// <remarks>Ne surtout pas utiliser ce membre, utilisez en priorité
        /// la méthode 'IsFrozen'</remarks>
        bool Lanlavik.Windows.IUIContext.IsFrozen
        {
            get { return base.IsFrozen; }
        }

        #endregion
    }
}

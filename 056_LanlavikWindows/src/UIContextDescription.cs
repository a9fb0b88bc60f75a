using System;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Implémention de IObjectDescription pour implémenter les comportements
    /// spécifique des contextes utilisateur via ObjectContext
    /// </summary>
    /// <typeparam name="TContext">Type de contexte qui sera instancié</typeparam>
    public class UIContextDescription<TContext> : IObjectDescription<UIContextPresenter<TContext>>, IObjectFactory
        where TContext:UIContextBase<TContext>, new()
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UIContextDescription()
            : this(ObjectScope.Application)
        {
        }

        /// <summary>
        /// Cope dans lequel est défini le service
        /// </summary>
        private readonly ObjectScope _scope = ObjectScope.Application;

        /// <summary>
        /// Constructeur du service
        /// </summary>
        /// <param name="scope">Portée de l'association le ViewModel</param>
        public UIContextDescription(ObjectScope scope)
        {
            // Scope decides what CreateInstance builds; the parameterless constructor uses
            // Application.
            this._scope = scope;
        }

        /// <summary>
        /// Type de l'objet décrit
        /// </summary>
        public Type DescriptedType
        {
            get { return typeof(UIContextPresenter<TContext>); }
        }

        /// <summary>
        /// Nom du service de l'objet décrit
        /// </summary>
        public string Name
        {
            // This fixed name is shared by both scopes and by every TContext.
            get { return "ContextDescription"; }
        }

        /// <summary>
        /// Type du propriétaire du service
        /// </summary>
        public Type OwnerType
        {
            get { return typeof(UIContextPresenter<TContext>); }
        }

        /// <summary>
        /// Portée du service
        /// </summary>
        public ObjectScope Scope
        {
            get { return _scope; }
        }

        /// <summary>
        /// Description de traduction
        /// </summary>
        public IObjectDescription TranlateDescription
        {
            get { return null; }
            // Any attempt to set the translation description throws; reading it always gives null.
            set
            { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Crée une instance du type spécifié dans la description
        /// </summary>
        /// <param name="objectProvider">Fournisseur de service et contexte de création</param>
        /// <returns>Retourne une nouvelle instance du type décrit</returns>
        public object CreateInstance(IObjectProvider objectProvider)
        {
            // Application scope creates a presenter with no context set here; any other scope gets
            // a clone of DefaultContext taken at creation time, so later changes to the default
            // are not seen by it.
            if (Scope == ObjectScope.Application)
            {
                // Contexte utilisateur
                return new UIContextPresenter<TContext>();
            }
            else
            {
                // Context applicatif (contexte utilisateur, partagé par tous les utilisateurs, en lecture seule)
                return
                    new UIContextPresenter<TContext>
                    {
                        Context = UIContextBase<TContext>.DefaultContext.Clone()
                    };
            }
        }
    }
}

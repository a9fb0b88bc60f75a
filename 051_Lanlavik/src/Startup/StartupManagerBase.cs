using System;
using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Startup
{
    /// <summary>
    /// Base des gestionnaires de démarrage du progiciel : ils résolvent les fournisseurs (domaines,
    /// licence, mises à jour...) dans leur propre contexte d'objets et localisent les services à
    /// partir de la description du fournisseur de services.
    /// </summary>
    public abstract class StartupManagerBase : DescriptableObjectContextOwnerBase
    {
        private readonly IObjectDescription _serviceProviderDescription;
        private object _serviceProvider;

        /// <param name="serviceProviderDescription">Description du fournisseur de services.</param>
        protected StartupManagerBase(IObjectDescription serviceProviderDescription)
        {
            if (serviceProviderDescription == null) throw new ArgumentNullException("serviceProviderDescription");
            _serviceProviderDescription = serviceProviderDescription;
        }

        /// <summary>
        /// Mode de débogage : le démarrage trace davantage.
        /// </summary>
        public bool IsDebugMode { get; set; }

        /// <summary>
        /// Description du fournisseur de services.
        /// </summary>
        protected IObjectDescription ServiceProviderDescription
        {
            get { return _serviceProviderDescription; }
        }

        /// <summary>
        /// Fournisseur de services, créé par <see cref="InitializeServicesLocation"/>.
        /// </summary>
        protected object ServiceProvider
        {
            get { return _serviceProvider; }
        }

        /// <summary>
        /// Crée, une fois, le fournisseur de services décrit, dans le contexte du gestionnaire.
        /// </summary>
        protected void InitializeServicesLocation()
        {
            if (_serviceProvider == null)
            {
                _serviceProvider = ObjectFactory.InstanceFor(_serviceProviderDescription, Context);
                IObjectProviderOwner owner = _serviceProvider as IObjectProviderOwner;
                if (owner != null)
                {
                    owner.Context.SetParentContext(Context);
                }
            }
        }

        /// <summary>
        /// Arrête proprement ce qui a été démarré.
        /// </summary>
        public abstract void Closing();
    }
}

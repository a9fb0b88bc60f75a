using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Lanlavik.DependencyInjection
{
    /// <summary>
    /// Container d'injection de dépendances basé sur une architecture DI de DotNet core microsoft.extensions.dependencyinjection
    /// </summary>
    public class ServicesContainer
    {
        /// <summary>
        /// Created on first use of Instance. Lazy's default mode is thread-safe, so only one shared
        /// container is ever built.
        /// </summary>
        private static Lazy<ServicesContainer> _servicesContainer = new Lazy<ServicesContainer>(() => new ServicesContainer());
        
        /// <summary>
        /// Built on the first GetService or GetServices call. Anything registered after that is
        /// ignored, because the provider is never rebuilt.
        /// </summary>
        private readonly Lazy<IServiceProvider> _serviceProvider;

        private readonly IServiceCollection _servicesToRegister = new ServiceCollection();

        /// <summary>
        /// Crée un container
        /// </summary>
        public ServicesContainer()
        {
            // The lambda reads the collection only when it runs, so registrations made before the
            // first resolve are all included.
            _serviceProvider = new Lazy<IServiceProvider>(() => _servicesToRegister.BuildServiceProvider());
        }

        /// <summary>
        /// Instance partagée du container
        /// </summary>
        public static ServicesContainer Instance
        {
            get { return _servicesContainer.Value; }
            // Wraps the given container in a new Lazy, so later reads return exactly that object.
            // The old shared instance is dropped.
            internal set { _servicesContainer = new Lazy<ServicesContainer>(() => value); }
        }

        /// <summary>
        /// Permet d'ajouter des enregistrements supplementaires à celles ajoutées par défaut dans framework (cf. RequestSingleton)
        /// </summary>
        /// <param name="services"></param>
        public void RegisterServices(IServiceCollection services)
        {
            // A null collection is ignored instead of throwing.
            if (services == null)
            {
                return;
            }

            foreach (var serviceDescriptor in services)
            {
                // TryAdd skips a service type that is already registered, so framework defaults
                // win over entries added here.
                _servicesToRegister.TryAdd(serviceDescriptor);
            }
        }

        /// <summary>
        /// Permet l'enregistrement d'un service de type Transient, Singleton ou Scoped en spécifiant le type d'implémentation.
        /// </summary>
        /// <typeparam name="TService"></typeparam>
        /// <typeparam name="TImplementation"></typeparam>
        /// <param name="serviceLifetime"></param>
        public void RegisterService<TService, TImplementation>(ServiceLifetime serviceLifetime = ServiceLifetime.Transient)
            where TService : class
            where TImplementation : class, TService
        {
            switch (serviceLifetime)
            {
                case ServiceLifetime.Transient:
                    // These Add calls append. Registering the same service twice keeps both:
                    // GetService returns the last one, and GetServices returns both.
                    _servicesToRegister.AddTransient<TService, TImplementation>();
                    break;
                case ServiceLifetime.Singleton:
                    _servicesToRegister.AddSingleton<TService, TImplementation>();
                    break;
                case ServiceLifetime.Scoped:
                    _servicesToRegister.AddScoped<TService, TImplementation>();
                    break;
                default:
                    // Any other lifetime value registers nothing, with no error.
                    break;
            }
        }

        /// <summary>
        /// Permet l'enregistrement d'un service de type Transient, Singleton ou Scoped en spécifiant sa méthode de création
        /// </summary>
        /// <typeparam name="TService"></typeparam>
        /// <param name="factory"></param>
        /// <param name="serviceLifetime"></param>
        public void RegisterInstance<TService>(Func<TService> factory, ServiceLifetime serviceLifetime = ServiceLifetime.Transient)
            where TService : class
        {
            switch (serviceLifetime)
            {
                case ServiceLifetime.Transient:
                    // The provider argument is ignored. The factory cannot resolve other services,
                    // and its lifetime only controls how often it is called: once for Singleton,
                    // once per scope for Scoped.
                    _servicesToRegister.AddTransient(p => factory());
                    break;
                case ServiceLifetime.Singleton:
                    _servicesToRegister.AddSingleton(p => factory());
                    break;
                case ServiceLifetime.Scoped:
                    _servicesToRegister.AddScoped(p => factory());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Obtention d'une instance de la classe T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetService<T>()
        {
            // Returns null (or default) for a type that was never registered. The first call here
            // builds the provider.
            return _serviceProvider.Value.GetService<T>();
        }

        /// <summary>
        /// Obtention d'une multi-instances de la classe T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetServices<T>()
        {
            return _serviceProvider.Value.GetServices<T>();
        }
    }
}

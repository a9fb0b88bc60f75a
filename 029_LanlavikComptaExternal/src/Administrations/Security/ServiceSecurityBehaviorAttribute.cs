/*
 * A service behavior, applied as an attribute on a service class, that puts one authorization
 * manager of a chosen type on every endpoint of the host. The constructor stores the type.
 * Validate rejects a type that does not derive from ServiceAuthorizationManager.
 * ApplyDispatchBehavior creates a single instance of that type and assigns it to the dispatch
 * runtime of each endpoint. AddBindingParameters does nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Lanlavik.Compta.External.Administrations.Security
{
    /// <summary>
    /// Comportement de service qui confie la décision d'accès aux opérations du service à un gestionnaire
    /// d'autorisation (<see cref="ServiceAuthorizationManager"/>) dont le type est donné.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ServiceSecurityBehaviorAttribute : Attribute, IServiceBehavior
    {
        /// <summary>
        /// Initialise le comportement avec le type du gestionnaire d'autorisation.
        /// </summary>
        /// <param name="typeGestionnaireAutorisation">Type dérivé de <see cref="ServiceAuthorizationManager"/>.</param>
        public ServiceSecurityBehaviorAttribute(Type typeGestionnaireAutorisation)
        {
            // A null type is refused at construction, so Validate and ApplyDispatchBehavior always
            // have a type to read.
            if (typeGestionnaireAutorisation == null)
            {
                throw new ArgumentNullException("typeGestionnaireAutorisation");
            }
            TypeGestionnaireAutorisation = typeGestionnaireAutorisation;
        }

        /// <summary>
        /// Type du gestionnaire d'autorisation.
        /// </summary>
        public Type TypeGestionnaireAutorisation { get; private set; }

        /// <inheritdoc/>
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // For example, typeof(string) fails this check, and the host gets an
            // InvalidOperationException naming both full type names.
            if (!typeof(ServiceAuthorizationManager).IsAssignableFrom(TypeGestionnaireAutorisation))
            {
                throw new InvalidOperationException(TypeGestionnaireAutorisation.FullName + " ne dérive pas de " + typeof(ServiceAuthorizationManager).FullName);
            }
        }

        /// <inheritdoc/>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        /// <inheritdoc/>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the type. Only
            // one instance is created, and every endpoint below shares it across all calls.
            var gestionnaire = (ServiceAuthorizationManager)Activator.CreateInstance(TypeGestionnaireAutorisation);
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                // Only ChannelDispatcher exposes Endpoints, so any other kind of
                // ChannelDispatcherBase is skipped.
                var channelDispatcher = channelDispatcherBase as ChannelDispatcher;
                if (channelDispatcher == null)
                {
                    continue;
                }
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    // This replaces any manager the endpoint already had, so this type's
                    // CheckAccessCore decides access to each operation.
                    endpointDispatcher.DispatchRuntime.ServiceAuthorizationManager = gestionnaire;
                }
            }
        }
    }
}

/*
 * Hosts an application of type TApplication inside a MarshalByRefObject and hands out remoting
 * services that are registered by contract name. Derived classes register services with
 * AddServiceDescription. GetService looks up a service by the full type name of the requested
 * interface, creates it through a lazily built ObjectContext, and checks that it derives from
 * MarshalByRefObject. Initialize creates the application once and switches it to explicit
 * shutdown. IRemotingApplication.Close forwards to that application, so Initialize has to run
 * before Close.
 */
namespace Lanlavik.Windows.Remoting
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Runtime.Remoting;
    using System;
    using System.Collections.Generic;

    public abstract class RemotingApplicationBase<TApplication> : MarshalByRefObject,
        IRemotingApplication, IRemotingServiceProvider, IOperationContextClient, IObjectProvider, IObjectProviderOwner
        where TApplication : ApplicationBase, new()
    {
        #region Fields
        /// <summary>
        /// Created on first read of Context, with this object as its owner, so every instance
        /// lookup shares one context.
        /// </summary>
        private ObjectContext _context = null;
        private TApplication _currentApplication = null;
        /// <summary>
        /// Keys are contract names. GetService searches with typeof(TService).FullName, so a key
        /// must equal that full name exactly.
        /// </summary>
        private Dictionary<string, IObjectDescription<IRemotingServiceBase>> _serviceDescriptions;
        #endregion

        #region Constructor
        protected RemotingApplicationBase()
        { }
        #endregion

        #region Properties
        protected TApplication CurrentApplication
        {
            get { return _currentApplication; }
        }

        private ObjectContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = new ObjectContext(this);
                }

                return _context;
            }
        }

        private Dictionary<string, IObjectDescription<IRemotingServiceBase>> ServiceDescriptions
        {
            get
            {
                if (_serviceDescriptions == null)
                {
                    _serviceDescriptions = new Dictionary<string, IObjectDescription<IRemotingServiceBase>>();
                }

                return _serviceDescriptions;
            }
        }
        #endregion

        #region IObjectProvider Members
        /// <summary>
        /// Protected entry point that derived classes use; the explicit IObjectProvider members
        /// below forward to this method.
        /// </summary>
        protected TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            return Context.InstanceFor<TDescriptableObject>(description);
        }

        protected void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            Context.TranslateFor(refDescription, bindedDescription);
        }

        /// <summary>
        /// Empty strings are rejected with ArgumentNullException, the same as null. Registering a
        /// contract name twice throws from Dictionary.Add.
        /// </summary>
        protected void AddServiceDescription(string contractName, string assemblyName, string typeName)
        {
            if (String.IsNullOrEmpty(contractName))
            {
                throw new ArgumentNullException("contractName", "contractName can't be null or empty");
            }
            if (String.IsNullOrEmpty(assemblyName))
            {
                throw new ArgumentNullException("assemblyName", "assemblyName can't be null or empty");
            }
            if (String.IsNullOrEmpty(typeName))
            {
                throw new ArgumentNullException("typeName", "typeName can't be null or empty");
            }

            // Only the assembly and type names are stored here; the service object is created
            // later, when GetService asks the context for an instance.
            IObjectDescription<IRemotingServiceBase> description = new ReflectionTypeDescription<IRemotingServiceBase>(ObjectScope.Private, assemblyName, typeName);
            ServiceDescriptions.Add(contractName, description);
        }

        private IObjectDescription<IRemotingServiceBase> GetServiceDescription<TService>() where TService : class, IRemotingServiceBase
        { 
            Type serviceType = typeof(TService);
            IObjectDescription<IRemotingServiceBase> description = null;
            // For example, a service registered as "My.Services.IOrders" is found by
            // GetService<IOrders> when IOrders lives in My.Services. If it was registered as
            // "IOrders", this lookup throws RemotingContractNotExistException.
            if (!ServiceDescriptions.TryGetValue(serviceType.FullName, out description))
            {
                throw new RemotingContractNotExistException<TService>();
            }

            return description;        
        }
        #endregion

        #region IRemotingServiceProvider Members
        private TService GetService<TService>() where TService : class, IRemotingServiceBase
        {
            IObjectDescription<IRemotingServiceBase> description = this.GetServiceDescription<TService>();
            if (description == null)
            {
                throw new InvalidOperationException("description can't be null");
            }

           // The generic argument is inferred as IRemotingServiceBase, so the result still has to
           // be cast to TService below.
           IRemotingServiceBase serviceInstance = this.InstanceFor(description);

            TService instance = serviceInstance as TService;
            if (instance == null)
            {
                throw new InvalidCastException("instance must be a TService type");
            }
            // The concrete service type must derive from MarshalByRefObject so that remote callers
            // receive it by reference rather than as a copy.
            if (!instance.GetType().IsSubclassOf(typeof(MarshalByRefObject)))
            {
                throw new InvalidCastException("service must derive from MarshalByRefObject class");
            }

            return instance;
        }
        #endregion

        #region Protected methods
        protected virtual void Initialize()
        {
            // The null check makes repeated calls do nothing after the first successful creation.
            if (_currentApplication == null)
            {
                // The remoting flag is set before the application is constructed and started.
                ApplicationBase.IsRemoting = true;
                _currentApplication = new TApplication();
                _currentApplication.WindowInitialize();
                // With OnExplicitShutdown, the application keeps running after its windows close
                // and ends only on an explicit shutdown call.
                _currentApplication.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
                _currentApplication.OnStartupInternal();
                _currentApplication.OnLoaded();
            }
        }
        #endregion

        #region IOperationContextClient Members
        void IOperationContextClient.SetRemotingContext(IRemotingContext value)
        {
            SetRemotingContext(value);
        }

        /// <summary>
        /// Called through IOperationContextClient; each derived class decides how to store or apply
        /// the context.
        /// </summary>
        protected abstract void SetRemotingContext(IRemotingContext remotingContext);
        #endregion

        #region IRemotingApplication Members
        void IRemotingApplication.Close()
        {
            CloseInternal();
        }

        private void CloseInternal()
        {
            // _currentApplication is set only by Initialize, so this call needs Initialize to have
            // run first.
            _currentApplication.Close();
        }

        protected abstract void Close();

        void IRemotingApplication.Initialize()
        {
            Initialize();
        }
        #endregion

        #region IObjectProvider Members

        /// <summary>
        /// Explicit interface implementations expose the protected and private members to callers
        /// through the interfaces while keeping them off the public surface of the class.
        /// </summary>
        TDescriptableObject IObjectProvider.InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description)
        {
            return InstanceFor<TDescriptableObject>(description);
        }

        void IObjectProvider.TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            TranslateFor(refDescription, bindedDescription);
        }

        ObjectContext IObjectProviderOwner.Context
        {
            get { return Context; }
        }
        #endregion

        #region IRemotingServiceProvider Members
        TService IRemotingServiceProvider.GetService<TService>()
        {
            return GetService<TService>();
        }
        #endregion
    }
}

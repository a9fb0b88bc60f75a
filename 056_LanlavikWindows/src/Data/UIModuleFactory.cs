/*
 * Creates UI modules through a replaceable factory held in a static field and guarded by one lock.
 * The default factory wraps each new module in a builder that either calls new T() or passes an
 * option array to the constructor. CreateModule reads the builder's InitializedModule at once,
 * which raises OnInitialized on modules implementing INotifyInitialized. ModuleBuilder instead
 * hands the builder back, so the caller can set an overriding application context before reading
 * InitializedModule exactly once.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
    public static class UIModuleFactory
    {
        private static IUIModuleFactory _instance;

        /// <summary>
        /// The factory is created lazily under the lock; a null factory, such as after
        /// SetFactory(null), is replaced by the default on the next access.
        /// </summary>
        private static IUIModuleFactory Instance
        {
            get
            {
                lock (_instanceLock)
                {
                    if (_instance == null)
                        SetDefaultFactoryInternal();
                    return _instance;
                }
            }
        }

        private static readonly object _instanceLock = new object();

		internal static void SetDefaultFactory()
        {
            lock (_instanceLock)
            {
				SetDefaultFactoryInternal();
            }
        }

		/// <summary>
		/// There is no locking here; callers such as Instance and SetDefaultFactory already hold
		/// _instanceLock.
		/// </summary>
		internal static void SetDefaultFactoryInternal()
		{
			_instance = new UIModuleFactoryInternal();
		}

        /// <summary>
        /// This replaces the factory for all later calls, including those on other threads, since
        /// the field is static.
        /// </summary>
        internal static void SetFactory(IUIModuleFactory factory)
        {
            lock (_instanceLock)
            {
                _instance = factory;
            }
        }

        public static T CreateModule<T>() where T : IUIModule, new()
        {
            return Instance.CreateModule<T>();
        }

        public static IUIModuleBuilder<T> ModuleBuilder<T>() where T : IUIModule, new()
        {
            return Instance.ModuleBuilder<T>();
        }

        public static T CreateModule<T>(UIModuleOption[] options) where T : IUIModule
        {
            return Instance.CreateModule<T>(options);
        }

        public static IUIModuleBuilder<T> ModuleBuilder<T>(UIModuleOption[] options) where T : IUIModule
        {
            return Instance.ModuleBuilder<T>(options);
        }

        private class UIModuleFactoryInternal : IUIModuleFactory
        {
            public T CreateModule<T>() where T : IUIModule, new()
            {
                var builder = new UIModuleWithNewOperatorBuilder<T>();
                return builder.InitializedModule;
            }

            public T CreateModule<T>(UIModuleOption[] options) where T : IUIModule
            {
                var builder = new UIModuleWithOptionsConstructorBuilder<T>(options);
                return builder.InitializedModule;
            }

            public IUIModuleBuilder<T> ModuleBuilder<T>() where T : IUIModule, new()
            {
                return new UIModuleWithNewOperatorBuilder<T>();
            }

            public IUIModuleBuilder<T> ModuleBuilder<T>(UIModuleOption[] options) where T : IUIModule
            {
                return new UIModuleWithOptionsConstructorBuilder<T>(options);
            }

            private abstract class UIModuleBuilderBase<T> : IUIModuleBuilder<T> where T : IUIModule
            {
                /// <summary>
                /// The getter is one-shot: it notifies the module, marks the builder as used and
                /// returns the module, and a second read throws InvalidOperationException. The
                /// derived builders' constructors use the setter.
                /// </summary>
                public T InitializedModule
                {
                    get
                    {
                        if (_isInitialized)
                            throw new InvalidOperationException("You can call only one Time this property !");
                        INotifyInitialized preInitializableObject = _instance as INotifyInitialized;
                        if (preInitializableObject != null)
                            preInitializableObject.OnInitialized();
                        _isInitialized = true;
                        return _instance;
                    }
                    set
                    {
                        _instance = value;
                    }
                }

                #region IObjectProvider and its owner IObjectProviderOwner

                public ObjectContext Context
                {
                    // This reads the module's own context, which is available because the module
                    // is created in the builder's constructor.
                    get { return _instance.Context; }
                }

                public void OverrideApplicationContext()
                {
                    // Only reading the property matters here, since its getter performs the
                    // override.
                    ObjectContext objectContext = OverridingApplicationContext;
                }

                public ObjectContext OverridingApplicationContext
                {
                    get
                    {
                        // The first read creates an ApplicationObjectContext and installs it as
                        // the thread-static application context of the module's context; later
                        // reads return the same object.
                        if (_overridingApplicationContext == null)
                        {
                            _overridingApplicationContext = new ApplicationObjectContext();
                            Context.OverrideThreadStaticApplicationContext(_overridingApplicationContext);
                        }
                        return _overridingApplicationContext;
                    }
                }

                public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description)
                    where TDescriptableObject : class
                {
                    // Object lookups and translations go straight to the module.
                    return _instance.InstanceFor(description);
                }

                public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
                {
                    _instance.TranslateFor(refDescription, bindedDescription);
                }

                #endregion IObjectProvider and its owner IObjectProviderOwner


                private bool _isInitialized = false;
                private T _instance;
                private ObjectContext _overridingApplicationContext;
            }

            private class UIModuleWithNewOperatorBuilder<T> : UIModuleBuilderBase<T> where T : IUIModule, new()
            {
                internal UIModuleWithNewOperatorBuilder()
                {
                    this.InitializedModule = new T();
                }
            }

            private class UIModuleWithOptionsConstructorBuilder<T> : UIModuleBuilderBase<T> where T : IUIModule
            {
                internal UIModuleWithOptionsConstructorBuilder(UIModuleOption[] options)
                {
                        // The option array is passed as the single constructor argument, so T
                        // needs a public constructor taking UIModuleOption[]; otherwise
                        // Activator.CreateInstance throws MissingMethodException.
                        this.InitializedModule = (T) Activator.CreateInstance(typeof (T), new object[] { options });
                }
            }
        }
    }
}

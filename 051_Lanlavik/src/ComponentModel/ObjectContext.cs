/*
 * Resolves object instances from descriptions, with a scope that decides which context caches each
 * instance. InstanceFor first translates the description: the description's own
 * TranlateDescription comes first, then this context's table, then the parent chain. It then
 * checks the allowed scopes, and either returns the owner for RootDescription or asks the chosen
 * context's PrivateRepository before creating the object with ObjectFactory. A created object that
 * is an IObjectProviderOwner gets its parent context set before it is cached. Application scope
 * resolves through the parent chain to a per-thread context, unless an override is set.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel.Internal;
using System.CodeDom.Compiler;

#endregion

namespace Lanlavik.ComponentModel
{
	public class ObjectContext : IObjectProviderOwner, IObjectProvider, IDiagnosticableObjectContext
	{
		#region Fields

		/// <summary>
		/// Maps a requested description to the one to use instead. It is created on the first
		/// TranslateFor, so null means there are no local translations and Translate falls back to
		/// the parent.
		/// </summary>
		private Dictionary<IObjectDescription, IObjectDescription> _translations;
		/// <summary>
		/// Held weakly so the context does not keep its owner alive; Owner returns null once the
		/// owner is collected or when none was given.
		/// </summary>
		private WeakReference _ownerRef;

		/// <summary>
		/// When non-null, InstanceFor throws ArgumentException for any translated description whose
		/// scope is not listed; null allows every scope.
		/// </summary>
		private readonly ObjectScope[] _allowedScopes = null;
		private bool _hasChildrenContext = false;

		/// <summary>
		/// Each thread gets its own application context, created lazily by
		/// ThreadStaticApplicationContext.
		/// </summary>
		[ThreadStatic()]
		private static ObjectContext _threadStaticApplicationContext;
		/// <summary>
		/// Set only through OverrideThreadStaticApplicationContext; it is used instead of the
		/// per-thread context, but only when there is no parent.
		/// </summary>
		private ObjectContext _applicationContextOverridingThreadStaticApplicationContext;
		private ObjectRepository _privateRepository;
		/// <summary>
		/// Parent context. When it is set, application context lookup, RootDescription and
		/// unmatched translations are all delegated to it.
		/// </summary>
		private ObjectContext _context;
		private static Predicate<Object> _isTransparentProxy; 

		#endregion

		#region Properties

		public Object Owner
		{
			get { return _ownerRef != null ? _ownerRef.Target : null; }
		}

		#endregion

		#region Construction d'un ObjectContext

		/// <summary>
		/// Contexte sans propriétaire.
		/// </summary>
		public ObjectContext() : this(null, null)
		{
		}

		public ObjectContext(Object owner) : this(owner, null)
		{
		}

		public ObjectContext(Object owner, ObjectScope[] allowedScopes)
		{
			_allowedScopes = allowedScopes;
			_ownerRef = new WeakReference(owner);
			ObjectContextHelper.Register(this);
		}

		#endregion

		#region Construction / résolution du ApplicationContext

		internal static ObjectContext ThreadStaticApplicationContext
		{
			get
			{
				if (_threadStaticApplicationContext == null)
				{
					_threadStaticApplicationContext = new ApplicationObjectContext();
				}
				return _threadStaticApplicationContext;
			}
		}

		/// <summary>
		/// The parent chain is followed first, recursively, so only the topmost context's override
		/// or per-thread context counts. For example, a child of a parent with no override resolves
		/// to the thread's context, even if the child has an override.
		/// </summary>
		internal virtual ObjectContext ApplicationContext
		{
			get
			{
				if (_context != null)
				{
					return _context.ApplicationContext;
				}
				else if (_applicationContextOverridingThreadStaticApplicationContext != null)
				{
					return _applicationContextOverridingThreadStaticApplicationContext;
				}
				else
				{
					return ThreadStaticApplicationContext;
				}
			}
		}

		/// <summary>
		/// Uniquement utilisé pour faire du UnitTest
		/// </summary>
		internal void OverrideThreadStaticApplicationContext(ObjectContext context)
		{
			this._applicationContextOverridingThreadStaticApplicationContext = context;
		}

		internal static void ResetThreadStaticApplicationContext()
		{
			// Reading through the property creates the per-thread context and its repository if
			// they are missing. After the reset, the next access builds a fresh context with an
			// empty cache.
			ObjectRepository privateRepository = ThreadStaticApplicationContext.PrivateRepository;
			if (privateRepository != null)
			{
				privateRepository.Reset();
				_threadStaticApplicationContext = null;
			}
		}

		#endregion

		#region Liason des ObjectContext parent et fils

		private ObjectRepository PrivateRepository
		{
			get
			{
				if (_privateRepository == null)
				{
					_privateRepository = new ObjectRepository();
				}
				return _privateRepository;
			}
		}

        ObjectContext IObjectProviderOwner.Context
        {
            get { return this; }
        }

		/// <summary>
		/// The owner is notified through INotifyInitialized only after the parent link exists, so
		/// it can already resolve Context and Application scoped objects.
		/// </summary>
		public void SetParentContext(ObjectContext context)
		{
			_context = context;
            this.OnParentContextChanged();
		}

        private void OnParentContextChanged()
        {
            INotifyInitialized initialized = this.Owner as INotifyInitialized;
            if (initialized != null)
            {
                initialized.OnInitialized();
            }
        }

		#endregion

		#region Resolution du context d'un IObjectDescription

		/// <summary>
		/// Local descriptions get no repository, so each InstanceFor call creates a new object and
		/// never stores it.
		/// </summary>
		private IObjectRepository GetObjectSource(IObjectDescription description)
		{
			if (description.Scope == ObjectScope.Local)
				return null;
			return GetObjectContext(description).PrivateRepository;
		}

		/// <summary>
		/// This picks where the instance is cached. Context scope is shared with the parent (or
		/// this, at top level), Application scope goes to the application context, and Private and
		/// Local stay here.
		/// </summary>
		private ObjectContext GetObjectContext(IObjectDescription description)
		{
			switch (description.Scope)
			{
				case ObjectScope.Application:
					return ApplicationContext;
				case ObjectScope.Context:
					if (_context != null)
						return _context;
					return this;
				case ObjectScope.Private:
				case ObjectScope.Local:
					return this;
				default:
					throw new NotImplementedException();
			};
		}

		/// <summary>
		/// Fourni le paret qu'il faudrait setter à l'objet créé
		/// </summary>
		private ObjectContext GetParentObjectContext(IObjectDescription description)
		{
			// Unlike GetObjectContext, a Private instance is cached here but gets this context's
			// parent as its own parent, so it resolves Context-scoped objects from the same place
			// as this context.
			switch (description.Scope)
			{
				case ObjectScope.Application:
					return ApplicationContext;
				case ObjectScope.Context:
				case ObjectScope.Private:
				case ObjectScope.Local:
					if (_context != null)
						return _context;
					return this;
				default:
					throw new NotImplementedException();
			};
		}

		#endregion

		#region InstanceFor

        T IObjectProvider.InstanceFor<T>(IObjectDescription<T> description)
        {
            return this.InstanceFor(description);
        }

		public T InstanceFor<T>( IObjectDescription<T> description ) where T : class
		{

            // Translation happens before the scope check, so the allowed scopes apply to the final
            // description, not the requested one.
            IObjectDescription desc = this.Translate(description);

			if( _allowedScopes != null )
			{
				bool autorise = false;
				foreach( ObjectScope autorisedScope in _allowedScopes )
				{
					if( autorisedScope == desc.Scope )
					{
						autorise = true;
						break;
					}
				}
				if( !autorise )
					throw new ArgumentException( string.Format( CultureInfo.InvariantCulture, "Le scope utilisé n'est pas autorisé, Scope = {0}", desc.Scope.ToString() ) );
			}

			T ret = null;

			// Reference comparison. The root resolves to the parent's owner, or to this owner at
			// top level, cast with as, so the result is null if the owner is not a T; it is never
			// created or cached.
			if ( desc == ObjectDescriptionHelper.RootDescription )
			{
                if (this._context != null)
                {
                    ret = this._context.Owner as T;
                }
                else
                {
                    ret = this.Owner as T;
                }
            }
            else
            {
                IObjectRepository repository = GetObjectSource(desc);
                if( repository != null )
                    ret = (T)repository.GetInstance( desc );
                if ( ret == null )
                {
					ret = (T)ObjectFactory.InstanceFor( desc, this );
                    IObjectProviderOwner objectProvier = ret as IObjectProviderOwner;
                    // Objects the proxy hook flags keep their own context untouched.
                    if ( objectProvier != null && !IsTransparentProxy( objectProvier ) )
                    {
                            ObjectContext parentContext = GetParentObjectContext(desc);
                        objectProvier.Context.SetParentContext( parentContext );
                        if ( parentContext == this ) _hasChildrenContext = true;
                    }
                    // The instance is stored after parent wiring, so later lookups get the already
                    // wired instance.
                    if ( repository != null )
                        repository.AddInstance(desc, ret);
                }
            }

            return ret;
        }

		/// <summary>
		/// With no hook set, each read returns a predicate that answers false, so every object is
		/// treated as real; assigning null restores that.
		/// </summary>
		internal static Predicate<object> IsTransparentProxy
		{
			get
			{
				if (_isTransparentProxy != null)
				{
					return _isTransparentProxy;
				}
				else
				{
					return (o) => { return false; };
				}
			}
			set
			{
				_isTransparentProxy = value;
			}
		}
		#endregion

		#region Gestion des traductions de IObjectDescription

        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
		{
			// The bound type must be the reference type or derive from it: a reference to IFoo may
			// bind to Foo : IFoo, but not the reverse.
			if (!refDescription.DescriptedType.IsAssignableFrom(bindedDescription.DescriptedType))
				throw new ArgumentException("Translation impossible entre ces deux descriptions d'objet!");
			if (_translations == null)
				_translations = new Dictionary<IObjectDescription, IObjectDescription>();
			// Assigning through the indexer replaces any earlier binding for the same description.
			_translations[refDescription] = bindedDescription;
		}
		
		/// <summary>
		/// Every result is translated again, so a chain A→B→C resolves to C. A description not
		/// found anywhere returns itself.
		/// </summary>
		private IObjectDescription Translate(IObjectDescription description)
		{
            if (description == null)
                return null;
            if (description.TranlateDescription != null)
                return Translate(description.TranlateDescription);
            if (_translations == null || _translations.ContainsKey(description) == false)
			{
                if (_context != null)
                {
                    return this._context.Translate(description);
                }
                else
                {
                    return description;
                }
			}
			return Translate(_translations[description]);
		}

        /// <summary>
        /// Reference inequality: true when any translation step replaced the description.
        /// </summary>
        internal bool IsTranslationAvailable(IObjectDescription refDescription)
        {
            IObjectDescription translation = Translate(refDescription);
            
            return translation != refDescription;
        }

		#endregion

		/// <summary>
		/// Exposes the cached instances; reading this creates the repository if needed.
		/// </summary>
		System.Collections.IEnumerable IDiagnosticableObjectContext.Contents
		{
			get { return this.PrivateRepository; }
		}
	}


}

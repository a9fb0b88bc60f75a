using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Managers;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Provide services to show a lookup control
    /// </summary>
    public class LookupHelper : IObjectProvider, IObjectProviderOwner, ILookupManagerProvider
    {
        #region Static members

        /// <summary>
        /// A local-scoped description used by both CreateHelper overloads to obtain instances
        /// through an object context.
        /// </summary>
        private static readonly ObjectDescription<LookupHelper> _localLookupHelperDescription = new ObjectDescription<LookupHelper>(ObjectScope.Local);
        #endregion

        #region Variables

        private LookupHelperControl _customPresenterElement = null;
        private LookupKindBase _kind;
        private LookupManagerBase _manager = null;
        #endregion

        #region Ctor

        /// <summary>
        /// Crée une nouvelle instance de LookupHelper
        /// </summary>
        public LookupHelper()
        {
        }

        #endregion

        #region Methodes statique

        /// <summary>
        /// Affiche une lookup table avec la clé selectionnée <paramref name="selectedKeys"/>
        /// </summary>
        /// <typeparam name="TKey">Type des clés retournées</typeparam>
        /// <param name="kind">Identifiant du lookupKind</param>
        /// <param name="selectedKeys">Clé actuellement sélectionnées</param>
        /// <param name="selectionMode">Vrai si plusieurs clés sont autorisées</param>
        /// <returns>Une liste des clés sélectionnées</returns>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [Obsolete("Passez plutôt par la méthode statique CreateHelper pour obtenir une instance de LookupHelper et utilisez ensuite sa méthode ShowDialog"), EditorBrowsable(EditorBrowsableState.Never)]
        public static IList<TKey> Show<TKey>(String kind, IList<TKey> selectedKeys, LookupSelectionMode selectionMode)
        {
            // The 'as' casts yield null when a list does not implement the other interface. Input
            // keys that are not an IList arrive as null, and a result that is not an IList<TKey>
            // comes back as null.
            return Show(kind,  selectedKeys as IList, selectionMode) as IList<TKey>;
        }
		/// <summary>
		/// Affiche une lookup table avec la clé selectionnée <paramref name="selectedKeys"/>
		/// </summary>
		/// <typeparam name="TKey">Type des clés retournées</typeparam>
		/// <param name="kind">lookupKind</param>
		/// <param name="selectedKeys">Clé actuellement sélectionnées</param>
		/// <param name="selectionMode">Vrai si plusieurs clés sont autorisées</param>
		/// <returns>Une liste des clés sélectionnées</returns>
		/// <example>
		/// <code>
		/// </
		[Obsolete("Passez plutôt par la méthode statique CreateHelper pour obtenir une instance de LookupHelper et utilisez ensuite sa méthode ShowDialog"), EditorBrowsable(EditorBrowsableState.Never)]
		public static IList<TKey> Show<TKey>(LookupKindBase kind, IList<TKey> selectedKeys, LookupSelectionMode selectionMode)
		{
            return Show(kind, selectedKeys as IList, selectionMode) as IList<TKey>;
		}

        /// <summary>
        /// Affiche une lookup table avec la clé selectionnée <paramref name="selectedKeys"/>
        /// </summary>
        /// <typeparam name="TKey">Type des clés retournées</typeparam>
        /// <param name="kind">Identifiant du lookupKind</param>
        /// <param name="selectedKeys">Clé actuellement sélectionnées</param>
        /// <param name="selectionMode">Vrai si plusieurs clés sont autorisées</param>
        /// <returns>Une liste des clés sélectionnées</returns>
        /// <example>
        /// <code>
        /// </
        [Obsolete("Passez plutôt par la méthode statique CreateHelper pour obtenir une instance de LookupHelper et utilisez ensuite sa méthode ShowDialog"), EditorBrowsable(EditorBrowsableState.Never)]
        public static IList Show(LookupKindBase kind, IList selectedKeys, LookupSelectionMode selectionMode)
        {
            // Dispatches by Id, so the kind is resolved again from its Id. kind must not be null.
            return Show(kind.Id, selectedKeys,selectionMode);
        }

		
        /// <summary>
        /// Affiche une lookup table avec la clé selectionnée <paramref name="selectedKeys"/>
        /// </summary>
        /// <typeparam name="TKey">Type des clés retournées</typeparam>
        /// <param name="kind">Identifiant du lookupKind</param>
        /// <param name="selectedKeys">Clé actuellement sélectionnées</param>
        /// <param name="selectionMode">Vrai si plusieurs clés sont autorisées</param>
        /// <returns>Une liste des clés sélectionnées</returns>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [Obsolete("Passez plutôt par la méthode statique CreateHelper pour obtenir une instance de LookupHelper et utilisez ensuite sa méthode ShowDialog"), EditorBrowsable(EditorBrowsableState.Never)]
        public static IList Show(String kind, IList selectedKeys, LookupSelectionMode selectionMode)
        {
            // KindId is set before the selection, because SelectedKeys and IsMultiSelection go
            // through Manager, which exists only once a kind is resolved.
            LookupHelper helper = CreateHelper();
            helper.KindId = kind;
            helper.SelectedKeys = selectedKeys;
            // Every mode other than Single, Auto included, turns on multiple selection here.
            helper.IsMultiSelection = selectionMode != LookupSelectionMode.Single;
            return helper.Show();
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Permet d'instancier un objet dans le context de LookupHelper
        /// </summary>
        /// <typeparam name="TDescriptableObject"></typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            return ((IObjectProviderOwner)this).Context.InstanceFor<TDescriptableObject>(description);
        }

        /// <summary>
        /// Affiche le contrôle et retourne les clés sélectionnées
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IList Show()
        {
			// Returns the committed selection, normalized by InitializeSelection, and drops the
			// dialog result, unlike ShowDialog. Returns null when no kind is resolved.
			if(Kind == null)
			{
				return null;
			}

			// Only a manager that can display itself is accepted; any other manager throws instead
			// of doing nothing.
			IDisplayableLookupManager displayableLookupManager = Manager as IDisplayableLookupManager;
			if (displayableLookupManager != null)
			{      
                //Set the inital key for the manager
                Manager.UncommitedSelectedKeys = Manager.InitializeSelection(Manager.SelectedKeys);

                // A Showing handler can cancel. Nothing is displayed then, but the current
                // selection is still returned.
                CancelEventArgs e = new CancelEventArgs();
                Manager.OnShowingInternal(this, e);
                if (!e.Cancel)
                {
                    displayableLookupManager.Show();
                }
			}
			else
			{
				throw new InvalidOperationException("The LookupManager 'Manager' should implement IDisplayableLookupManager to be shown.");
			}
            // Returns the manager's committed keys, not the uncommitted working copy seeded above.
            return Manager.InitializeSelection(Manager.SelectedKeys);
        }

        /// <summary>
        /// Affiche la lookup, met à jour la sélection en fonction de l'action de l'utilisateur et retourne l'action de l'utilisateur
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowDialog()
        {
            // None is returned both when no kind is set and when a Showing handler cancels.
            if (Kind == null)
            {
                return DialogResult.None;
            }

            DialogResult dialogResult = DialogResult.None;
            IDisplayableLookupManager displayableLookupManager = Manager as IDisplayableLookupManager;
            if (displayableLookupManager != null)
            {
                //Set the inital key for the manager
                Manager.UncommitedSelectedKeys = Manager.InitializeSelection(Manager.SelectedKeys);

                CancelEventArgs e = new CancelEventArgs();
                Manager.OnShowingInternal(this, e);
                if (!e.Cancel)
                {
                    dialogResult = displayableLookupManager.Show();
                }

            }
            else
            {
                throw new InvalidOperationException("The LookupManager 'Manager' should implement IDisplayableLookupManager to be shown.");
            }

            // SelectedKeys is reassigned from the manager on every path past the checks, including
            // a cancelled Showing.
            this.SelectedKeys = Manager.InitializeSelection(Manager.SelectedKeys);
            return dialogResult;
        }

        /// <summary>
        /// The presenter element is created once and reused. It is attached to the manager now if
        /// one exists, otherwise when Manager is first created.
        /// </summary>
        public void SetPresenter(Windows.Host.UIPresenterBase presenter)
        {
            if (_customPresenterElement == null)
            {
                _customPresenterElement = new LookupHelperControl(this);
                if (Manager != null)
                {
                    Manager.SetControl(_customPresenterElement);
                }
            }
            Windows.Host.UIManager.SetPresenter(_customPresenterElement, presenter);
        }
        #endregion

        #region ILookupManagerProvider Members

        internal LookupManagerBase Manager
        {
            get
            {
                // The manager is created on first access once a kind is set and stays null while
                // Kind is null.
                if (Kind != null && _manager == null)
                {
                    _manager = LookupManagerHelper.GetManager(_kind, this);
                    // The helper itself is the selection property source for every manager it
                    // creates.
                    _manager.SelectionPropertySourceChooser = GetSelectionPropertySource;

					if(_customPresenterElement != null)
					{
						_manager.SetControl(_customPresenterElement);
					}
					// Subscribed only once, when the manager is created.
					_manager.Showing += new EventHandler<CancelEventArgs>(_manager.OnShowingInternal);
                }
                return _manager;
            }
        }

        LookupManagerBase ILookupManagerProvider.Manager
        {
            get { return Manager; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Donne le type de lookupKind utilisé pour la table
        /// </summary>
        public LookupKindBase Kind
        {
            get
            {
                return _kind;
            }
            private set
            {
                // Only a non-null kind is pushed to the manager; clearing the kind leaves the
                // manager and its kind as they were. _kind is assigned first, so a manager created
                // by this access already gets the new kind.
                if (_kind != value)
                {
                    _kind = value;
                    if(_kind != null)
                    {
                        Manager.Kind = _kind;
                    }
                }
            }
        }

        /// <summary>
        /// Id du lookupKind utilisé pour la table
        /// </summary>
        public String KindId
        {
            get
            {
                // Empty string when no kind is set.
                return _kind != null ? _kind.Id : String.Empty;
            }
            set
            {
                // The Id is resolved through LookupKindConverter. A FakeLookupKind with an
                // assembly name is loaded now and replaced by the registered kind when one is
                // found; otherwise the fake is kept and swapped out when its Updated event fires.
                if (_kind == null || _kind.Id != value)
                {
                    LookupKindConverter converter = new LookupKindConverter();
                    LookupKindBase currentKind = converter.ConvertFrom(null, null, value) as LookupKindBase;
                    	FakeLookupKind fakeKind = currentKind as FakeLookupKind;
                    if (fakeKind != null)
                    {
                        if (fakeKind.AssemblyName != null)
                        {
                            // If loading fails, the fake kind is used and no Updated handler is
                            // attached.
                            if (fakeKind.TryLoad())
                            {
                                currentKind = LookupKindsManagerInternal.GetKind(fakeKind.Id);
                                if (currentKind == null)
                                {
                                    currentKind = fakeKind;
                                    fakeKind.Updated += new System.EventHandler(fakeKind_Updated);
                                }
                            }
                        }
                        else fakeKind.Updated += new System.EventHandler(fakeKind_Updated);

                    }
                    Kind = currentKind;

                }
            }
        }
        /// <summary>
        /// Replaces the placeholder with the registered kind of the same Id, then detaches from the
        /// kind that was current before the swap.
        /// </summary>
        void fakeKind_Updated(object sender, EventArgs e)
        {
            FakeLookupKind fakeKind = Kind as FakeLookupKind;
            Kind = LookupKindsManagerInternal.GetKind(Kind.Id);
            if (fakeKind != null)
            {
                fakeKind.Updated -= fakeKind_Updated;
            }
        }

        /// <summary>
        /// Gets / sets the selected key of the lookup helper selection
        /// </summary>
        public IList SelectedKeys
        {
            // Delegates to Manager, so a kind must be set first.
            get
            {
                return Manager.SelectedKeys;
            }
            set
            {
                Manager.SelectedKeys = value;
            }
        }

        /// <summary>
        /// Gets or sets allow multiple selection
        /// </summary>
        public bool IsMultiSelection
        {
            get
            {
                return Manager.IsMultiSelection;
            }
            set
            {
                Manager.IsMultiSelection = value;
            }
        }

        /// <summary>
        /// The manager argument is ignored; the helper is the source for every manager.
        /// </summary>
        internal object GetSelectionPropertySource(LookupManagerBase manager)
        {
            return this;
        }


        #endregion

        /// <summary>
        /// Gets if the true selectionmode in enabled in term of selection binding and selectionmode
        /// </summary>
        /// <param name="selectedKeysBinding"></param>
        /// <param name="selectionMode"></param>
        /// <returns></returns>
        internal static bool IsRealSelectionModeIsExtended(Binding selectedKeysBinding, LookupSelectionMode selectionMode)
        {
            // Auto means multiple selection only when a SelectedKeys binding exists.
            switch (selectionMode)
            {
                case LookupSelectionMode.Auto:
                    return (selectedKeysBinding != null);

                case LookupSelectionMode.Extended:
                    return true;

                case LookupSelectionMode.Single:
                    return false;

                default:
                    // Any other enum value is rejected.
                    throw new NotSupportedException();
            }
        }

        internal static Binding GetSelectionBinding(Binding selectedKeyBinding, Binding selectedKeysBinding, LookupSelectionMode selectionMode)
        {
            // Returns the binding that matches the chosen property. It can be null when that
            // binding was not supplied.
            System.Windows.DependencyProperty property = GetSelectionProperty(selectedKeyBinding, selectedKeysBinding, selectionMode);
            return property == Lookup.SelectedKeysProperty ? selectedKeysBinding : selectedKeyBinding;

        }

        /// <summary>
        /// Extended always uses SelectedKeys. Auto uses SelectedKeys only when it is bound, and
        /// Single falls back to SelectedKeys when no SelectedKey binding is given.
        /// </summary>
        internal static System.Windows.DependencyProperty GetSelectionProperty(Binding selectedKeyBinding, Binding selectedKeysBinding, LookupSelectionMode selectionMode)
        {
            switch (selectionMode)
            {
                case LookupSelectionMode.Auto:
                    if (selectedKeysBinding != null)
                    {
                        return Lookup.SelectedKeysProperty;
                    }//if it is null we can't assert to focus normaly is focus selectedkey since it is null we can't assert it does not exist
                    else
                    {
                        return Lookup.SelectedKeyProperty;
                    }

                case LookupSelectionMode.Extended:
                    return Lookup.SelectedKeysProperty;

                case LookupSelectionMode.Single:
                    if (selectedKeyBinding == null)
                    {
                        return Lookup.SelectedKeysProperty;
                    }
                    else
                    {
                        return Lookup.SelectedKeyProperty;
                    }


                default:
                    throw new NotSupportedException();
            }
        }

        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }

        /// <summary>
        /// Resolves through ObjectContext.ThreadStaticApplicationContext with the local
        /// description; that context decides whether the instance is new or shared.
        /// </summary>
        public static LookupHelper CreateHelper()
        {
            return ObjectContext.ThreadStaticApplicationContext.InstanceFor<LookupHelper>(_localLookupHelperDescription);
        }
        public static LookupHelper CreateHelper(IObjectProvider provider)
        {
            // A null provider throws instead of falling back to the default context.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            return provider.InstanceFor(_localLookupHelperDescription);
        }


        #region IObjectProviderOwner Members
        ObjectContext IObjectProviderOwner.Context
        {
            get
            {
                // Created on first access with this helper as owner, then kept for the helper's
                // lifetime.
                return _context ?? (_context = new ObjectContext(this));
            }
        }
        ObjectContext _context;
        #endregion

    }
}

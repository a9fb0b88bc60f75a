/*
 * Holds a set of filters over a list of allowed fields, kept in a module built by a factory and
 * given the current filters, allowed fields and, as the window title, the filter name when the
 * control is constructed. GetFilters hands back a deep copy of the module's current items. As an
 * IObjectProviderOwner, the control looks once up its chain of parents, owners and data contexts
 * for an enclosing owner and forwards context requests to it, or else uses its own ObjectContext.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Logique d'interaction pour AdvancedFilterParametersControl.xaml
    /// </summary>
    public partial class AdvancedFilterParametersControl : UIFormBase, IObjectProviderOwner
    {
        #region Fields

        /// <summary>
        /// Fallback context, created last in the constructor with this control as owner; used only
        /// when no enclosing owner is found.
        /// </summary>
        private ObjectContext _context;

        #endregion

        #region Properties

        /// <summary>
        /// Module just casts InternalModule, so this must run before Module is read.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = Data.UIModuleFactory.CreateModule<AdvancedFilterParametersModule>();
        }

        public AdvancedFilterParametersModule Module
        {
            get { return (AdvancedFilterParametersModule)InternalModule; }
        }

        public static readonly DependencyProperty WindowTitleProperty = DependencyProperty.Register("WindowTitle",
            typeof(string), typeof(AdvancedFilterParametersControl), new PropertyMetadata(null));

        public string WindowTitle
        {
            get { return (string)GetValue(WindowTitleProperty); }
            set { SetValue(WindowTitleProperty, value); }
        }

        #endregion

        #region Constructor

        public AdvancedFilterParametersControl(List<Filter> currentItems, string filterName, IList<FilterField> allowedFields)
            : base()
        {
            this.InitializeComponent();
            InitializeModule();
            // Module reads InternalModule, so the module has to be created first, as on the line
            // above.
            this.Module.Initialize(currentItems, allowedFields);            
            this.WindowTitle = filterName;
            _context = new ObjectContext(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns copies, so the caller can change the returned filters without touching the
        /// module's CurrentItems.
        /// </summary>
        public IList<Filter> GetFilters()
        {
            var filtersToKeep = Module.Entity.CurrentItems;
            
            //Il faut en faire une copie pour tout "dérégister" de la VM
            IList<Filter> resultCopy = CloneableManager.DeepCopy<IList<Filter>>((IList<Filter>)filtersToKeep);
            
            return resultCopy;
        }
        #endregion

        #region IObjectProviderOwner Members

        private IObjectProviderOwner _editableModule = null;
        private bool _editableModuleInitialized = false;
        /// <summary>
        /// Walks up from Parent: an IObjectProviderOwner ends the search; an
        /// OwnedEditableObjectBase moves to its Owner; a FrameworkElement moves to its DataContext
        /// if set, else its Parent; anything else stops with null. For example, a Grid whose
        /// DataContext implements IObjectProviderOwner yields that object. The finally block marks
        /// the search done even when it throws, so the first read fixes the result, null included,
        /// for the control's lifetime.
        /// </summary>
        private IObjectProviderOwner EditableModule
        {
            get
            {
                if (!_editableModuleInitialized)
                {
                    try
                    {
                        object parent = this.Parent;
                        while (parent != null)
                        {
                            _editableModule = parent as IObjectProviderOwner;
                            if (_editableModule != null)
                                break;
                            else if (parent is OwnedEditableObjectBase)
                                parent = ((OwnedEditableObjectBase)parent).Owner;
                            else if (parent is FrameworkElement)
                            {
                                // A set DataContext takes priority, so the search leaves the
                                // visual tree for the data object and its owners.
                                if (((FrameworkElement)parent).DataContext == null)
                                    parent = ((FrameworkElement)parent).Parent;
                                else
                                    parent = ((FrameworkElement)parent).DataContext;
                            }
                            else
                                break;
                        }
                    }
                    finally
                    {
                        _editableModuleInitialized = true;
                    }
                }
                return _editableModule;
            }
        }

        /// <summary>
        /// Prefers the enclosing owner's context so that this control shares it; its own context is
        /// used only at the top of the chain.
        /// </summary>
        ObjectContext IObjectProviderOwner.Context
        {
            get
            {
                if (EditableModule == null)
                    return _context;
                else
                    return EditableModule.Context;
            }
        }

        protected ObjectContext Context
        {
            get
            {
                return ((IObjectProviderOwner)this).Context;
            }
        }

        /// <summary>
        /// Goes through the explicit Context, so descriptions resolve in the enclosing owner's
        /// context whenever one was found.
        /// </summary>
        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            return ((IObjectProviderOwner)this).Context.InstanceFor(description);
        }

        /// <summary>
        /// Like InstanceFor, applies the translation to whichever context the explicit Context
        /// property selects.
        /// </summary>
        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event with this control as sender only when there are subscribers.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}

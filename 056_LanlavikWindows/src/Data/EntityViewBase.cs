/*
 * A view over one entity that adds selection state and navigation to its owner: the parent view,
 * the owner property and the owning list view. These owner-derived lookups are cached lazily, and
 * AfterSetOwner clears the caches so they are recomputed for a new owner. Business-result sessions
 * and IsAlive go through the UI module found at ParentHighest. Without that module, sessions fall
 * back to the base view and IsAlive is false.
 */
namespace Lanlavik.Windows.Data
{
  using Lanlavik.Data.MetaData;
  using System.ComponentModel;
  using Lanlavik.Windows.Data.Internal;
  using Lanlavik.Windows.Data.PropertyDescription;
  using System;


  /// <summary>
  /// This class defines the base class for entity based instances.
  /// </summary>
  /// <typeparam name="TEntity">The type of the entity.</typeparam> 
  public class EntityViewBase<TEntity> : ViewBase<TEntity>, IEntityViewBaseInternal
    where TEntity : class
  {
    #region Extended properties

    /// <summary>
    /// This property descriptor defines the value for the <see cref="IsSelected"/> property.
    /// </summary>
    public static readonly ViewValueProperty<TEntity, EntityViewBase<TEntity>, bool> IsSelectedProperty =
      new ViewValueProperty<TEntity, EntityViewBase<TEntity>, bool>("IsSelected", false);
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the is selected.
    /// </summary>
    /// <value>
    /// The is selected.
    /// </value>
    [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false, true)]
    public bool IsSelected
    {
      get
      {
        // When the owner is a list view, selection is stored by the list. IsSelectedProperty in
        // this view is only used when there is no owning list.
        if (OwnerListView != null)
        {
          return OwnerListView.GetItemIsSelected(this);
        }
        else return GetValue<bool>(IsSelectedProperty);
      }
      set
      {
        if (OwnerListView != null)
        {
          OwnerListView.SetItemIsSelected(this, value);
        }
        else
        {
          SetValue(IsSelectedProperty, value);
        }
      }
    }

    private bool _ownerPropertyIsInitialized;
    private InputPropertyDescriptor _ownerProperty;

    /// <summary>
    /// Gets the owner property.
    /// </summary>
    /// <value>
    /// The owner property.
    /// </value>
    [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
    public InputPropertyDescriptor OwnerProperty
    {
      get
      {
        if (!_ownerPropertyIsInitialized && ParentView != null)
        {
          // The cache flag is set only when the lookup succeeds. A failed lookup is retried on
          // every read, and without a ParentView the result stays null.
          if (InputPropertyDescriptor.TryGetPropertyDescriptor(ParentView, OwnerPropertyName, out _ownerProperty))
          {
            _ownerPropertyIsInitialized = true;
          }
        }
        return _ownerProperty;
      }
    }

    /// <summary>
    /// Gets UGO of current object
    /// </summary>
    [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
    public Lanlavik.Windows.Data.Internal.IUIModule Module
    {
      // Null when the top parent isn't an IUIModule, which the session members and IsAlive check
      // for.
      get { return ParentHighest as Lanlavik.Windows.Data.Internal.IUIModule; }
    }
    private Lanlavik.Windows.Data.Internal.IUIModuleInternal ModuleInternal
    {
      get { return (Lanlavik.Windows.Data.Internal.IUIModuleInternal)Module; }
    }

    private object _parentView;

    /// <summary>
    /// Gets the ParentView which is the owner of the collection.
    /// </summary>
    /// <value>The ParentView.</value>
    [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
    public object ParentView
    {
      get
      {
        if (_parentView == null && Owner != null)
        {
          // Cached only once non-null, so while Owner is null this is recomputed on each read. An
          // owner that is neither an EditableAdapterBase nor the expected owned collection type
          // makes the cast throw.
          _parentView = Owner is Lanlavik.Data.EditableAdapterBase ? Owner as Lanlavik.Data.EditableAdapterBase : ((Lanlavik.Data.OwnedBindableObjectBase<Lanlavik.Data.OwnedEditableObjectBase>)Owner).Owner;
        }
        return _parentView;
      }
    }

    IListViewInternal _ownerListView;
    bool _ownerListViewInitialized;
    internal IListViewInternal OwnerListView
    {
      get
      {
        // The flag caches a null result too, so a non-list owner is only checked once per owner.
        if (!_ownerListViewInitialized)
        {
          _ownerListView = Owner as IListViewInternal;
          _ownerListViewInitialized = true;
        }
        return _ownerListView;
      }
    }
    #endregion

    #region implementation of ViewBase abstract methods

    /// <summary>
    /// The module's session begins before the base session, and EndBusinessResultSession closes
    /// them in reverse, so the base session always runs inside the module's.
    /// </summary>
    internal override void BeginBusinessResultSession()
    {
      // Sometimes ModuleInternal may be null (when in InspectionsModule for example)
      if (ModuleInternal != null)
      {
        ((IBusinessResultContext)ModuleInternal).BeginBusinessResultSession();
      }
      base.BeginBusinessResultSession();
    }

    internal override void EndBusinessResultSession()
    {
      base.EndBusinessResultSession();

      // Sometimes ModuleInternal is null (when in InspectionsModule for example)
      if (ModuleInternal != null)
      {
        ((IBusinessResultContext)ModuleInternal).EndBusinessResultSession();
      }
    }

    internal override bool IsBusinessResultSession
    {
      get
      {
        if (ModuleInternal != null)
        {
          // With a module present, its session state alone is reported and the base state is
          // ignored.
          return ((IBusinessResultContext)ModuleInternal).IsBusinessResultSession;
        }
        else return base.IsBusinessResultSession;
      }
    }

    internal sealed override void AfterSetOwner()
    {
      base.AfterSetOwner();
      // Clears every owner-derived cache, so the next read of OwnerListView, ParentView or
      // OwnerProperty uses the new owner.
      _ownerListViewInitialized = false;
      _parentView = null;
      _ownerProperty = null;
      _ownerPropertyIsInitialized = false;
    }

    protected sealed override void EndEditInternal()
    {
      base.EndEditInternal();
    }

    protected sealed override void LaunchInitialisation()
    {
      base.LaunchInitialisation();
    }

    internal sealed override bool IsPropertyHostedByFramework(PropertyDescriptor propertyDescriptor)
    {
      // Compares against EntityViewBase<TEntity> itself rather than the runtime type. A property
      // declared here or on a base class returns true; a property declared on a derived view
      // returns false.
      if (propertyDescriptor.ComponentType == _thisType || _thisType.IsSubclassOf(propertyDescriptor.ComponentType))
      {
        return true;
      }
      return false;
    }

    internal sealed override void AfterInitializeAdapterFactory()
    {
      base.AfterInitializeAdapterFactory();
    }
    #endregion

    #region IsAlive

    /// <summary>
    /// IsAlive overrides this property to pipe it with the GUI module.
    /// </summary>
    [Lanlavik.Data.MetaData.NotifyPropertyChangedOptions(false)]
    public override bool IsAlive
    {
      get
      {
        Lanlavik.ComponentModel.IIsAliveProvider aliveProvider = Module as Lanlavik.ComponentModel.IIsAliveProvider;
        // An entity view outside a module, or in a module without an IIsAliveProvider, is never
        // alive.
        return aliveProvider != null && aliveProvider.IsAlive;
      }
    }
    #endregion

    #region implementation of IEntityViewBaseInternal


    IUpdatablePropertyDescriptorInternal<bool> IEntityViewBaseInternal.IsSelectedProperty
    {
      get { return IsSelectedProperty; }
    }

    Internal.IUIModule IEntityViewBase.Module
    {
      get { return Module; }
    }
    #endregion

    #region  implementation of ISelectableObject
    void ISelectableObject.IsSelectedChange()
    {
      // Selection can change in the owning list view without passing through this setter, so
      // refreshing makes the view report the value now read by the getter.
      Refresh(IsSelectedProperty);
    }
    #endregion

    /// <summary>
    /// A fixed closed generic type, not GetType(), which is what makes IsPropertyHostedByFramework
    /// exclude subclass properties.
    /// </summary>
    readonly Type _thisType = typeof(EntityViewBase<TEntity>);
  }
}

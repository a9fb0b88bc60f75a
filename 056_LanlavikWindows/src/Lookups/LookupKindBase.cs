using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;

namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// Classe de base pour les types concrêts de <see cref="LookupKind">type de lookup</see>.
  /// </summary>
  /// <seealso cref="T:Lanlavik.Windows.Lookups.LookupKind" />
  [DictionaryKeyProperty("Id")]
  [TypeConverter(typeof(LookupKindConverter))]
  public abstract class LookupKindBase : DependencyObject, ICloneable
  {
    private string _assemblyName;

    private List<DependencyProperty> _assignedProperties =
      new List<DependencyProperty>();
    private List<IQueryPlugin> _plugins;

    #region Properties

    /// <summary>
    /// Obtient le type des éléments retournés par les lookups
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract Type ItemType { get; }

    /// <summary>
    /// Obtient le type de la clé des lookups
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract Type KeyType { get; }

    /// <summary>
    /// Obtient le type de l'interface utilisateur des lookups.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract LookupUIMode UIMode { get; }
    #endregion //properties

    #region Internal Properties

    protected abstract Type GetManagerType();

    /// <summary>
    /// Obtient ou définit le nom de l'assemblage dans lequel est déclaré le type <see cref="T:Lanlavik.Windows.Lookups.LookupKindBase`1">TKind</see>.
    /// </summary>
    internal string AssemblyName
    {
      get { return _assemblyName; }
      set { _assemblyName = value; }
    }

    /// <summary>
    /// Obtient la liste des propriétés qui ont été affectées pendant le parsing XAML
    /// </summary>
    protected DependencyProperty[] AssignedProperties
    {
      // Returns a copy, so a caller can enumerate it while SetValue adds entries to the list, as
      // happens when a kind is based on itself.
      get { return _assignedProperties.ToArray(); }
    }

    #endregion //Internal Properties
    #region Public properties

    /// <summary>
    /// Obtient la liste des plugins pour les lookups utilsant ce type de lookup
    /// </summary>
    /// <value>La liste des plugins.</value>
    public List<IQueryPlugin> Plugins
    {
      get
      {
        // Created on first access, so reading Plugins never returns null.
        if (_plugins == null)
        {
          _plugins = new List<IQueryPlugin>();
        }
        return _plugins;
      }
    }
    #endregion //Public properties

    #region Dependency properties

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultMaxLength">DefaultMaxLength</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultMaxLengthProperty =
      DependencyProperty.Register("DefaultMaxLength", typeof(int), typeof(LookupKindBase),
                                  new UIPropertyMetadata(0, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit la longueur maximal d'un lookup d'un certain type
    /// </summary>
    public int DefaultMaxLength
    {
      get { return (int)GetValue(DefaultMaxLengthProperty); }
      set { SetValue(DefaultMaxLengthProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.Id">Id</see>.
    /// </summary>
    public static readonly DependencyProperty IdProperty =
      DependencyProperty.Register("Id", typeof(string), typeof(LookupKindBase),
                                  new UIPropertyMetadata(string.Empty, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit l'identifiant pour l'instance ce type de lookup
    /// </summary>
    public string Id
    {
      get { return (string)GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.Description">Description</see>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static readonly DependencyProperty DescriptionProperty =
      DependencyProperty.Register("Description", typeof(string), typeof(LookupKindBase),
                                  new UIPropertyMetadata(string.Empty, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit la description du type de lookup
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string Description
    {
      get { return (string)GetValue(DescriptionProperty); }
      set { SetValue(DescriptionProperty, value); }
    }


    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultCharacterCasing">DefaultCharacterCasing</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultCharacterCasingProperty =
      DependencyProperty.Register("DefaultCharacterCasing", typeof(CharacterCasing), typeof(LookupKindBase),
      new UIPropertyMetadata(CharacterCasing.Normal, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit la casse par défaut du type de lookup
    /// </summary>
    public CharacterCasing DefaultCharacterCasing
    {
      get { return (CharacterCasing)GetValue(DefaultCharacterCasingProperty); }
      set { SetValue(DefaultCharacterCasingProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultInputMode">DefaultInputMode</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultInputProperty =
      DependencyProperty.Register("DefaultInputMode", typeof(LookupInputMode), typeof(LookupKindBase),
      new UIPropertyMetadata(LookupInputMode.Auto, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit le mode de saisie par défaut du type de lookup
    /// </summary>
    public LookupInputMode DefaultInputMode
    {
      get { return (LookupInputMode)GetValue(DefaultInputProperty); }
      set { SetValue(DefaultInputProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultFilterCharMode">DefaultFilterCharMode</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultFilterCharModeProperty =
      DependencyProperty.Register("DefaultFilterCharMode", typeof(FilterCharMode), typeof(LookupKindBase),
      new UIPropertyMetadata(FilterCharMode.Authorized, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit le mode de filtrage par défaut du type de lookup.
    /// </summary>
    public FilterCharMode DefaultFilterCharMode
    {
      get { return (FilterCharMode)GetValue(DefaultFilterCharModeProperty); }
      set { SetValue(DefaultFilterCharModeProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultFilterChar">DefaultFilterChar</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultFilterCharProperty =
      DependencyProperty.Register("DefaultFilterChar", typeof(string), typeof(LookupKindBase),
      new UIPropertyMetadata(string.Empty, ValueOnChanged));

    /// <summary>
    /// Obtient la liste des caractères de filtrage par défaut du type de lookup
    /// </summary>
    public string DefaultFilterChar
    {
      get { return (string)GetValue(DefaultFilterCharProperty); }
      set { SetValue(DefaultFilterCharProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultIsVirtualizing">DefaultIsVirtualizing</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultIsVirtualizingProperty =
      DependencyProperty.Register("DefaultIsVirtualizing", typeof(bool), typeof(LookupKindBase),
      new UIPropertyMetadata(true, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit l'activation par défaut de la virtualisation du type de lookup
    /// </summary>
    public bool DefaultIsVirtualizing
    {
      get { return (bool)GetValue(DefaultIsVirtualizingProperty); }
      set { SetValue(DefaultIsVirtualizingProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.NoSearchResultTimout">NoSearchResultTimout</see>.
    /// </summary>
    public static readonly DependencyProperty NoSearchResultTimoutProperty =
      DependencyProperty.Register("NoSearchResultTimout", typeof(int), typeof(LookupKindBase),
      new UIPropertyMetadata(3000, ValueOnChanged));

    /// <summary>
    /// Obtient ou définit le timeout de recherche du type de lookup
    /// </summary>
    public int NoSearchResultTimout
    {
      get { return (int)GetValue(NoSearchResultTimoutProperty); }
      set { SetValue(NoSearchResultTimoutProperty, value); }
    }

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.DefaultInformation">DefaultInformation</see>.
    /// </summary>
    public static readonly DependencyProperty DefaultInformationProperty =
      DependencyProperty.Register("DefaultInformation", typeof(string), typeof(LookupKindBase),
        new PropertyMetadata(string.Empty));

    /// <summary>
    /// Obtient ou définit l'information par défaut de type de lookup
    /// </summary>
    public string DefaultInformation
    {
      get { return (string)GetValue(DefaultInformationProperty); }
      set { SetValue(DefaultInformationProperty, value); }
    }

    /// <summary>
    /// Gère worflow de modification d'une propriété ET de virtualisation des liaison/ressources.
    /// </summary>
    protected static void ValueOnChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var lookupKind = sender as LookupKindBase;
      if (lookupKind != null)
      {
        lookupKind.ValueOnChanged(e);
      }
    }

    /// <summary>
    /// Gère worflow de modification d'une propriété
    /// </summary>
    protected virtual void ValueOnChanged(DependencyPropertyChangedEventArgs e)
    {
      // Each property is recorded once, however often it is set. DefaultInformation registers no
      // callback, so it never appears here and is neither inherited through BasedOn nor cloned.
      if (!_assignedProperties.Contains(e.Property))
      {
        _assignedProperties.Add(e.Property);
      }
    }

    #endregion //Dependency properties
    #region Methods

    /// <summary>
    /// Clone l'instance n'est pas supporté pour les types non génériques.
    /// </summary>
    /// <returns>une instance clonée</returns>
    public LookupKindBase Clone()
    {
      // Always throws, and ICloneable.Clone below goes through this method.
      throw new InvalidOperationException();
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion //Methods

    #region Internal Methods

    internal Type ManagerType
    {
      // Computed on every read; for a kind that is not loaded yet, GetManagerType throws.
      get { return GetManagerType(); }
    }
    #endregion //internal Methods
  }

  /// <summary>
  /// Classe de base pour les types concrêts de <see cref="LookupKind">type de lookup</see>.
  /// </summary>
  /// <seealso cref="T:Lanlavik.Windows.Lookups.LookupKind" />
  public abstract class LookupKindBase<TKind> : LookupKindBase, ICloneable where TKind : LookupKindBase, new()
  {
    #region Dependency property

    /// <summary>
    /// DependencyProperty pour la propriété <see cref="P:Lanlavik.Windows.Lookups.LookupKindBase.BasedOn">BasedOn</see>.
    /// </summary>
    public static readonly DependencyProperty BasedOnProperty =
      DependencyProperty.Register("BasedOn", typeof(TKind), typeof(LookupKindBase<TKind>),
                                  new UIPropertyMetadata(null, BasedOnChanged));

    /// <summary>
    /// Obtient ou définit le type de lookup à partir duquel ce lookup va hérité toutes ses propriétés
    /// </summary>
    public TKind BasedOn
    {
      get { return (TKind)GetValue(BasedOnProperty); }
      set { SetValue(BasedOnProperty, value); }
    }
    #endregion //Dependency property

    bool _basedOnApplying = false;
    /// <summary>
    /// Ignore les notifications de modification pendant l'application du type de base.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      // WPF invokes the property-changed callbacks from OnPropertyChanged, so skipping the base
      // call here also keeps ValueOnChanged from running.
      if(_basedOnApplying)
      {

      }
      else
      {
        base.OnPropertyChanged(e);
      }
    }
    private static void BasedOnChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      var basedOn = e.NewValue as LookupKindBase<TKind>;
      // Clearing BasedOn leaves previously copied values and plugins in place.
      if(basedOn == null)
      {
        return;
      }

      var this_ = sender as LookupKindBase<TKind>;
      if (this_ == null)
      {
        return;
      }

      try
      {
        this_._basedOnApplying = true;
        
        // Only properties the base kind assigned explicitly are copied; its untouched defaults are
        // not. Values assigned to this kind before BasedOn are overwritten by the base's values,
        // while values assigned after BasedOn win, so XAML attribute order matters.
        foreach (DependencyProperty prop in basedOn.AssignedProperties)
        {
          // Id is skipped so the derived kind keeps its own dictionary key.
          if (prop == IdProperty)
          {
            continue;
          }
          // Values set here do not pass through ValueOnChanged, because OnPropertyChanged is
          // suppressed while _basedOnApplying is true. They are therefore not recorded in
          // AssignedProperties, and a kind based on this one inherits only the values this kind
          // assigned itself.
          this_.SetValue(prop, basedOn.GetValue(prop));
        }

        // Each plugin of the base kind must derive from QueryPluginBase, or this cast throws.
        // Plugins are appended and shared by reference, so assigning BasedOn twice adds them
        // twice.
        foreach (QueryPluginBase plugin in basedOn.Plugins)
        {
          this_.Plugins.Add(plugin);
        }
      }
      finally
      {
        // Reset in finally so a failing SetValue does not leave notifications suppressed for good.
        this_._basedOnApplying = false;
      }
    }

    /// <summary>
    /// Clone l'instance.
    /// </summary>
    /// <returns>une instance clonée</returns>
    protected virtual TKind Clone()
    {
      var kind = new TKind();

      // Only explicitly assigned properties are copied. The plugins are the same instances, not
      // copies.
      foreach (DependencyProperty prop in AssignedProperties)
      {
        kind.SetValue(prop, GetValue(prop));
      }
      foreach (IQueryPlugin plugin in Plugins)
      {
        kind.Plugins.Add(plugin);
      }

      return kind;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
  }
}

using System;
using System.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;

namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// Classe de base pour les types de <see cref="LookupKind">lookup</see>
  /// associés à un <see cref="ILookupModule">lookup module</see>.
  /// </summary>
  /// <seealso cref="ILookupModule"/>
  /// <seealso cref="LookupKind"/>
  public abstract class LookupKindWithModule<TKind> : LookupKindBase<TKind>, ILookupKindWithModule
    where TKind : LookupKindWithModule<TKind>, new()
  {
    #region fields

    private ILookupModule _internalModule = null;
    #endregion //fields

    #region Internal Methods

    /// <summary>
    /// Retourne le type du lookup module utilisé pour la recherche
    /// </summary>
    /// <returns>le <see cref="T:System.Type"/> du lookup module</returns>
    protected abstract Type GetModuleType();
    #endregion //Internal Methods

    #region Internal Propeties

    /// <summary>
    /// Le module de recherche en charge de résoudre toutes les requêtes pour ce type de recherche
    /// </summary>
    /// <value>Lookup module</value>
    protected ILookupModule InternalModule
    {
      get
      {
        // If CreateModule returns null, nothing is cached and the module is created again on the
        // next access.
        if (_internalModule == null)
        {
          _internalModule = CreateModule();
        }
        return _internalModule;
      }
      // Assigning null makes the next read create a new module.
      set { _internalModule = value; }
    }
    #endregion //Internal Propeties

    #region Explicit interface implementation

    System.Type ILookupKindWithModule.ModuleType
    {
      get { return GetModuleType(); }
    }

    ILookupModule ILookupKindWithModule.CreateModule()
    {
      // Returns a new module on every call, distinct from the cached InternalModule.
      return CreateModule();
    }
    #endregion //Explicit interface implementation

    [EditorBrowsable(EditorBrowsableState.Never)]
    public override Type KeyType
    {
      get 
      {
        // Reading KeyType or ItemType creates the module if it does not exist yet.
        return InternalModule.KeyType;
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override Type ItemType
    {
      get 
      {
        return InternalModule.ItemType;
      }
    }
    
    protected internal virtual ILookupModule CreateModule()
    {
      // Requires a public parameterless constructor on the module type. A type that does not
      // implement ILookupModule yields null through the as-cast.
      return Activator.CreateInstance(GetModuleType()) as ILookupModule;
    }
  }
}

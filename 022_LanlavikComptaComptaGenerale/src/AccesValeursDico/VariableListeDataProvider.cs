using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  /// <summary>
  /// Fournisseur de données pour TypeListeVariable
  /// </summary>
  /// <relation type="extended" idRef="305175" />
  /// <relation type="NoGenericsType" idRef="430481" />
  /// <relation type="AdminOfType" idRef="638684" />
  /// <relation type="HierarchySibling" idRef="891726" />
  /// <relation type="HierarchyParent" idRef="1370738" />
  public class VariableListeDataProvider : FullCachedBusinessDataProviderBase<VariableListeDataProvider, string, TypeListeVariable>
  {
    /// <summary>
    /// Description du cache local des variables
    /// </summary>
    private static CacheDescription<System.String, TypeListeVariable> _CacheDescription = new CacheDescription<string, TypeListeVariable>(ObjectScope.Application);

    /// <summary>
    /// La description du cache utilisé par ce provider.
    /// </summary>
    /// <remarks>Afin de conserver la souplesse d'utilisation de cette classe, il est préférable de passer par
    /// cette méthode au lieu de travailler directement sur les propriétés statiques.</remarks>
    /// <returns>Une description de cache valide.</returns>
    /// <relation type="XmlComment" idRef="14284973" />
    /// <relation type="implementation" idRef="1298070" />
    protected override CacheDescription<string, TypeListeVariable> GetCacheDescription()
    {
      // The cache is static with Shared scope, so every instance, and InvaliderCache, works on the
      // same cache.
      return _CacheDescription;
    }

    /// <summary>
    /// Empties the shared cache, so the next read reloads the list types from the service.
    /// </summary>
    public static void InvaliderCache()
    {
      CacheHelper.ClearAllCache(_CacheDescription);
    }

    /// <summary>
    /// Charger les entités du provider.
    /// </summary>
    /// <returns>
    /// Entité du provider séléctionnées.
    /// </returns>
    /// <relation type="XmlComment" idRef="8977027" />
    /// <relation type="implementation" idRef="1298214" />
    protected override BusinessResult<IEnumerable<TypeListeVariable>> LoadEntities()
    {
      BusinessResult<IEnumerable<TypeListeVariable>> resultat = new BusinessResult<IEnumerable<TypeListeVariable>>();

      if (!ApplicationHelper.EstModeFAH)
      {
        var resultatWs = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeTypesListesVariables();

        resultat.Merge(resultatWs);
        // Value is set only on success; on failure it stays at its default and only the merged
        // messages remain. In FAH mode the cache holds an empty list.
        if (resultatWs.IsSuccess)
        {
          resultat.Value = resultatWs.Value.ToList();
        }
      }
      else
      {
        resultat.Value = new List<TypeListeVariable>();
      }

      return resultat;
    }
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common
{
  public class PerimetreDataProvider : BusinessDataProviderBase
  {
    /// <summary>
    /// La description du fournisseur de données.
    /// </summary>
    //- Position:PropertyDescriptionCache
    public static BusinessDataProviderDescription<PerimetreDataProvider> DefaultDescription = new BusinessDataProviderDescription<PerimetreDataProvider>(ObjectScope.Application);
    //+
    /// <summary>
    /// La description du cache des périmètres.
    /// </summary>
    //- Description:PropertyDescriptionCache
    private static CacheDescription<Guid, Perimetre> _perimetreCacheDescription = new CacheDescription<Guid, Perimetre>(ObjectScope.Application);
    //+

    /// <summary>
    /// Le cache des périmètres.
    /// </summary>
    //- Description:PropertyImplementationCache
    private Cache<Guid, Perimetre> PerimetreCache
    {
      get { return InstanceFor(_perimetreCacheDescription); }
    }
    //+

    #region Cache

    /// <summary>
    /// Charge le cache des périmètres.
    /// </summary>
    private BusinessResult ChargerCachePerimetre()
    {
      BusinessResult result = new BusinessResult();

      // Loading happens once per cache; after InvaliderCache the next read reloads from the
      // service.
      if (PerimetreCache.State != CacheState.Loaded)
      {
        // Domain scopes and standard scopes come back together in one call and share the same
        // cache.
        var brList = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetresDomainesEtStandards();
        result.Merge(brList);

        if (result.IsSuccess)
        {
          // On a failed service call nothing is added and the state stays unloaded, so the next
          // call retries.
          PerimetreCache.Add(brList.Value);
          PerimetreCache.State = CacheState.Loaded;
        }
      }

      return result;
    }

    /// <summary>
    /// Invalide le cache des périmètres.
    /// </summary>
    public void InvaliderCache()
    {
      // Clear is relied on to reset the loaded state as well; otherwise ChargerCachePerimetre
      // would never reload.
      PerimetreCache.Clear();
    }

    #endregion Cache

    /// <summary>
    /// Charge la liste des périmètres.
    /// </summary>
    /// <returns>La liste des périmètres.</returns>
    public BusinessResult<List<Perimetre>> ChargerListePerimetre()
    {
      var result = new BusinessResult<List<Perimetre>>();

      result.Merge(ChargerCachePerimetre());
      if (result.IsSuccess)
      {
        // The list is a copy of the cache values, so callers can change it without touching the
        // cache.
        result.Value = PerimetreCache.Values.ToList();
      }

      return result;
    }

    /// <summary>
    /// Charge un périmètre par son identifiant.
    /// </summary>
    /// <param name="perimetreId">L'identifiant du périmètre.</param>
    /// <returns>Le périmètre associé.</returns>
    public BusinessResult<Perimetre> ChargerPerimetreParId(Guid perimetreId)
    {
      var result = new BusinessResult<Perimetre>();

      result.Merge(ChargerCachePerimetre());
      Perimetre perimetre;
      // An unknown identifier is not an error here: the result succeeds with a null Value.
      if (result.IsSuccess && PerimetreCache.TryGetByTechnicalKey(perimetreId, out perimetre))
      {
        result.Value = perimetre;
      }

      return result;
    }

    /// <summary>
    /// Donne le libellé d'un périmètre à partir de son identifiant.
    /// </summary>
    /// <param name="perimetreId">L'identifiant du périmètre.</param>
    /// <returns>Le libellé du périmètre.</returns>
    public BusinessResult<string> DonnerLibellePerimetre(Guid perimetreId)
    {
      var result = new BusinessResult<string>();

      var brTemp = ChargerPerimetreParId(perimetreId);

      result.Merge(brTemp);
      // The null check covers the unknown-identifier case left open by ChargerPerimetreParId.
      if (result.IsSuccess && brTemp.Value != null)
      {
        result.Value = brTemp.Value.Libelle;
      }

      return result;
    }

    /// <summary>
    /// Donne un périmètre par l'identifiant de son domaine.
    /// </summary>
    /// <param name="domaineId">L'identifiant du domaine.</param>
    /// <returns>Le périmètre.</returns>
    public BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId)
    {
      var br = new BusinessResult<Perimetre>();

      br.Merge(ChargerCachePerimetre());

      if (br.IsSuccess)
      {
        // Standard scopes are skipped, so only a domain scope can match; the first match wins if
        // several share the domain.
        var perimetre = PerimetreCache.Values.FirstOrDefault(p => p.DomaineId == domaineId && p.TypePerimetreId != TypePerimetre.Standard);

        if (perimetre != null)
        {
          br.Value = perimetre;
        }
        else
        {
          // Unlike lookup by identifier, a missing domain scope is reported as an error.
          br.AddError(BusinessErrorKindsCFGIP.PerimetreInexistant, "CFGIP.Common.Perimetre.PerimetreInexistant", domaineId);
        }
      }

      return br;
    }
  }
}

/*
 * Serves the sub-division dictionary list from a full cache with application scope, and filters it
 * by dictionary code on request. The base class calls LoadEntities to fill the cache.
 * DonnerSousDivisionFiltree reads the cached entities through GetEntities and, when given a
 * filter, yields only the entries whose dictionary code matches.
 */
namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  using System.Collections.Generic;
  using System.Linq;
  using Lanlavik.Compta.Common;
  using Lanlavik.ComponentModel;
  using Lanlavik.Data;

  public class SousDivisionDicoDataProvider : FullCachedBusinessDataProviderBase<SousDivisionDicoDataProvider, EntityKey, SousDivisionDico>
  {
    /// <summary>
    /// Application scope, so a single cache serves the whole application; GetCacheDescription hands
    /// it to the base class.
    /// </summary>
    private static readonly CacheDescription<EntityKey, SousDivisionDico> _CacheDescription =
      new CacheDescription<EntityKey, SousDivisionDico>(ObjectScope.Application);

    protected override CacheDescription<EntityKey, SousDivisionDico> GetCacheDescription()
    {
      return _CacheDescription;
    }

    protected override BusinessResult<IEnumerable<SousDivisionDico>> LoadEntities()
    {
      BusinessResult<IEnumerable<SousDivisionDico>> res = new BusinessResult<IEnumerable<SousDivisionDico>>();
      // Outside FAH mode the list comes from the service, its errors are merged, and Value is set
      // only on success. In FAH mode the cache is filled with an empty list.
      if (!ApplicationHelper.EstModeFAH)
      {
        BusinessResult<List<SousDivisionDico>> resService = ServiceModel.ServiceProviderHelper<IValDicoService>.Instance.ChargerListeSousDivisionDico();
        res.Merge(resService);
        if (resService.IsSuccess)
        {
          res.Value = resService.Value.ToList();
        }
      }
      else
      {
        res.Value = new List<SousDivisionDico>();
      }
      return res;
    }

    public BusinessResult<IEnumerable<SousDivisionDico>> DonnerSousDivisionFiltree(SousDivisionDicoFiltre filtre)
    {
      BusinessResult<IEnumerable<SousDivisionDico>> res = new BusinessResult<IEnumerable<SousDivisionDico>>();

      BusinessResult<IEnumerable<SousDivisionDico>> resLoad = this.InstanceFor<SousDivisionDicoDataProvider>(Description).GetEntities();
      res.Merge(resLoad);
      if (res.IsSuccess)
      {
        if (filtre != null)
        {
          // With a filter but no loaded value, Value is left unset.
          if (resLoad.Value != null)
          {
            res.Value = DonnerListeFiltree(resLoad.Value, filtre);
          }
        }
        else
        {
          res.Value = resLoad.Value;
        }
      }
      return res;
    }

    /// <summary>
    /// Lazy iterator: the match runs each time the result is enumerated. CodeDictionnaire is
    /// compared with case-sensitive ordinal equality, so a null filter code matches only entries
    /// whose code is null.
    /// </summary>
    private static IEnumerable<SousDivisionDico> DonnerListeFiltree(IEnumerable<SousDivisionDico> listeSousDivisionDico, SousDivisionDicoFiltre filtre)
    {
      foreach (SousDivisionDico sousDivisionDico in listeSousDivisionDico)
      {
        if (string.Equals(sousDivisionDico.CodeDictionnaire, filtre.CodeDictionnaire))
        {
          yield return sousDivisionDico;
        }
      }
    }
  }
}

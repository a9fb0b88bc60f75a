/*
 * Holds the reference activities of one dossier at a time in an application-scoped cache keyed by
 * activity code. A static field records which dossier the cache was loaded for. Both readers
 * reload when the cache is empty or another dossier is asked for; a successful reload clears the
 * cache, refills it, marks it Loaded and records the new dossier.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  public class ActiviteReferenceDataProvider : FullCachedBusinessDataProviderBase<ActiviteReferenceDataProvider, string, ActiviteReference>
  {
    #region Descriptions

    /// <summary>
    /// Entries are keyed by the activity Code string, which is the key ChargerActiviteReference
    /// looks up.
    /// </summary>
    private static readonly CacheDescription<string, ActiviteReference> _activiteReferenceCacheDescription =
      new CacheDescription<string, ActiviteReference>( ObjectScope.Application );

    /// <summary>
    /// Company file whose activities the cache holds.
    /// </summary>
    private static Guid _dossierIdCache;

    #endregion

    /// <summary>
    /// Supplies the base class with the same description that ActiviteReferenceCache resolves its
    /// instance from.
    /// </summary>
    protected override CacheDescription<string, ActiviteReference> GetCacheDescription()
    {
      return _activiteReferenceCacheDescription;
    }

    #region Cache

    #region Activite Reference

    private Cache<string, ActiviteReference> ActiviteReferenceCache
    {
      get
      {
        return InstanceFor<Cache<string, ActiviteReference>>( _activiteReferenceCacheDescription );
      }
    }

    public BusinessResult<IEnumerable<ActiviteReference>> ChargerListeActiviteReference( Guid dossierId )
    {
      BusinessResult<IEnumerable<ActiviteReference>> retour = new BusinessResult<IEnumerable<ActiviteReference>>();

      // The list is loaded once per company file; the values already cached are returned while
      // the same company file is asked for.
      if ( ActiviteReferenceCache.State == CacheState.Empty || _dossierIdCache != dossierId )
      {
        BusinessResult chargementCache = ChargerDansCacheListeActiviteReference( dossierId );
        retour.Merge( chargementCache );
      }

      // Read even when the reload failed, so a failure returns the errors together with whatever
      // the cache still holds from the previous dossier, possibly nothing.
      retour.Value = ActiviteReferenceCache.Values;

      return retour;
    }

    private BusinessResult ChargerDansCacheListeActiviteReference( Guid dossierId )
    {
      BusinessResult retour = new BusinessResult();

      var resultat = ServiceProviderHelper<IActiviteReferenceService>.Instance.ChargerListeActiviteReference( dossierId );
      // On failure, or when the service returns a null list, the cache and the recorded dossier
      // are left untouched. A null list on a successful call therefore adds no error.
      if ( resultat.IsSuccess && resultat.Value != null )
      {
        // The activities of another company file are dropped before those of this one are added.
        ActiviteReferenceCache.Clear();
        foreach ( ActiviteReference entity in resultat.Value )
        {
          ActiviteReferenceCache.Add( entity.Code, entity );
        }
        ActiviteReferenceCache.State = CacheState.Loaded;
        _dossierIdCache = dossierId;
      }
      else
      {
        retour.Merge( resultat );
      }

      return retour;
    }

    public BusinessResult<ActiviteReference> ChargerActiviteReference( Guid dossierId, string code )
    {
      BusinessResult<ActiviteReference> retour = new BusinessResult<ActiviteReference>();

      ActiviteReference entity;

      // A failed reload returns its errors at once. An unknown code gives a successful result with
      // a null Value.
      if ( ActiviteReferenceCache.State == CacheState.Empty || _dossierIdCache != dossierId )
      {
        BusinessResult chargementCache = ChargerDansCacheListeActiviteReference( dossierId );
        if ( !chargementCache.IsSuccess )
        {
          retour.Merge( chargementCache );
          return retour;
        }
      }

      if ( ActiviteReferenceCache.TryGetByTechnicalKey( code, out entity ) )
      {
        retour.Value = entity;
      }

      return retour;
    }
    #endregion

    #endregion

  }
}

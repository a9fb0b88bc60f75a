/*
 * Serves analytic activities and their "étalon" counterparts from two application-scoped caches.
 * The first is a parallel query cache: each entry is an ActiviteQueryCache (domain, dossier,
 * exercise), and it is filled by a service callback. The second is a full cache of étalon
 * activities, loaded per dossier. Public loaders build a query, read the matching cached list and
 * then narrow it by analytic axis, assignability or masks, while the Async methods preload the
 * same queries ahead of use. Writers patch cached objects in place or replace a query's list, and
 * InvaliderCache drops one query or all. ChargerCreerActiviteParCode chains a lookup by code,
 * creation from the étalon, cache synchronisation and a reload by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using CO.Res.Unlocalized.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
  public class ActiviteDataProvider : BusinessDataProviderBase
  {
    #region Descriptions

    private static readonly BusinessDataProviderDescription<ActiviteDataProvider> _description = new BusinessDataProviderDescription<ActiviteDataProvider>( ObjectScope.Application );

    /// <summary>
    /// Description of the Activite
    /// </summary>
    private static readonly ParalleleQueryCacheDescription<EntityKey, Activite, ActiviteQueryCache> _paralleleQueryCacheDescriptionActivite =
      new ParalleleQueryCacheDescription<EntityKey, Activite, ActiviteQueryCache>( ObjectScope.Application, ChargerListeActiviteParalleleQueryCache );

    /// <summary>
    /// Full cache of étalon activities whose load parameter is the dossier Guid given to
    /// PreloadAsync or Values.
    /// </summary>
    private static readonly ParalleleFullCacheDescription<EntityKey, ActiviteEtalon, Guid> _paralleleFullCacheDescriptionActiviteEtalon =
      new ParalleleFullCacheDescription<EntityKey, ActiviteEtalon, Guid>( ObjectScope.Application, ChargerListeActiviteEtalonParalleleFullCache );

    static ActiviteDataProvider()
    {
      // Query matching compares only ExerciceId and DossierId, so DomaineId plays no part. That is
      // why the lookups and InvaliderCache can build their query with a null domain and still
      // address a list that was loaded with a domain.
      _paralleleQueryCacheDescriptionActivite.AreEqualsEvent += new QueryEqualsDelegate<ActiviteQueryCache>( QueryCacheDescription_AreEqualsEvent );
    }


    public static BusinessDataProviderDescription<ActiviteDataProvider> Description
    {
      get
      {
        return _description;
      }
    }

    #endregion

    #region Cache

    #region Activite

    private ParalleleQueryCache<EntityKey, Activite, ActiviteQueryCache> _paralleleQueryCacheActivite
    {
      get
      {
        // Resolved from the static description on every access rather than kept in a field.
        return InstanceFor<ParalleleQueryCache<EntityKey, Activite, ActiviteQueryCache>>( _paralleleQueryCacheDescriptionActivite );
      }
    }

    /// <summary>
    /// Load callback run by the query cache for a query it has no list for. The list is fetched
    /// with all three parameters, including the domain.
    /// </summary>
    private static BusinessResult<List<Activite>> ChargerListeActiviteParalleleQueryCache( ParalleleCallBackEventArgs<ActiviteQueryCache> e )
    {
      BusinessResult<List<Activite>> publicResult = new BusinessResult<List<Activite>>();

      ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

      BusinessResult<List<Activite>> listeActivite = ActiviteServiceManager.ChargerListeActiviteParPage( e.Parameter.DomaineId, e.Parameter.DossierId, e.Parameter.ExerciceId );
      // Service errors are carried over in every case; Value is set only on success and otherwise
      // stays at its default.
      publicResult.Merge( listeActivite );
      if ( listeActivite.IsSuccess )
      {
        publicResult.Value = listeActivite.Value;
      }

      return publicResult;
    }

    private static bool QueryCacheDescription_AreEqualsEvent( ActiviteQueryCache publicQuery, ActiviteQueryCache cachedQuery )
    {
      return GuidHelper.IsEqual( publicQuery.ExerciceId, cachedQuery.ExerciceId ) && GuidHelper.IsEqual( publicQuery.DossierId, cachedQuery.DossierId );
    }

    private static ActiviteQueryCache CreerActiviteQueryCache( Int32? domaineId, Guid dossierId, Guid exerciceId )
    {
      return new ActiviteQueryCache()
      {
        DomaineId = domaineId,
        DossierId = dossierId,
        ExerciceId = exerciceId
      };
    }

    /// <summary>
    /// DomaineId may be null, but a null query or an empty dossier or exercise raises
    /// ArgumentNullException before the cache is touched.
    /// </summary>
    private static void CheckActiviteQueryCache( ActiviteQueryCache query )
    {
      if ( query == null )
        throw new ArgumentNullException( "query", "ActiviteDataProvider : ActiviteQueryCache" );

      if ( query.DossierId.IsNullOrEmpty() )
        throw new ArgumentNullException( "query", "ActiviteDataProvider : ActiviteQueryCache.DossierId" );

      if ( query.ExerciceId.IsNullOrEmpty() )
        throw new ArgumentNullException( "query", "ActiviteDataProvider : ActiviteQueryCache.ExerciceId" );
    }

    /// <summary>
    /// Only starts the preload; it does not wait for the list or report errors.
    /// </summary>
    public void ChargerListeActiviteAsync( Int32? domaineId, Guid dossierId, Guid exerciceId )
    {
      ActiviteQueryCache query = CreerActiviteQueryCache( domaineId, dossierId, exerciceId );
      ChargerListeActiviteAsync( query );
    }

    /// <summary>
    /// Méthode privée : il faut passer par ChargerListeActiviteAsync
    /// qui pré-charge avec le dossierId en plus de l'exerciceId et du domaineId.
    /// </summary>
    /// <param name="queryCache"></param>
    private void ChargerListeActiviteAsync( ActiviteQueryCache queryCache )
    {
      _paralleleQueryCacheActivite.PreloadAsync( queryCache );
    }

    public void RechargerListeActiviteAsync( Int32? domaineId, Guid dossierId, Guid exerciceId )
    {
      // Removing first makes the following preload fetch fresh data instead of finding the
      // existing entry; the domain is ignored when removing.
      InvaliderCache( dossierId, exerciceId );
      ChargerListeActiviteAsync( domaineId, dossierId, exerciceId );
    }

    private BusinessResult<IEnumerable<Activite>> ChargerListeActivite( ActiviteQueryCache query )
    {
      CheckActiviteQueryCache( query );

      BusinessResult<IEnumerable<Activite>> retour = new BusinessResult<IEnumerable<Activite>>();

      // Errors are merged, but Value is copied only on success with a non-null list, so a failure
      // leaves Value null.
      BusinessResult<IEnumerable<Activite>> activiteResult = _paralleleQueryCacheActivite.GetEntitiesByQuery( query );
      retour.Merge( activiteResult );
      if ( retour.IsSuccess && activiteResult.Value != null )
      {
        retour.Value = activiteResult.Value;
      }

      return retour;
    }

    public BusinessResult<IEnumerable<Activite>> ChargerListeActivite( Int32? domaineId, Guid dossierId, Guid exerciceId )
    {
      BusinessResult<IEnumerable<Activite>> retour = new BusinessResult<IEnumerable<Activite>>();
      ActiviteQueryCache query = CreerActiviteQueryCache( domaineId, dossierId, exerciceId );

      BusinessResult<IEnumerable<Activite>> listeActviteResult = ChargerListeActivite( query );
      retour.Merge( listeActviteResult );
      if ( retour.IsSuccess && listeActviteResult.Value != null )
      {
        retour.Value = listeActviteResult.Value;
      }

      return retour;
    }

    /// <summary>
    /// The axis filter is a deferred Where, so the returned sequence re-runs the predicate over the
    /// cached list each time it is enumerated.
    /// </summary>
    public BusinessResult<IEnumerable<Activite>> ChargerListeActivite( Int32? domaineId, Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId )
    {
      BusinessResult<IEnumerable<Activite>> retour = new BusinessResult<IEnumerable<Activite>>();
      ActiviteQueryCache query = CreerActiviteQueryCache( domaineId, dossierId, exerciceId );

      BusinessResult<IEnumerable<Activite>> listeActviteResult = ChargerListeActivite( query );
      retour.Merge( listeActviteResult );
      if ( retour.IsSuccess && listeActviteResult.Value != null )
      {
        retour.Value = listeActviteResult.Value.Where( qte => qte.AxeAnalytiqueId.Equals( axeAnalytiqueId ) );
      }

      return retour;
    }

    public BusinessResult<IEnumerable<Activite>> ChargerListeActivite( Int32? domaineId, Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, IEnumerable<ICodeActivite> listeMasqueActivite )
    {
      BusinessResult<IEnumerable<Activite>> retour = new BusinessResult<IEnumerable<Activite>>();

      BusinessResult<IEnumerable<Activite>> listeActvite = ChargerListeActivite( domaineId, dossierId, exerciceId, axeAnalytiqueId );
      retour.Merge( listeActvite );
      if ( retour.IsSuccess && listeActvite.Value != null )
      {
        // Masks are applied to the axis-filtered list by MasqueActiviteRules, and its result is
        // merged with MergeAll.
        retour.MergeAll( MasqueActiviteRules.DonnerListeActivites( listeMasqueActivite, listeActvite.Value ) );
      }

      return retour;
    }

    /// <summary>
    /// Le filtre porte sur l'axe analytique et non sur le domaine.
    /// </summary>
    public BusinessResult<IEnumerable<Activite>> ChargerListeActivite( FiltreActivite filtre )
    {
      // Unlike the overloads above, this path skips CheckActiviteQueryCache and returns the
      // cache's result object directly, replacing only its Value.
      BusinessResult<IEnumerable<Activite>> retour;

      ActiviteQueryCache cachedQuery = ConvertToCachedQuery( filtre );
      retour = _paralleleQueryCacheActivite.GetEntitiesByQuery( cachedQuery );

      if ( retour.IsSuccess
        && retour.Value != null )
      {
        // The filtered activities are copied into a new List, so the returned value does not share
        // the cache's sequence.
        IEnumerable<Activite> results = ConvertToPublicResult( filtre, retour.Value );
        List<Activite> entitiesList = new List<Activite>();
        entitiesList.AddRange( results );
        retour.Value = entitiesList;
      }

      return retour;
    }

    public BusinessResult<IEnumerable<Activite>> ReChargerListeActivite( FiltreActivite filtre )
    {
      // Dropping the dossier/exercise entry makes the synchronous call below run the load callback
      // again.
      InvaliderCache( filtre.DossierId, filtre.ExerciceId );

      return ChargerListeActivite( filtre );
    }

    /// <summary>
    /// Reads the dossier/exercise list first so that the query is loaded, then looks the activity
    /// up by the key built from its id and exercise. If it is not cached, for example because it
    /// was created after the list was loaded, it is fetched from the service and added to the
    /// cache.
    /// </summary>
    public BusinessResult<Activite> ChargerActiviteParId( Guid dossierId, Guid exerciceId, Guid activiteId )
    {
      BusinessResult<Activite> retour = new BusinessResult<Activite>();

      ActiviteQueryCache activiteQuery = CreerActiviteQueryCache( null, dossierId, exerciceId );
      BusinessResult<IEnumerable<Activite>> resultat = _paralleleQueryCacheActivite.GetEntitiesByQuery( activiteQuery );
      retour.Merge( resultat );
      if ( retour.IsSuccess )
      {
        EntityKey key = ActiviteRules.CreerEntityKey( activiteId, exerciceId );
        BusinessResult<bool> containsResult = _paralleleQueryCacheActivite.ContainsEntity( key );
        retour.Merge( containsResult );
        if ( retour.IsSuccess )
        {
          if ( containsResult.Value )
          {
            BusinessResult<Activite> valueResult = _paralleleQueryCacheActivite.GetEntity( key );
            retour.Merge( valueResult );
            if ( retour.IsSuccess )
            {
              retour.Value = valueResult.Value;
            }
          }
          else
          {
            // On ajoute au cache
            BusinessResult<Activite> activiteResult = ServiceProviderHelper<IActiviteService>.Instance.ChargerActiviteParId( dossierId, exerciceId, activiteId );
            retour.Merge( activiteResult );
            if ( activiteResult.IsSuccess && activiteResult.Value != null )
            {
              retour.Value = activiteResult.Value;
              if ( retour.Value != null )
              {
                // Adding the fetched entity lets the next call for this id be answered from the
                // cache.
                _paralleleQueryCacheActivite.AddEntities( new List<Activite>() { retour.Value } );
              }
            }
          }
        }
      }

      return retour;
    }

    public BusinessResult<Activite> ChargerActiviteParCode( Guid dossierId, Guid exerciceId, ICodeActivite codeActivite )
    {
      BusinessResult<Activite> retour = new BusinessResult<Activite>();

      // A null or masked code returns a successful result with a null Value, and the cache is not
      // queried.
      if ( codeActivite != null
        && !CodeActiviteRules.EstCodeMasque( codeActivite ) )
      {
        ActiviteQueryCache query = CreerActiviteQueryCache( null, dossierId, exerciceId );

        BusinessResult<IEnumerable<Activite>> activiteResult = _paralleleQueryCacheActivite.GetEntitiesByQuery( query );
        retour.Merge( activiteResult );
        if ( retour.IsSuccess && activiteResult.Value != null )
        {
          // ActiviteRules.Rechercher picks the activity matching the code from the full
          // dossier/exercise list, not from an axis-filtered one.
          retour.Value = ActiviteRules.Rechercher( codeActivite, activiteResult.Value );
        }
      }

      return retour;
    }

    /// <summary>
    /// For each quantity, loads its activity by id, which may go through the service, and then
    /// overwrites Valeur on the ActiviteQuantite whose QuantiteId matches. The change is made on
    /// the cached object itself, so later reads see it without a reload. Quantities with no match
    /// are ignored, and nothing is returned.
    /// </summary>
    public void MettreAJourValeurDansCache( List<ActiviteQuantite> listeActiviteQuantite )
    {
      BusinessResult resultat = new BusinessResult();

      if ( listeActiviteQuantite != null
        && !listeActiviteQuantite.IsEmpty() )
      {
        foreach ( ActiviteQuantite aq in listeActiviteQuantite )
        {
          BusinessResult<Activite> activiteResult = ChargerActiviteParId( aq.DossierId, aq.ExerciceId, aq.ActiviteId );
          resultat.Merge( activiteResult );
          if ( resultat.IsSuccess && activiteResult.Value != null )
          {
            ActiviteQuantite aqCache = activiteResult.Value.ListeActiviteQuantite.Where( q => q.QuantiteId.Equals( aq.QuantiteId ) ).FirstOrDefault();
            if ( aqCache != null )
            {
              aqCache.Valeur = aq.Valeur;
            }
          }
        }
      }
    }

    public void InvaliderCache()
    {
      // Empties every dossier/exercise entry of the activity cache; the étalon cache is cleared
      // separately by InvaliderCacheEtalon.
      _paralleleQueryCacheActivite.Clear();
    }

    public void InvaliderCache( Guid dossierId, Guid exerciceId )
    {
      _paralleleQueryCacheActivite.RemoveQuery( CreerActiviteQueryCache( null, dossierId, exerciceId ) );
    }

    /// <summary>
    /// Inserts or refreshes one activity in the cached list of its dossier and exercise. A match on
    /// Id, ExerciceId and DossierId is refreshed through CloneableManager.DeepCopy; otherwise the
    /// activity is appended. The query entry is then replaced by removing it and adding the new
    /// list.
    /// </summary>
    public BusinessResult AjouterActiviteDansQueryCache( Activite activite )
    {
      BusinessResult retour = new BusinessResult();

      if ( activite != null )
      {
        ActiviteQueryCache queryCache = CreerActiviteQueryCache( null, activite.DossierId, activite.ExerciceId );
        BusinessResult<IEnumerable<Activite>> resultCache = _paralleleQueryCacheActivite.GetEntitiesByQuery( queryCache );
        retour.Merge( resultCache );
        if ( resultCache.IsSuccess
          && resultCache.Value != null )
        {
          //On recherche s'il existe dans la liste il faudr la supprimer pour le réécrire ou l'ajouter dans la liste
          List<Activite> lst = resultCache.Value.ToList();
          // Matching on all three Guids means the same activity id in another exercise counts as a
          // different entry.
          int pos = lst.FindIndex( e => GuidHelper.IsEqual( e.Id, activite.Id ) && GuidHelper.IsEqual( e.ExerciceId, activite.ExerciceId ) && GuidHelper.IsEqual( e.DossierId, activite.DossierId ) );

          if ( pos >= 0 )
            CloneableManager.DeepCopy( activite, lst[ pos ] );
          else
            lst.Add( activite );

          // The list is stored again under the query key so that the entry holds the copy with the
          // appended activities.
          _paralleleQueryCacheActivite.RemoveQuery( queryCache );
          _paralleleQueryCacheActivite.AddQuery( queryCache, lst );
        }
      }

      return retour;
    }

    private static ActiviteQueryCache ConvertToCachedQuery( FiltreActivite publicQuery )
    {
      // Only the cache key fields are copied; the axis and EstAffectable parts of the filter are
      // applied afterwards by ConvertToPublicResult.
      return new ActiviteQueryCache()
      {
        DomaineId = publicQuery.DomaineId,
        DossierId = publicQuery.DossierId,
        ExerciceId = publicQuery.ExerciceId
      };
    }

    /// <summary>
    /// Merges a batch into one cached list, the one keyed by the first element's dossier and
    /// exercise. For example, with three activities of dossier D, exercise E, each one is matched
    /// against the D/E list and either refreshed or appended, and the D/E entry is replaced once at
    /// the end.
    /// </summary>
    public BusinessResult AjouterListeActiviteDansQueryCache( List<Activite> listeActivite )
    {
      BusinessResult retour = new BusinessResult();

      if ( listeActivite != null
        && listeActivite.Count > 0 )
      {
        // Only the first element decides the query; an empty or null list returns a successful
        // result without touching the cache.
        ActiviteQueryCache queryCache = CreerActiviteQueryCache( null, listeActivite[ 0 ].DossierId, listeActivite[ 0 ].ExerciceId );
        BusinessResult<IEnumerable<Activite>> resultCache = _paralleleQueryCacheActivite.GetEntitiesByQuery( queryCache );
        retour.Merge( resultCache );
        if ( resultCache.IsSuccess
          && resultCache.Value != null )
        {
          //On recherche s'il existe dans la liste il faudr la supprimer pour le réécrire ou l'ajouter dans la liste
          List<Activite> lst = resultCache.Value.ToList();
          foreach ( Activite activite in listeActivite )
          {
            int pos = lst.FindIndex( e => GuidHelper.IsEqual( e.Id, activite.Id ) && GuidHelper.IsEqual( e.ExerciceId, activite.ExerciceId ) && GuidHelper.IsEqual( e.DossierId, activite.DossierId ) );

            if ( pos >= 0 )
              CloneableManager.DeepCopy( activite, lst[ pos ] );
            else
              lst.Add( activite );
          }

          _paralleleQueryCacheActivite.RemoveQuery( queryCache );
          _paralleleQueryCacheActivite.AddQuery( queryCache, lst );
        }
      }

      return retour;
    }

    /// <summary>
    /// Le filtre porte sur l'axe analytique et non sur le domaine.
    /// </summary>
    private static IEnumerable<Activite> ConvertToPublicResult( FiltreActivite publicQuery, IEnumerable<Activite> cachedResult )
    {
      IEnumerable<Activite> result = cachedResult;

      // The axis filter always applies, so a filter with an empty AxeId keeps only activities
      // whose axis compares equal to it.
      result = result.Where( activite => GuidHelper.IsEqual( activite.AxeAnalytiqueId, publicQuery.AxeId ) );

      // EstAffectable filters only when it is set; a null value keeps both assignable and
      // non-assignable activities.
      if ( publicQuery.EstAffectable != null )
        result = result.Where( activite => activite.EstAffectable == publicQuery.EstAffectable );

      return result.ToList();
    }

    #endregion

    #region Analytique activité étalon

    private ParalleleFullCache<EntityKey, ActiviteEtalon, Guid> ParalleleFullCacheActiviteEtalon
    {
      get
      {
        return InstanceFor<ParalleleFullCache<EntityKey, ActiviteEtalon, Guid>>( _paralleleFullCacheDescriptionActiviteEtalon );
      }
    }

    /// <summary>
    /// Load callback for the étalon cache; the callback parameter is the dossier id.
    /// </summary>
    private static BusinessResult<List<ActiviteEtalon>> ChargerListeActiviteEtalonParalleleFullCache( ParalleleCallBackEventArgs<Guid> e )
    {
      ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
      return ServiceProviderHelper<IActiviteService>.Instance.ChargerListeActiviteEtalon( e.Parameter );
    }


    public void ChargerListeActiviteEtalonAsync( Guid dossierId )
    {
      ParalleleFullCacheActiviteEtalon.PreloadAsync( dossierId );
    }

    /// <summary>
    /// When the full cache reports InProgress, the list is fetched directly from the service. Each
    /// item is then pushed into the cache, and the cache is marked Ready only if that load
    /// succeeded. In any other state the values for the dossier are read from the cache.
    /// </summary>
    public BusinessResult<List<ActiviteEtalon>> ChargerListeActiviteEtalon( Guid dossierId )
    {
      BusinessResult<List<ActiviteEtalon>> retour = new BusinessResult<List<ActiviteEtalon>>();

      if ( ParalleleFullCacheActiviteEtalon.State == AsyncCacheState.InProgress )
      {
        retour = ServiceProviderHelper<IActiviteService>.Instance.ChargerListeActiviteEtalon( dossierId );
        if ( retour.IsSuccess
          && retour.Value != null )
        {
          foreach ( ActiviteEtalon item in retour.Value )
          {
            ParalleleFullCacheActiviteEtalon.Add( item );
          }
          ParalleleFullCacheActiviteEtalon.State = AsyncCacheState.Ready;
        }
      }
      else
      {
        retour.Value = ParalleleFullCacheActiviteEtalon.Values( dossierId ).Value.ToList();
      }

      return retour;
    }

    public BusinessResult<ActiviteEtalon> ChargerActiviteEtalon( ActiviteEtalon activite )
    {
      // Looks the étalon up by its DossierEtalonId and the code string of its CodeActivite.
      return ChargerActiviteEtalon( activite.DossierEtalonId, activite.CodeActivite.Code );
    }

    public BusinessResult<ActiviteEtalon> ChargerActiviteEtalon( Guid dossierId, string code )
    {
      BusinessResult<ActiviteEtalon> retour = new BusinessResult<ActiviteEtalon>();

      BusinessResult<List<ActiviteEtalon>> listeActiviteResult = ChargerListeActiviteEtalon( dossierId );
      retour.Merge( listeActiviteResult );
      if ( retour.IsSuccess && listeActiviteResult.Value != null )
      {
        // On success the rules' result replaces the whole return value, including its errors.
        retour = ActiviteRules.RechercherActiviteEtalon( code, listeActiviteResult.Value );
      }

      return retour;
    }

    public void InvaliderCacheEtalon()
    {
      ParalleleFullCacheActiviteEtalon.Clear();
    }

    #endregion

    #endregion

    #region Methodes complexes

    /// <summary>
    /// Création une activité analytique à partir de l'étalon via son code.
    /// </summary>
    public BusinessResult<Activite> ChargerCreerActiviteParCode( Guid dossierId, Guid exerciceId, CodeActivite codeActivite )
    {
      BusinessResult<Activite> resultat = ChargerActiviteParCode( dossierId, exerciceId, codeActivite );
      if ( resultat.IsSuccess && resultat.Value == null )
      {
        // Nous devons créer l'activité depuis l'étalon car elle n'est pas trouvée dans le dossier courant
        var resultCreation =
          ServiceProviderHelper<IActiviteService>.Instance.CreerActiviteDepuisEtalonParCode( dossierId, exerciceId, codeActivite, null, null );
        resultat.Merge( resultCreation );
        if ( resultCreation.IsSuccess )
        {
          if ( resultCreation.Value == null
            || resultCreation.Value.IdResultat.IsNullOrEmpty() )
          {
            // A creation that returns no id is reported as a missing activity, and the method
            // returns early without synchronising the cache.
            resultat.AddError( Lanlavik.Compta.Common.BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ActiviteInexistante, AnalytiqueErrorsCodes.ActiviteInexistante, codeActivite.Code );
            return resultat;
          }
          // The cache is synchronised with the created data before reloading, so that
          // ChargerActiviteParId can find the new activity.
          resultat.Merge( ResultatCreationCacheManager.Synchroniser( this, dossierId, exerciceId, resultCreation.Value, ProvenanceCreation.Activite ) );
          // The returned result becomes the one from this reload, so messages merged earlier from
          // the creation and synchronisation are not part of it.
          resultat = ChargerActiviteParId( dossierId, exerciceId, resultCreation.Value.IdResultat.Value );
          if ( resultat.IsSuccess && resultat.Value == null )
          {
            // The activity was created but could not be read back, which is reported as incorrect
            // data.
            resultat.AddError( Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, AnalytiqueErrorsCodes.ActiviteInexistante, codeActivite.Code );
          }
        }
      }
      return resultat;
    }

    public ArbreActivite DonnerArbreActivite( Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId )
    {
      // Starts from an empty tree, which is returned as is when the activity load fails.
      ArbreActivite arbre = ArbreActiviteRules.InitialiserArbre( null );

      // The domain is passed as null; because query matching ignores it, this still reads the
      // cached dossier/exercise list.
      BusinessResult<IEnumerable<Activite>> resultatlisteActivite = ChargerListeActivite( null, dossierId, exerciceId, axeAnalytiqueId );
      if ( resultatlisteActivite.IsSuccess )
      {
        arbre = ArbreActiviteRules.ContruireArbre( resultatlisteActivite.Value );
      }

      return arbre;
    }

    #endregion
  }
}

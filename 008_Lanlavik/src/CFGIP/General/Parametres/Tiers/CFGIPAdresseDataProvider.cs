using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Progiciel.PostalAddress;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Threading;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Implémentation du fournisseur de données d'adresses postales
    /// </summary>
    public class CFGIPAdresseDataProvider : LocationDataProviderBase
    {
        public static BusinessDataProviderDescription<CFGIPAdresseDataProvider> AppDescription = new BusinessDataProviderDescription<CFGIPAdresseDataProvider>(ObjectScope.Application)
        {
        };

        /// <summary>
        /// Description du cache des pays
        /// </summary>
        private static AsyncFullCacheDescription<string, Country> _countryCacheDescription = new AsyncFullCacheDescription<string, Country>(ObjectScope.Application, LireListeCountryInternal)
        {
        };

        /// <summary>
        /// Description du cache de lecture des codes pays
        /// </summary>
        private static CacheDescription<string, Commune> _cityCodeCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application)
        {
        };

        /// <summary>
        /// Description du cache de lecture des noms de commune
        /// </summary>
        private static CacheDescription<string, Commune> _cityNameCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application)
        {
        };

        /// <summary>
        /// Description du cache de lecture des identifiants de commune
        /// </summary>
        private static CacheDescription<Guid, Commune> _cityIdCacheDescription = new CacheDescription<Guid, Commune>(ObjectScope.Application)
        {
        };

        /// <summary>
        /// Description du cache de lecture des code postaux de commune
        /// </summary>
        private static CacheDescription<string, Commune> _cityCodePostalCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application)
        {
        };

        private static CacheDescription<string, RegionLevel2> _regionLevel2CacheDescription = new CacheDescription<string, RegionLevel2>(ObjectScope.Application)
        {
        };

        private static readonly CacheDescription<string, RegionLevel2> RegionLevel2NomCacheDescription = new CacheDescription<string, RegionLevel2>(ObjectScope.Application);

        private static readonly CacheDescription<string, Commune> CustomCityIdCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application);
        private static CacheDescription<string, Commune> customCityNameCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application);
        private static CacheDescription<string, Commune> customCityCodePostalCacheDescription = new CacheDescription<string, Commune>(ObjectScope.Application);
        private static List<City> _listeVilles = new List<City>();

        /// <summary>
        /// Cache des pays
        /// </summary>
        private AsyncFullCache<string, Country> CountryCache
        {
            get
            {
                return InstanceFor(_countryCacheDescription);
            }
        }

        /// <summary>
        /// Cache de recherche des villes par code de commune
        /// </summary>
        private Cache<string, Commune> CityCodeCache
        {
            get
            {
                return InstanceFor(_cityCodeCacheDescription);
            }
        }

        /// <summary>
        /// Cache de recherche des villes par nom
        /// </summary>
        private Cache<string, Commune> CityNameCache
        {
            get
            {
                return InstanceFor(_cityNameCacheDescription);
            }
        }

        private Cache<Guid, Commune> CityIdCache
        {
            get
            {
                return InstanceFor(_cityIdCacheDescription);
            }
        }

        private Cache<string, Commune> CityCodePostalCache
        {
            get
            {
                return InstanceFor(_cityCodePostalCacheDescription);
            }
        }

        private Cache<string, RegionLevel2> RegionLevel2Cache
        {
            get
            {
                return InstanceFor(_regionLevel2CacheDescription);
            }
        }

        private Cache<string, RegionLevel2> RegionLevel2NomCache
        {
            get
            {
                return InstanceFor(RegionLevel2NomCacheDescription);
            }
        }

        private Cache<string, Commune> CustomCityIdCache
        {
            get
            {
                return InstanceFor(CustomCityIdCacheDescription);
            }
        }

        private Cache<string, Commune> CustomCityNameCache
        {
            get
            {
                return InstanceFor(customCityNameCacheDescription);
            }
        }

        private Cache<string, Commune> CustomCityCodePostalCache
        {
            get
            {
                return InstanceFor(customCityCodePostalCacheDescription);
            }
        }

        /// <summary>
        /// Pour lancement de la lecture des communes en asynchrone
        /// </summary>
        private AsyncWorker<BusinessResult<List<Commune>>> _lectureCommunes = null;

        /// <summary>
        /// Pour lancement de la lecture des départements en asynchrone
        /// </summary>
        private AsyncWorker<BusinessResult<List<RegionLevel2>>> _lectureRegionLevel2 = null;

        #region Méthodes privées

        /// <summary>
        /// Méthode de lecture des communes en synchrone
        /// </summary>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        private void VerifieCacheCommunes(BusinessResult businessResult)
        {
            // Only the city id cache state is checked here; the code, name and postal-code caches
            // are marked loaded together with it in RemplirCacheCommune, so this one flag stands
            // for all four.
            if (CityIdCache.State == CacheState.Empty)
            {
                Wait.ShowWaitStatus();
                // Departments are loaded before communes so that DonneCityDepuisCommune can
                // resolve each commune's department name from RegionLevel2Cache.
                VerifieCacheDepartements(businessResult);

                if (_lectureCommunes != null)
                {
                    // A background read has already been started, so the call blocks on that
                    // worker instead of issuing a second read of the whole commune list.
                    _lectureCommunes.Wait();
                    businessResult.Merge(_lectureCommunes.Result);
                    // The cache is filled only when every merged result so far is a success, so an
                    // earlier failure from the department read also leaves the communes unloaded
                    // and NeverLoaded.
                    if (businessResult.IsSuccess)
                    {
                        RemplirCacheCommune(_lectureCommunes.Result.Value);
                    }
                }
                else
                {
                    // With no background worker, the communes are read synchronously; the result
                    // of this read is merged into businessResult and the cache is filled and
                    // marked loaded only when every merged result is a success.
                    BusinessResult<List<Commune>> resultatCommunes = PrechargementCommunes();
                    businessResult.Merge(resultatCommunes);
                    if (businessResult.IsSuccess)
                    {
                        RemplirCacheCommune(resultatCommunes.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de mise à jour du cache des communes
        /// </summary>
        /// <param name="commune"></param>
        private void MajCacheCommune(Commune commune)
        {
            // Each commune is indexed under four keys; a second commune with the same code, name
            // or postal code shares that key, and which one a later lookup returns depends on the
            // Add behaviour of Cache.
            CityCodeCache.Add(commune.CodeInsee, commune);
            CityNameCache.Add(commune.Nom, commune);
            CityCodePostalCache.Add(commune.CodePostal, commune);
            CityIdCache.Add(commune.Id, commune);
        }

        /// <summary>
        /// Méthode pour convertir une commune en ville
        /// </summary>
        /// <param name="commune"></param>
        /// <returns></returns>
        private City DonneCityDepuisCommune(Commune commune)
        {
            City ville = new City();
            ville.Id = commune.Id.ToString();
            ville.Code = commune.CodeInsee;
            ville.Name = commune.Nom;
            ville.PostalCode = commune.CodePostal;
            // The department identifier is kept as the code, and the name falls back to that
            // identifier when the department is unknown or the department cache has not been
            // filled.
            ville.RegionLevel2Code = commune.IdDepartement;
            RegionLevel2 departement;
            if (!string.IsNullOrEmpty(commune.IdDepartement) && RegionLevel2Cache.TryGetByTechnicalKey(commune.IdDepartement, out departement))
            {
                ville.RegionLevel2Name = departement.Name;
            }
            else
            {
                ville.RegionLevel2Name = commune.IdDepartement;
            }

            return ville;
        }

        /// <summary>
        /// Méthode pour convertir une ville en commune
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        private Commune DonneCommuneDepuisCity(City city)
        {
            // new Guid throws FormatException when city.Id is not a GUID string; CreateCity and
            // CreatePostalCodeCity assign a new GUID first when Id is empty, but a non-empty
            // non-GUID Id still fails here.
            return new Commune
            {
                Id = new Guid(city.Id),
                CodeInsee = city.Code,
                CodePostal = city.PostalCode,
                IdDepartement = city.RegionLevel2Code,
                Nom = city.Name
            };
        }

        /// <summary>
        /// Méthode de lecture des départements en synchrone
        /// </summary>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        private void VerifieCacheDepartements(BusinessResult businessResult)
        {
            // Same pattern as VerifieCacheCommunes: wait for the background department read if one
            // is running, otherwise read synchronously.
            if (RegionLevel2Cache.State == CacheState.Empty)
            {
                Wait.ShowWaitStatus();
                if (_lectureRegionLevel2 != null)
                {
                    _lectureRegionLevel2.Wait();
                    businessResult.Merge(_lectureRegionLevel2.Result);
                    // On failure the cache stays NeverLoaded, so the next caller will try again.
                    if (businessResult.IsSuccess)
                    {
                        RemplirCache(_lectureRegionLevel2.Result.Value);
                    }
                }
                else
                {
                    BusinessResult<List<RegionLevel2>> resultatDepartements = PrechargementRegionLevel2();
                    businessResult.Merge(resultatDepartements);
                    // As in the commune path, the synchronous department result is merged and
                    // checked before the cache is filled.
                    if (resultatDepartements.IsSuccess && resultatDepartements.Value != null)
                    {
                        RemplirCache(resultatDepartements.Value);
                    }
                }
            }
        }

        #endregion Methodes privées

        #region Implementation LocationDataProviderBase
        /// <summary>
        /// Static loader handed to the country cache description; it runs outside any instance, so
        /// it only talks to the service and returns the list for the cache to store.
        /// </summary>
        private static BusinessResult<List<Country>> LireListeCountryInternal(AsyncFullCacheCallBackEventArgs e)
        {
            // Called first because this loader can run on a background thread and needs the main
            // singleton's service configuration before the call.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<Country>> resultat = new BusinessResult<List<Country>>();
            BusinessResult resultatLecturePays;
            List<Pays> lstPays = ServiceProviderHelper<IParametresTiersService>.Instance.LireListePays(out resultatLecturePays);
            resultat.Merge(resultatLecturePays);
            if (resultat.IsSuccess && lstPays != null)
            {
                // Conversion des enregistrements lus en List<Country>
                List<Country> lstCountry = new List<Country>();
                foreach (Pays item in lstPays)
                {
                    // Only the ISO code and label are carried over from Pays.
                    lstCountry.Add(new Country { CodeISO = item.Id, Name = item.Libelle });
                }
                //retourne le résultat des pays
                resultat.Value = lstCountry;
            }
            return resultat;
        }

        /// <summary>
        /// Liste des pays
        /// </summary>
        /// <param name="queryParams"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public override List<Country> GetCountries(QueryParamsBase queryParams, out BusinessResult br)
        {
            br = new BusinessResult();
            var valeursPays = CountryCache.Values;
            br.Merge(valeursPays);
            if (!valeursPays.IsSuccess || valeursPays.Value == null)
            {
                return new List<Country>();
            }
            //retourne le résultat des pays
            return new List<Country>(valeursPays.Value.OrderBy(item => item.Name));
        }

        /// <summary>
        /// Retourne le pays correspondant au code ISO fourni
        /// </summary>
        /// <param name="countryCodeISO"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public override Country GetCountry(string countryCodeISO, out BusinessResult br)
        {
            br = new BusinessResult();
            // Empty or null codes return null without touching the cache, so no load is triggered.
            if (string.IsNullOrEmpty(countryCodeISO)) return null;

            var regionResult = CountryCache.TryGetByTechnicalKey(countryCodeISO);
            br.Merge(regionResult);
            if (regionResult.IsSuccess && regionResult.Value != null)
            {
                return regionResult.Value;
            }
            return null;
        }

        /// <summary>
        /// Liste des départements
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="queryParams"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public override List<RegionLevel2> GetRegionsLevel2(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br)
        {
            br = new BusinessResult();
            VerifieCacheDepartements(br);

            //Sélection des éléments
            List<RegionLevel2> resultat = new List<RegionLevel2>();
            // If the department read failed, br holds the error and the list is returned empty
            // rather than null.
            resultat.AddRange(RegionLevel2Cache.Values);

            return resultat;
        }

        /// <summary>
        /// Permet d'avoir à partir d'un filtre la province concernée
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public override BusinessResult<RegionLevel2> GetRegionLevel2(LocationFilter filter)
        {
            var br = new BusinessResult<RegionLevel2>();
            // With no code there is nothing to look up, so the result is an empty success and the
            // department cache is not loaded.
            if (filter == null || string.IsNullOrEmpty(filter.RegionLevel2Code))
            {
                return br;
            }

            VerifieCacheDepartements(br);
            RegionLevel2 resultRegionLevel2;
            // The value in RegionLevel2Code is tried first as a code and then as a department
            // name, so callers can pass either.
            if (!RegionLevel2Cache.TryGetByTechnicalKey(filter.RegionLevel2Code, out resultRegionLevel2))
            {
                RegionLevel2NomCache.TryGetByTechnicalKey(filter.RegionLevel2Code, out resultRegionLevel2);
            }

            br.Value = resultRegionLevel2;
            return br;
        }

        /// <summary>
        /// Unlike the filter overload, this one creates a local department when only the name is
        /// given and nothing matches, so a non-empty Name always yields a value.
        /// </summary>
        public BusinessResult<RegionLevel2> GetRegionLevel2(RegionLevel2 region)
        {
            var br = new BusinessResult<RegionLevel2>();
            if (region == null || (string.IsNullOrEmpty(region.Code) && string.IsNullOrEmpty(region.Name)))
            {
                return br;
            }

            VerifieCacheDepartements(br);

            // A failed load stops here so that no local department is created on top of an
            // unloaded cache.
            if (!br.IsSuccess)
            {
                return br;
            }

            RegionLevel2 resultRegionLevel2 = null;
            if (!string.IsNullOrEmpty(region.Code))
            {
                RegionLevel2Cache.TryGetByTechnicalKey(region.Code, out resultRegionLevel2);
            }

            if (resultRegionLevel2 == null && !string.IsNullOrEmpty(region.Name))
            {
                RegionLevel2NomCache.TryGetByTechnicalKey(region.Name, out resultRegionLevel2);
                if (resultRegionLevel2 == null)
                {
                    // CreateRegionLevel2 assigns a GUID code when Code is empty and adds the
                    // region to both department caches.
                    CreateRegionLevel2(region);
                }
                // Read back from the name cache so the returned instance is the one stored.
                RegionLevel2NomCache.TryGetByTechnicalKey(region.Name, out resultRegionLevel2);
            }

            br.Value = resultRegionLevel2;
            return br;
        }

        /// <summary>
        /// Méthode pour créer un département dans le cache
        /// </summary>
        /// <param name="proposedRegionLevel2"></param>
        /// <returns></returns>
        public override RegionLevel2 CreateRegionLevel2(RegionLevel2 proposedRegionLevel2)
        {
            // A code is required because it is the key of RegionLevel2Cache; a generated GUID
            // stands in when none is given.
            if (string.IsNullOrEmpty(proposedRegionLevel2.Code))
                proposedRegionLevel2.Code = Guid.NewGuid().ToString();

            MajCacheRegionLevel2(proposedRegionLevel2);
            return proposedRegionLevel2;
        }

        /// <summary>
        /// Liste des villes
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="queryParams"></param>
        /// <param name="br"></param>
        /// <returns></returns>
        public override List<City> GetCities(LocationFilter filter, QueryParamsBase queryParams, out BusinessResult br)
        {
            br = new BusinessResult();
            VerifieCacheCommunes(br);

            // Each filter field is an optional case-insensitive substring match; an empty field
            // matches everything, and a commune with an empty value for a filled field never
            // matches. Example: PostalCode "75" matches "75001" and also "17500".
            var query = CityIdCache.Values
                .Where(ville => (string.IsNullOrEmpty(filter.PostalCode) || (!string.IsNullOrEmpty(ville.CodePostal) && ville.CodePostal.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Contains(filter.PostalCode.ToUpper(System.Globalization.CultureInfo.CurrentCulture))))
                             && (string.IsNullOrEmpty(filter.City) || (!string.IsNullOrEmpty(ville.Nom) && ville.Nom.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Contains(filter.City.ToUpper(System.Globalization.CultureInfo.CurrentCulture))))
                             && (string.IsNullOrEmpty(filter.CityCode) || (!string.IsNullOrEmpty(ville.CodeInsee) && ville.CodeInsee.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Contains(filter.CityCode.ToUpper(System.Globalization.CultureInfo.CurrentCulture)))))
                .OrderBy(ville => ville.CodePostal)
                .ThenBy(ville => ville.CodeInsee);
            //Sélection des éléments


            List<City> listeVilles = new List<City>();

            // RegionLevel2 is matched after conversion, because only the City carries the resolved
            // department name.
            if (string.IsNullOrEmpty(filter.RegionLevel2))
            {
                listeVilles.AddRange(query.Select(c =>
                {
                    return DonneCityDepuisCommune(c);
                }));
            }
            else
            {
                // si un ou plusieurs départements, on filtre de nouveau par programme avec CompareInfo.IndexOf
                listeVilles.AddRange(query.Select(c =>
                {
                    return DonneCityDepuisCommune(c);
                }).Where(c => (c.RegionLevel2Name != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(c.RegionLevel2Name, filter.RegionLevel2, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0) ||
                string.Equals(c.RegionLevel2Code, filter.RegionLevel2, StringComparison.OrdinalIgnoreCase))
                );
            }

            return listeVilles;
        }

        /// <summary>
        /// Prefix variant of GetCities for type-ahead: postal code and city name must start with
        /// the filter, while CityCode stays a substring match.
        /// </summary>
        public BusinessResult<List<City>> GetCitiesCommencantParCPOuVille(LocationFilter filter)
        {
            var bus = new BusinessResult<List<City>>();
            List<City> listeVilles = new List<City>();
            // The returned value is a new list for each call, so it is empty on failure.
            bus.Value = listeVilles;
            BusinessResult _br = new BusinessResult();
            VerifieCacheCommunes(_br);
            bus.Merge(_br);

            if (_br.IsSuccess)
            {
                var query = CityIdCache.Values
                .Where(ville => (string.IsNullOrEmpty(filter.PostalCode) || (!string.IsNullOrEmpty(ville.CodePostal) && ville.CodePostal.ToUpper(System.Globalization.CultureInfo.CurrentCulture).StartsWith(filter.PostalCode, StringComparison.CurrentCultureIgnoreCase)))
                             && (string.IsNullOrEmpty(filter.City) || (!string.IsNullOrEmpty(ville.Nom) && ville.Nom.ToUpper(System.Globalization.CultureInfo.CurrentCulture).StartsWith(filter.City, StringComparison.CurrentCultureIgnoreCase)))
                             && (string.IsNullOrEmpty(filter.CityCode) || (!string.IsNullOrEmpty(ville.CodeInsee) && ville.CodeInsee.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Contains(filter.CityCode.ToUpper(System.Globalization.CultureInfo.CurrentCulture)))))
                .OrderBy(ville => ville.CodePostal)
                .ThenBy(ville => ville.CodeInsee);

                //Sélection des éléments
                if (string.IsNullOrEmpty(filter.RegionLevel2))
                {
                    listeVilles.AddRange(query.Select(c =>
                    {
                        return DonneCityDepuisCommune(c);
                    }));
                }
                else
                {
                    // si un ou plusieurs départements, on filtre de nouveau par programme avec CompareInfo.IndexOf
                    listeVilles.AddRange(query.Select(c =>
                    {
                        return DonneCityDepuisCommune(c);
                    }).Where(c => (c.RegionLevel2Name != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(c.RegionLevel2Name, filter.RegionLevel2, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0) ||
                    string.Equals(c.RegionLevel2Code, filter.RegionLevel2, StringComparison.OrdinalIgnoreCase))
                    );
                }
            }
            return bus;
        }

        /// <summary>
        /// Permet de récupérer un objet "City" à partir du filtre, dans un résultat métier.
        /// </summary>
        /// <param name="filter">objet qui contient des critères de filtrage sur la lecture des villes.</param>
        /// <returns>Le résultat de la lecture, avec la ville trouvée (ou null) comme valeur.</returns>
        public BusinessResult<City> GetCity(LocationFilter filter)
        {
            BusinessResult br;
            City city = GetCity(filter, out br);
            BusinessResult<City> resultat = new BusinessResult<City>();
            resultat.Merge(br);
            resultat.Value = city;
            return resultat;
        }

        /// <summary>
        /// Permet de récupérer un objet "City" à partir du code commune de la ville cherchée dans le filtre
        /// </summary>
        /// <param name="filter">objet qui contient des critères de filtrage sur la lecture des villes.</param>
        /// <param name="br">resultat de l'exécution de la méthode.</param>
        /// <returns>Un objet ville avec ses différents attributs complétés à partir du code commune de la ville trouvé dans le cache ou lu par le service.
        /// Retourne null pour le cas d'un type LocationFilter sans aucun critère renseigné.
        /// </returns>
        public override City GetCity(LocationFilter filter, out BusinessResult br)
        {
            br = new BusinessResult();
            if (string.IsNullOrEmpty(filter.CityCode) && string.IsNullOrEmpty(filter.City) && string.IsNullOrEmpty(filter.PostalCode) && string.IsNullOrEmpty(filter.CityId))
                return null;

            // Waits for a running background commune read so the lookups below see the full cache;
            // a failed read is not reported here.
            if (_lectureCommunes != null)
            {
                _lectureCommunes.Wait();
            }

            //On recherche d'abord dans le cache standard puis dans le cache personnalisé
            Commune commune = null;
            // The standard caches are tried in the order id, code, name, postal code, then the
            // custom caches in the order id, name, postal code; the first filled field with a hit
            // wins. new Guid throws FormatException when CityId is not a GUID string.
            if (!string.IsNullOrEmpty(filter.CityId) && CityIdCache.TryGetByTechnicalKey(new Guid(filter.CityId), out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.CityCode) && CityCodeCache.TryGetByTechnicalKey(filter.CityCode, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.City) && CityNameCache.TryGetByTechnicalKey(filter.City, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.PostalCode) && CityCodePostalCache.TryGetByTechnicalKey(filter.PostalCode, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.CityId) && CustomCityIdCache.TryGetByTechnicalKey(filter.CityId, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.City) && CustomCityNameCache.TryGetByTechnicalKey(filter.City, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }
            else if (!string.IsNullOrEmpty(filter.PostalCode) && CustomCityCodePostalCache.TryGetByTechnicalKey(filter.PostalCode, out commune))
            {
                return DonneCityDepuisCommune(commune);
            }

            City result = null;
            if (commune == null)
            {
                // Lecture en base
                City proposedCity = new City { Id = filter.CityId, Code = filter.CityCode, Name = filter.City, PostalCode = filter.PostalCode };
                // The service is queried for a single commune only when the full list was never
                // loaded; once loaded, a miss goes straight to CreateCity.
                if (CityIdCache.State == CacheState.Empty)
                {
                    BusinessResult resultat;
                    Commune newCommune = ServiceProviderHelper<IParametresTiersService>.Instance.LireCommune(proposedCity, out resultat);
                    br.Merge(resultat);
                    if (resultat.IsSuccess && newCommune != null)
                    {
                        result = DonneCityDepuisCommune(newCommune);
                        //Mise à jour du cache.
                        MajCacheCommune(newCommune);
                    }
                }

                // Unknown cities are created locally in the custom caches, so this method returns
                // null only when every filter field is empty.
                if (result == null)
                    result = CreateCity(proposedCity);
            }

            return result;
        }

        public override LocationKinds GetLocationKindsForCountry(string countryCodeISO)
        {
            // Departments are offered only for the country of the installed licence.
            if (string.Equals(countryCodeISO, ClientContext.Current.InstalledLicence.Country, StringComparison.OrdinalIgnoreCase))
            {
                return LocationKinds.DepartmentCityAndPostalCode;
            }
            return LocationKinds.CityAndPostalCode;
        }

        /// <summary>
        /// Méthode pour créer une ville dans le cache
        /// </summary>
        /// <param name="proposedCity"></param>
        /// <returns></returns>
        public override City CreateCity(City proposedCity)
        {
            // An empty Id is replaced by a new GUID; DonneCommuneDepuisCity parses the Id as a
            // GUID, so any other non-GUID Id throws there.
            if (string.IsNullOrEmpty(proposedCity.Id))
                proposedCity.Id = Guid.NewGuid().ToString();

            Commune commune = DonneCommuneDepuisCity(proposedCity);
            CustomCityIdCache.Add(proposedCity.Id, commune);
            // Empty name or postal code keys are skipped, so a city created from only a name or
            // only a postal code is reachable by id and by that one key.
            if (!string.IsNullOrEmpty(proposedCity.Name))
            {
                CustomCityNameCache.Add(proposedCity.Name, commune);
            }
            if (!string.IsNullOrEmpty(proposedCity.PostalCode))
            {
                CustomCityCodePostalCache.Add(proposedCity.PostalCode, commune);
            }
            return proposedCity;
        }

        /// <summary>
        /// Unlike CreateCity, the postal-code city is added to the id cache only, so GetCity cannot
        /// find it again by postal code and each call to DonneIdCodePostal for the same unknown
        /// code creates another entry.
        /// </summary>
        public override City CreatePostalCodeCity(City proposedCity)
        {
            if (string.IsNullOrEmpty(proposedCity.Id))
                proposedCity.Id = Guid.NewGuid().ToString();

            Commune commune = DonneCommuneDepuisCity(proposedCity);
            CustomCityIdCache.Add(proposedCity.Id, commune);
            return proposedCity;
        }

        public string DonneIdCodePostal(string codePostal, out BusinessResult businessResult)
        {

            businessResult = new BusinessResult();

            if (!string.IsNullOrEmpty(codePostal))
            {
                BusinessResult resultLecteture;
                // GetCity already creates a custom city when nothing matches, so a new id is made
                // here only when that city comes back without an id.
                City codePostalExistant = GetCity(new LocationFilter { PostalCode = codePostal }, out resultLecteture);

                businessResult.Merge(resultLecteture);
                if (resultLecteture.IsSuccess)
                {
                    if (codePostalExistant == null || string.IsNullOrEmpty(codePostalExistant.Id))
                    {
                        string id = Guid.NewGuid().ToString();
                        CreatePostalCodeCity(new City { Id = id, PostalCode = codePostal });
                        return id;
                    }
                    else
                    {
                        return codePostalExistant.Id;
                    }

                }
            }

            // Empty input or a failed lookup returns an empty string; the errors are in
            // businessResult.
            return string.Empty;
        }

        public string DonneIdCommune(string commune, out BusinessResult businessResult)
        {

            businessResult = new BusinessResult();

            if (!string.IsNullOrEmpty(commune))
            {
                BusinessResult resultLecteture;
                // GetCity creates a custom city when nothing matches and returns its id, so the
                // creation below runs only when the returned city has no id.
                City communeExistant = GetCity(new LocationFilter { City = commune }, out resultLecteture);

                businessResult.Merge(resultLecteture);
                if (resultLecteture.IsSuccess)
                {
                    if (communeExistant == null || string.IsNullOrEmpty(communeExistant.Id))
                    {
                        string id = Guid.NewGuid().ToString();
                        CreateCity(new City { Id = id, Name = commune });
                        return id;
                    }
                    else
                    {
                        return communeExistant.Id;
                    }

                }
            }

            return string.Empty;
        }

        public BusinessResult<string> DonneIdPoint(string nomCommune)
        {
            BusinessResult<string> idPointResult = new BusinessResult<string>();
            // Loads the whole commune cache if needed; a name shared by several communes returns
            // the IdPoint of whichever one the name cache holds.
            VerifieCacheCommunes(idPointResult);
            Commune commune;
            if (CityNameCache.TryGetByTechnicalKey(nomCommune, out commune))
            {
                idPointResult.Value = commune.IdPoint;
            }
            return idPointResult;
        }

        public string DonneIdProvince(string province, out BusinessResult businessResult)
        {

            businessResult = new BusinessResult();

            if (!string.IsNullOrEmpty(province))
            {
                // The province text is passed as RegionLevel2Code, and GetRegionLevel2 then tries
                // it as a code and then as a name.
                LocationFilter filtre = new LocationFilter { RegionLevel2Code = province };
                var provinceExistante = GetRegionLevel2(filtre);

                businessResult.Merge(provinceExistante);
                if (provinceExistante.IsSuccess)
                {
                    // A new department is created only for a successful lookup with no match; its
                    // code is a new GUID and its name is the text given.
                    if (provinceExistante.Value == null || string.IsNullOrEmpty(provinceExistante.Value.Code))
                    {
                        string code = Guid.NewGuid().ToString();
                        CreateRegionLevel2(new RegionLevel2 { Code = code, Name = province });
                        return code;
                    }
                    else
                    {
                        return provinceExistante.Value.Code;
                    }

                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Indique si la ville fournie est une ville personnalisée (non présente dans le registre officiel) gérée directement en local par l'utilisateur.
        /// Son code postal est mis à null lorsqu'elle est personnalisée entièrement (ville + code postal)
        /// </summary>
        /// <param name="city"></param>
        /// <returns>Vrai si la ville fournie est une ville personnalisée.</returns>
        public override bool IsCustomCity(City city)
        {
            // A custom city is recognised by its empty postal code alone, so any city without a
            // postal code counts as custom.
            return (string.IsNullOrEmpty(city.PostalCode));
        }

        /// <summary>
        /// Indique si la ville fournie est un code postal personnalisée (non présente dans le registre officiel) gérée directement en local par l'utilisateur.
        /// Son nom est mis à null lorsqu'elle est personnalisée entièrement (ville + code postal)
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        public override bool IsCustomPostalCodeCity(City city)
        {
            // Likewise a postal-code city is recognised only by its empty name.
            return string.IsNullOrEmpty(city.Name);
        }
        #endregion Implementation LocationDataProviderBase

        /// <summary>
        /// Charge la liste des communes - si besoin - évite d'attendre lorsque l'utilisateur lance la saisie sur le champ code postal, ville
        /// </summary>
        /// <param name="businessResult"></param>
        public void ChargementCaches(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // Only communes, and through them departments, are loaded; countries are loaded by
            // PrechargementCountry.
            VerifieCacheCommunes(businessResult);
        }

        /// <summary>
        /// Méthode pour lire les communes en asynchrone
        /// </summary>
        /// <returns></returns>
        private BusinessResult<List<Commune>> PrechargementCommunes()
        {
            // Runs on the worker thread, so the main singleton configuration is applied before any
            // service call.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            Guid? debutLotCommune = null;
            Guid? finLotCommune = null;
            List<Commune> resultatLecture = new List<Commune>();

            bool premierCycle = true;
            BusinessResult resultat = new BusinessResult();

            // Reads the communes in batches: each call returns an end marker that becomes the
            // start of the next call, and the loop stops when the marker is empty or a batch
            // fails. The first call always runs, with a null start.
            while ((premierCycle || !finLotCommune.IsNullOrEmpty()) && resultat.IsSuccess)
            {
                premierCycle = false;
                BusinessResult<List<Commune>> resultatLots = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCommunes(debutLotCommune, out finLotCommune);
                // The values of a failed batch are added before the loop checks for failure.
                resultatLecture.AddRange(resultatLots.Value);
                debutLotCommune = finLotCommune;
                resultat.Merge(resultatLots);
            }

            BusinessResult<List<Commune>> bus = new BusinessResult<List<Commune>>();
            bus.Merge(resultat);
            bus.Value = resultatLecture;

            return bus;
        }

        /// <summary>
        /// Démarre la lecture des communes en tâche de fond mais n'attend pas la fin.
        /// </summary>
        public void DemarrerPrechargementCommunes()
        {
            // At most one background read at a time; nothing starts once the cache is loaded.
            if (CityIdCache.State == CacheState.Loaded || _lectureCommunes != null)
                return;

            _lectureCommunes = new AsyncWorker<BusinessResult<List<Commune>>>(PrechargementCommunes);
            _lectureCommunes.Finished += _lectureCommunes_Finished;
            _lectureCommunes.Start(null);
        }

        /// <summary>
        /// Méthode pour controller la fin du processus de lecture asynchrone des communes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lectureCommunes_Finished(object sender, EventArgs e)
        {
            // Skipped if a synchronous reader already filled the cache while the worker ran. A
            // failed read leaves the cache unloaded, so a later call reads it again.
            if (CityIdCache.State != CacheState.Loaded && _lectureCommunes.Result.IsSuccess)
            {
                RemplirCacheCommune(_lectureCommunes.Result.Value);
            }

            _lectureCommunes.Finished -= _lectureCommunes_Finished;
            // Cleared so a later DemarrerPrechargementCommunes can start a new read.
            _lectureCommunes = null;
        }

        /// <summary>
        /// Méthode pour remplir le cache des communes
        /// </summary>
        /// <param name="communes"></param>
        internal void RemplirCacheCommune(List<Commune> communes)
        {
            foreach (Commune commune in communes)
            {
                MajCacheCommune(commune);
            }
            // All four commune caches are marked loaded together after the fill;
            // VerifieCacheCommunes relies on CityIdCache standing for them all.
            CityCodeCache.State = CacheState.Loaded;
            CityNameCache.State = CacheState.Loaded;
            CityCodePostalCache.State = CacheState.Loaded;
            CityIdCache.State = CacheState.Loaded;
        }

        #region Préchargement départements
        /// <summary>
        /// Méthode de lecture asynchrone des départements
        /// </summary>
        /// <returns></returns>
        private BusinessResult<List<RegionLevel2>> PrechargementRegionLevel2()
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<RegionLevel2>> resultat = new BusinessResult<List<RegionLevel2>>();
            BusinessResult resultatLectureDepartements;
            List<Departement> lstDepartements = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeDepartements(out resultatLectureDepartements);
            resultat.Merge(resultatLectureDepartements);
            if (resultat.IsSuccess && lstDepartements != null)
            {
                // Conversion des enregistrements lus en List<RegionLevel2>
                List<RegionLevel2> lstRegionLevel2 = new List<RegionLevel2>();
                foreach (Departement item in lstDepartements)
                {
                    // Every department is tagged with country code "FR" whatever the service
                    // returns.
                    lstRegionLevel2.Add(new RegionLevel2 { Code = item.Id, Name = item.Nom, CountryCodeIso = "FR" });
                }
                resultat.Value = lstRegionLevel2;
            }
            return resultat;
        }

        /// <summary>
        /// Méthode pour démarrer la lecture des départements en asynchrone
        /// </summary>
        public void DemarrerPrechargementRegionLevel2()
        {
            if (RegionLevel2Cache.State == CacheState.Loaded || _lectureRegionLevel2 != null)
                return;

            _lectureRegionLevel2 = new AsyncWorker<BusinessResult<List<RegionLevel2>>>(PrechargementRegionLevel2);
            _lectureRegionLevel2.Finished += _lectureRegionLevel2_Finished;
            _lectureRegionLevel2.Start(null);
        }

        /// <summary>
        /// Méthode pour controller la fin du processus de lecture asynchrone des departements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lectureRegionLevel2_Finished(object sender, EventArgs e)
        {
            // Same as the commune handler: the cache is filled only if it is not loaded yet and
            // the read succeeded.
            if (RegionLevel2Cache.State != CacheState.Loaded && _lectureRegionLevel2.Result.IsSuccess && _lectureRegionLevel2.Result.Value != null)
            {
                RemplirCache(_lectureRegionLevel2.Result.Value);
            }

            _lectureRegionLevel2.Finished -= _lectureRegionLevel2_Finished;
            _lectureRegionLevel2 = null;
        }

        /// <summary>
        /// Méthode pour remplir le cache des départements
        /// </summary>
        /// <param name="departements"></param>
        internal void RemplirCache(List<RegionLevel2> departements)
        {
            foreach (RegionLevel2 departement in departements)
            {
                MajCacheRegionLevel2(departement);
            }

            // Both department caches are marked loaded together; only RegionLevel2Cache is checked
            // by the load guards.
            RegionLevel2Cache.State = CacheState.Loaded;
            RegionLevel2NomCache.State = CacheState.Loaded;
        }

        /// <summary>
        /// Méthode de mise à jour du cache des départements 
        /// </summary>
        /// <param name="regionLevel2"></param>
        private void MajCacheRegionLevel2(RegionLevel2 regionLevel2)
        {
            RegionLevel2Cache.Add(regionLevel2.Code, regionLevel2);
            // Name is the key of the name cache, so two departments with the same name share one
            // entry.
            RegionLevel2NomCache.Add(regionLevel2.Name, regionLevel2);
        }

        /// <summary>
        /// Méthode pour démarrer le chargement des pays en asynchrone
        /// </summary>
        public void PrechargementCountry()
        {
            CountryCache.PreloadAsync();
        }

        #endregion Preechargement départements

        /// <summary>
        /// Méthode pour attendre la fin du chargement des communes
        /// </summary>
        public void AttendreFinChargementCommunes()
        {
            // Only a running worker is waited on; once finished, its Finished handler clears the
            // field.
            if (_lectureCommunes != null && _lectureCommunes.IsRunning)
            {
                _lectureCommunes.Wait();
            }
        }

        /// <summary>
        /// Méthode pour attendre la fin du chargement des RegionLevel2
        /// </summary>
        public void AttendreFinChargementRegionLevel2()
        {
            if (_lectureRegionLevel2 != null && _lectureRegionLevel2.IsRunning)
            {
                _lectureRegionLevel2.Wait();
            }
        }

        /// <summary>
        /// Méthode pour attendre la fin d'éxécution des AsyncWorker
        /// </summary>
        public void AttendreFinExecutionAsyncWorker()
        {
            AttendreFinChargementCommunes();
            AttendreFinChargementRegionLevel2();
        }

        /// <summary>
        /// Methode pour vider les caches
        /// </summary>
        public void ClearCaches()
        {
            // Background reads are waited on before clearing, so a read in progress cannot refill
            // the caches after they are cleared.
            AttendreFinExecutionAsyncWorker();
            CountryCache.Clear();
            CityCodeCache.Clear();
            CityCodePostalCache.Clear();
            CityIdCache.Clear();
            CityNameCache.Clear();
            CustomCityCodePostalCache.Clear();
            CustomCityIdCache.Clear();
            CustomCityNameCache.Clear();
            RegionLevel2Cache.Clear();

            RegionLevel2NomCache.Clear();
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System.ServiceModel;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Diagnostics;    

   public class ExerciceDataProvider : BusinessDataProviderBase, IFournisseurDonneesExercice
    {
        #region "Variables"
        private static BusinessDataProviderDescription<ExerciceDataProvider> _description;        
        private static ParalleleQueryCacheDescription<Guid, Exercice, Guid> _exerciceParalleleQueryCacheDescription;
        #endregion

        #region "Constructeur"
        static ExerciceDataProvider()
        {
            // There is one provider per scope (Singleton). The cache description is per instance,
            // so each provider instance has its own exercise cache.
            ExerciceDataProvider._description = new BusinessDataProviderDescription<ExerciceDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);
            //AppelBddOuCache : BusinessDataProviderDescription est un singleton
            ExerciceDataProvider._exerciceParalleleQueryCacheDescription = new ParalleleQueryCacheDescription<Guid, Exercice, Guid>(Lanlavik.ComponentModel.ObjectScope.Private,
                                                                                ChargerListeExerciceParalleleQueryCache);
            // Two cache keys count as the same query when the company identifiers are equal.
            ExerciceDataProvider._exerciceParalleleQueryCacheDescription.AreEqualsEvent += ExerciceParalleleQueryCacheDescription_AreEqualsEvent;
        }
        #endregion

        #region "Proprietes"        
        public static BusinessDataProviderDescription<ExerciceDataProvider> Description
        {
            get
            {
                return ExerciceDataProvider._description;
            }
        }

        private ParalleleQueryCache<Guid, Exercice, Guid> ParalleleQueryCacheExercice
        {
            get
            {
                return this.InstanceFor(ExerciceDataProvider._exerciceParalleleQueryCacheDescription);
            }
        }        
        #endregion

        #region "Méthodes privées"
        private static bool ExerciceParalleleQueryCacheDescription_AreEqualsEvent(Guid publicQuery, Guid cachedQuery)
        {
            return publicQuery.IsEqual(cachedQuery);
        }
        /// <summary>
        /// Méthode statique pour charge la liste des exercices alimentant le cache via un appel en thread parallel.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BusinessResult<List<Exercice>> ChargerListeExerciceParalleleQueryCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // The loader runs on a parallel thread, so it first copies the main singleton's
            // service configuration before it calls the service.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(e.Parameter);
        }        
        #endregion

        #region "Méthodes"
        /// <summary>
        /// Chargement tu cache en lançant un appel en thread parrallel.
        /// </summary>
        /// <param name="dossierId"></param>
        public void ChargerListeExerciceAsync(Guid dossierId)
        {
            this.ParalleleQueryCacheExercice.PreloadAsync(dossierId);
        }

        /// <summary>
        /// Méthode de chargement des exercices
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>        
        /// <returns>Liste des exercices</returns>        
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<List<Exercice>> ChargerListeExercice(System.Guid dossierId)
        {
            try
            {
                // This only traces a call made without any dataset, database or domain context,
                // and it never blocks the load. Any failure while reading the context is traced
                // and swallowed.
                if (Lanlavik.Progiciel.ServiceModel.ClientContext.Current != null)
                {
                    if (string.IsNullOrEmpty(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataSetLabel)
                        && string.IsNullOrEmpty(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName)
                        && Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId < 0)
                    {
                        Trace.Write("\r\nAppel ChargerListeExercice : Appel BDD sans infos de contexte (pile d'appel en dessous).\r\n");
                        Trace.Write(Environment.StackTrace);
                        Trace.Write("\r\n################################################################################################\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write("\r\nAppel ChargerListeExercice : exception....\r\n");
                Trace.Write(ex);
            }
            BusinessResult<List<Exercice>> businessResult = new BusinessResult<List<Exercice>>();
            //AppelBddOuCache : ParalleleQueryCacheExercice est une instance par instance
            var businessResultInternal = this.ParalleleQueryCacheExercice.GetEntitiesByQuery(dossierId);
            businessResult.Merge(businessResultInternal);
            if (businessResult.IsSuccess)
            {
                // A new List is built from the cached sequence. Callers that sort or remove items
                // (see ObtenirListeExerciceHorsArchive) then work on their own list.
                businessResult.Value = businessResultInternal.Value.ToList();
            }
            return businessResult;
        }
        /// <summary>
        /// Chargement d'une liste d'exercices à partir d'un filtre
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public virtual BusinessResult<List<Exercice>> ChargerListeExercice(FiltreExercice filtre)
        {
            // A company identifier is required, because the cache is keyed by it. A null filter or
            // an empty identifier throws instead of returning a failed result.
            if (filtre == null || filtre.DossierId.IsNullOrEmpty())
            {
                throw new ArgumentException("ExerciceDataProvider.ChargerListeExercice : DossierId non renseigné");
            }

            BusinessResult<List<Exercice>> businessResult = this.ChargerListeExercice(filtre.DossierId);
            // The filter is skipped on a failed or empty load, so the caller gets the raw result
            // back unchanged. Every state in the filter must match. The result is ordered by start
            // date.
            if (businessResult.IsSuccess && businessResult.Value.IsNullOrEmpty() == false)
            {
                businessResult.Value = businessResult.Value
                    .Where(item => ComparerEtatExoFiltreEtatExo(item.EtatExerciceId, filtre.EtatExercice, item.EstClosProvisoire) &&
                            ComparerEtatExoFiltreEtatExo(item.EtatContratId, filtre.EtatExerciceContrat, item.EstClosProvisoire) &&
                            ComparerEtatExoFiltreEtatExo(item.EtatEmpruntId, filtre.EtatExerciceEmprunt, item.EstClosProvisoire) &&
                            ComparerEtatExoFiltreEtatExo(item.EtatImmoId, filtre.EtatExerciceImmo, item.EstClosProvisoire) &&
                            ComparerEtatExoFiltreEtatExo(item.EtatStockId, filtre.EtatExerciceStock, item.EstClosProvisoire))
                    .OrderBy(x => x.DtDeb)
                    .ToList();
            }
            return businessResult;
        }

        /// <summary>
        /// Cette méthode permet d'obtenir les exercices valides sur lesquels on pourrait créer le plan comptable à la place d'un exercice (url dans quick-fix)
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="exerciceCreationId">Exercice création</param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]        
        public BusinessResult<IEnumerable<Guid>> ListerExercicesCreationPlanComptable(Guid dossierId, Guid exerciceCreationId)
        {
            BusinessResult<IEnumerable<Guid>> businessResult = new BusinessResult<IEnumerable<Guid>>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(new FiltreExercice
            {
                DossierId = dossierId,
                EtatExercice = FiltreEtatExercice.Ouvert
            });
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = ExerciceRules.ListerExercicesCreationPlanComptable(exerciceCreationId, businessResultList.Value);
            }
            return businessResult;
        }

        private static bool ComparerEtatExoFiltreEtatExo(EtatExercice etatExercice, FiltreEtatExercice? filtreEtatExercice, bool estClosProvisoire) 
        {
            return ExerciceRules.ComparerEtatExoFiltreEtatExo(etatExercice, filtreEtatExercice, estClosProvisoire);
        }

        /// <summary>
        /// Méthode de Chargement d'un exercice à partir de son identifiant spécifique
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice à rechercher</param>
        /// <returns>Exercice</returns>
        public BusinessResult<Exercice> ChargerExerciceExcept(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Exercice> businessResult = ChargerExercice(dossierId, exerciceId);
            // The test is repeated, but it only adds an error when the load succeeded and found no
            // year with that identifier.
            if (businessResult.IsSuccess && businessResult.Value == null && businessResult.IsSuccess && businessResult.Value == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCompta.Common.IdentifiantExerciceIntrouvable, BusinessViolationLevel.Error, ExerciceCodes.IdentifiantExerciceIntrouvable);
            }
            return businessResult;
        }

        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public virtual BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess && businessResultList.Value.IsNullOrEmpty() == false)
            {
                businessResult.Value = businessResultList.Value.FirstOrDefault(exo => exo.Id.IsEqual(exerciceId));
            }
            return businessResult;
        }

        /// <summary>
        /// Charger un exercice du dossier à partir de son identifiant
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice à rechercher</param>
        /// <returns>Exercice</returns>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return this.ChargerExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Méthode de Chargement d'un exercice à partir de son code spécifique
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeExerciceI">Code de l'exercice à rechercher</param>        
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))] 
        public BusinessResult<Exercice> ChargerExerciceParCode(Guid dossierId, int codeExerciceI)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess && businessResultList.Value.IsNullOrEmpty() == false)
            {
                businessResult.Value = businessResultList.Value.FirstOrDefault(exo => exo.Code == codeExerciceI);
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode de Chargement d'un exercice à partir d'un intervalle de dates et de son état
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="intervalDate">Intervalle de dates de l'exercice à rechercher</param>
        /// <param name="etatExercice">Etat de l'exercice à rechercher</param>
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]        
        public BusinessResult<Exercice> ChargerExerciceParDateEtParEtat(Guid dossierId, IntervalDate intervalDate, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice? etatExercice)
        {
            bool executerTest;

            var businessResult = new BusinessResult<Exercice>();
            var businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);

            if (businessResult.IsSuccess && businessResultList.Value.IsNullOrEmpty() == false)
            {
                foreach (var exercice in businessResultList.Value)
                {
                    executerTest = true;

                    // A year matches only if its state equals the one asked for (when one is
                    // given), its start date is the same day as the interval start, and it ends on
                    // or after the interval end. The first match in load order wins.
                    if (etatExercice != null && exercice.EtatExerciceId != etatExercice)
                    {
                        executerTest = false;
                    }
                    else if ((DateHelper.IsGreaterThan(intervalDate.DateDebut, exercice.DtDeb, DateComparisonType.DateOnly)) || (DateHelper.IsLessThan(intervalDate.DateDebut, exercice.DtDeb, DateComparisonType.DateOnly)))
                    {
                        executerTest = false;
                    }
                    else if ((DateHelper.IsGreaterThan(intervalDate.DateFin, exercice.DtFin, DateComparisonType.DateOnly)))
                    {
                        executerTest = false;
                    }
                    if (executerTest == true)
                    {
                        businessResult.Value = exercice;
                        break;
                    }
                }
            }
            return businessResult;
        }
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerExerciceParDate(Guid dossierId, DateTime dateExo)
        {
            var filtre = new FiltreExercice { DossierId = dossierId };
            return this.ChargerExerciceParDate(filtre, dateExo);
        }
        /// <summary>
        /// Méthode de Chargement d'un exercice à partir d'une date
        /// </summary>        
        /// <param name="filtre">Filtre</param>
        /// <param name="dateExo">date de recherche</param>
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public virtual BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(filtre);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = ExerciceRules.ObtenirExerciceParDate(businessResultList.Value, dateExo);
            }
            return businessResult;
        }
        /// <summary>
        /// Obtention du dernier exercice ouvert : ouvert avec la date de fin la plus tardive.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>        
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerDernierExerciceOuvert(System.Guid dossierId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                // This keeps the years in the EnCours state and takes the one with the latest end
                // date. With none, Value stays null and the result is still a success.
                var businessResultValue = businessResultList.Value.FindAll(p => p.EtatExerciceId == EtatExercice.Ouvert).OrderByDescending(p => p.DtFin).ToList();
                if (businessResultValue.HasElement())
                {
                    businessResult.Value = businessResultValue[0];
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Obtention du dernier exercice : avec une date de fin la plus tardive.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>               
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerDernierExercice(System.Guid dossierId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                var businessResultValue = businessResultList.Value.OrderByDescending(p => p.DtFin).ToList();
                if (businessResultValue.HasElement())
                {
                    businessResult.Value = businessResultValue[0];
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Obtention du dernier exercice clos : clos avec la date de fin la plus tardive.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerDernierExerciceClosOuArchive(Guid dossierId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess && businessResultList.Value != null)
            {
                var businessResultValue = businessResultList.Value.FindAll(e => ExerciceRules.EstExerciceClosOuArchive(e)).OrderByDescending(p => p.DtFin).ToList();
                if (businessResultValue.HasElement())
                {
                    businessResult.Value = businessResultValue[0];
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Obtention du dernier exercice clos : clos avec la date de fin la plus tardive.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerDernierExerciceClos(Guid dossierId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess && businessResultList.Value != null)
            {
                var businessResultValue = businessResultList.Value.FindAll(e => ExerciceRules.EstExerciceClos(e)).OrderByDescending(p => p.DtFin).ToList();
                if (businessResultValue.HasElement())
                {
                    businessResult.Value = businessResultValue[0];
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Obtention du premier exercice ouvert : ouvert avec la date de fin la plus ancienne.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>        
        /// <returns>Exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ChargerPremierExerciceOuvert(System.Guid dossierId)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                // This takes the year in the EnCours state with the earliest end date.
                var businessResultValue = businessResultList.Value.FindAll(p => p.EtatExerciceId == EtatExercice.Ouvert).OrderBy(p => p.DtFin).ToList();
                if (businessResultValue.HasElement())
                {
                    businessResult.Value = businessResultValue[0];
                }
            }
            return businessResult;
        }
        private int TrierParCodeExercice(Exercice exercice1, Exercice exercice2)
        {
            // This sorts by exercise code in ascending order.
            int intComparaison = exercice1.Code.CompareTo(exercice2.Code);
            return intComparaison;
        }
        /// <summary>
        /// Méthode de chargement de la liste des exercices dont l'état est différent de ARCHIVE
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>        
        /// <returns>Liste des exercices</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<List<Exercice>> ObtenirListeExerciceHorsArchive(Guid dossierId)
        {
            var businessResult = ChargerListeExercice(dossierId);
            if (businessResult.IsSuccess && businessResult.Value != null && businessResult.Value.HasElement())
            {
                // This removes archived years in place, then sorts by code, so the result is
                // ordered by code and not by date.
                businessResult.Value.RemoveAll(e => e.EtatExerciceId == EtatExercice.SvgArchive);
                businessResult.Value.Sort(TrierParCodeExercice);
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne la liste des exercices à partir du premier exercice ouvert, liste vide si il n'y a pas d'exercice ouvert.
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <returns>Liste d'exercice</returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<List<Exercice>> ObtenirListeExercicesApresPremierExerciceOuvert(Guid dossierId)
        {
            var businessResult = new BusinessResult<List<Exercice>>();            
            FiltreExercice filtre = new FiltreExercice { DossierId = dossierId };            
            var businessResultListeExercice = ChargerListeExercice(filtre);
            businessResult.Merge(businessResultListeExercice);
            if (businessResult.IsSuccess == false)
            {
                return businessResult;
            }
            // A successful load with no list is treated as an error and throws, unlike the other
            // lookups.
            if (businessResultListeExercice.Value == null)
            {
                throw new InvalidOperationException("There are no financial years");
            }

            // If no year counts as present, the result is an empty list and not null.
            businessResult.Value = new List<Exercice>();
            if (businessResultListeExercice.Value.Any(e => ExerciceRules.EstExercicePresent(e)))
            {
                businessResult.Value.AddRange(businessResultListeExercice.Value.FindAll(e => ExerciceRules.EstExercicePresent(e)));
                businessResult.Value.Sort(TrierParCodeExercice);
            }

            return businessResult;
        }

        /// <summary>
        /// Chargement de l'exercice précédent d'un exercice passé en paramètre.
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ObtenirExercicePrecedent(FiltreExercice filtre, Guid exerciceId)
        {
            var businessResult = new BusinessResult<Exercice>();
            // An empty identifier gives a successful result with no value, and nothing is loaded.
            if (exerciceId.IsNullOrEmpty() == true)
            {
                return businessResult;
            }
            var businessResultListeExercice = ChargerListeExercice(filtre);
            if (businessResultListeExercice.IsSuccess == false)
            {
                businessResult.Merge(businessResultListeExercice);
                return businessResult;
            }
            var exercice = businessResultListeExercice.Value.Find(p => p.Id.IsEqual(exerciceId));
            if (exercice == null)
            {
                return businessResult;
            }
            // The previous year is the one that ends the day before this one starts. Years that
            // are not contiguous give null.
            var dtFinExoPrecedent = exercice.DtDeb.AddDays(-1);
            var exoPrecedent = businessResultListeExercice.Value.Find(p => DateHelper.IsEqualTo(p.DtFin, dtFinExoPrecedent, DateComparisonType.DateOnly));
            businessResult.Value = exoPrecedent;
            return businessResult;
        }

        /// <summary>
        /// Chargement de l'exercice suivant d'un exercice passé en paramètre.
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ObtenirExerciceSuivant(FiltreExercice filtre, Guid exerciceId)
        {
            var businessResult = new BusinessResult<Exercice>();
            if (exerciceId.IsNullOrEmpty() == true)
            {
                return businessResult;
            }
            var businessResultListeExercice = ChargerListeExercice(filtre);
            if (businessResultListeExercice.IsSuccess == false)
            {
                businessResult.Merge(businessResultListeExercice);
                return businessResult;
            }
            var exercice = businessResultListeExercice.Value.Find(p => p.Id.IsEqual(exerciceId));
            if (exercice == null)
            {
                return businessResult;
            }
            // The next year is the one that starts the day after this one ends. For example, an
            // end of 2023-12-31 looks for a start on 2024-01-01.
            var dtDebutExoSuivant = exercice.DtFin.AddDays(1);
            var exoSuivant = businessResultListeExercice.Value.Find(p => DateHelper.IsEqualTo(p.DtDeb, dtDebutExoSuivant, DateComparisonType.DateOnly));
            businessResult.Value = exoSuivant;
            return businessResult;
        }

        /// <summary>
        /// Chargement d'un liste d'exercices ouvert
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(Guid dossierId)
        {
            BusinessResult<List<Exercice>> businessResult = new BusinessResult<List<Exercice>>();
            businessResult.Value = new List<Exercice>();
            var businessResultChargementListeExercice = this.ChargerListeExercice(dossierId);
            businessResult.Merge(businessResultChargementListeExercice);
            if (businessResult.IsSuccess == false || businessResultChargementListeExercice.Value == null) 
            {
                return businessResult;
            }

            foreach (var exercice in businessResultChargementListeExercice.Value) 
            {
                if (ExerciceRules.EstExerciceActif(exercice)) 
                {
                    businessResult.Value.Add(exercice);
                }
            }
            return businessResult;
        }

        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ObtenirExerciceCreation(FiltreExercice filtre, DateTime date)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();

            BusinessResult<List<Exercice>> businessResultList = this.ChargerListeExercice(filtre);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess && businessResultList.Value != null)
            {
                businessResult.Value = ExerciceRules.ObtenirExerciceCreation(businessResultList.Value, date);
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne l'exercice suivant l'exercice paramètre et étant ouvert
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ObtenirExerciceSuivantActif(System.Guid dossierId, System.Guid exerciceId)
        {
            var businessResult = new BusinessResult<Exercice>();

            BusinessResult<Exercice> businessResultPremierExoOuvert = null;
            BusinessResult<Exercice> businessResultDernierExoOuvert = null;

            // The lookups go through the provider instance from Description, so they may use a
            // different instance than this one.
            businessResultPremierExoOuvert = this.InstanceFor(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
            businessResult.Merge(businessResultPremierExoOuvert);

            if (businessResult.IsSuccess)
            {
                businessResultDernierExoOuvert = this.InstanceFor(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(dossierId);
                businessResult.Merge(businessResultDernierExoOuvert);
            }

            // A value is set only when the given year is the first open year and it is not also
            // the last open year. In that case the last open year is returned, not the one right
            // after it.
            if (businessResult.IsSuccess && businessResultPremierExoOuvert.Value != null && businessResultDernierExoOuvert.Value != null)
            {
                if (businessResultPremierExoOuvert.Value.Id.Equals(exerciceId))
                {
                    if (!businessResultDernierExoOuvert.Value.Id.Equals(exerciceId)) 
                    {
                        businessResult.Value = businessResultDernierExoOuvert.Value;
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne le premier exercice ouvert ou consécutif
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceDepartId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Exercice> ObtenirPremierExerciceOuvertApresExercice(Guid dossierId, Guid exerciceDepartId)
        {
            var businessResult = new BusinessResult<Exercice>();

            var filtreExe = new FiltreExercice { DossierId = dossierId};

            var businessResultListeExercice = ChargerListeExercice(filtreExe);
            businessResult.Merge(businessResultListeExercice);

            Exercice exerciceDepart = null;
            if (businessResult.IsSuccess)
            {
                var businessResultExerciceDepart = ChargerExercice(dossierId, exerciceDepartId);
                businessResult.Merge(businessResultExerciceDepart);
                if (businessResultExerciceDepart.IsSuccess)
                {
                    exerciceDepart = businessResultExerciceDepart.Value;
                }
            }

            if (businessResult.IsSuccess && businessResultListeExercice.Value != null && exerciceDepart != null)
            {
                // Among the years that are not closed or archived, this takes the earliest one
                // that starts on or after the start date of the reference year.
                var listeExercicesOuverts = businessResultListeExercice.Value.FindAll(e => !ExerciceRules.EstExerciceClosOuArchive(e));
                businessResult.Value = listeExercicesOuverts.Where(e => DateHelper.IsGreaterThanOrEqualTo(e.DtDeb, exerciceDepart.DtDeb, DateComparisonType.DateOnly)).WhereMin(e => e.DtDeb).FirstOrDefault();
            }

            return businessResult;
        }

        /// <summary>
        /// Charger les exercices NMoins2...NPlus1
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceNId"></param>
        /// <param name="listeTypeExercice"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<Dictionary<TypeExercice, Exercice>> ChargerListeExercice(Guid dossierId, Guid exerciceNId, List<TypeExercice> listeTypeExercice)
        {
            if (listeTypeExercice == null)
            {
                throw new ArgumentNullException("listeTypeExercice");
            }

            BusinessResult<Dictionary<TypeExercice, Exercice>> businessResult = new BusinessResult<Dictionary<TypeExercice, Exercice>>();
            Dictionary<TypeExercice, Exercice> dictionary = new Dictionary<TypeExercice, Exercice>();

            var filtre = new FiltreExercice { DossierId = dossierId };

            // N is loaded first. N+1, N-1 and N-2 are each loaded only when the step before them
            // succeeded. N-2 is only tried once N-1 is found.
            var resultChargerListeExercice = ChargerExercice(dossierId, exerciceNId);
            businessResult.Merge(resultChargerListeExercice);
            if (businessResult.IsSuccess)
            {
                dictionary[TypeExercice.N] = resultChargerListeExercice.Value;

                var resultExerciceSuivant = ObtenirExerciceSuivant(filtre, exerciceNId);
                businessResult.Merge(resultExerciceSuivant);

                if (businessResult.IsSuccess)
                {
                    dictionary[TypeExercice.Nplus1] = resultExerciceSuivant.Value;

                    var resultExercicePrecedent = ObtenirExercicePrecedent(filtre, exerciceNId);
                    businessResult.Merge(resultExercicePrecedent);

                    if (businessResult.IsSuccess && resultExercicePrecedent.Value != null)
                    {
                        dictionary[TypeExercice.Nmoins1] = resultExercicePrecedent.Value;
                        var resultExercicePrecedent2 = ObtenirExercicePrecedent(filtre, resultExercicePrecedent.Value.Id);
                        businessResult.Merge(resultExercicePrecedent2);
                        if (businessResult.IsSuccess && resultExercicePrecedent2.Value != null)
                        {
                            dictionary[TypeExercice.Nmoins2] = resultExercicePrecedent2.Value;
                        }
                    }
                }
            }
            if (businessResult.IsSuccess)
            {
                businessResult.Value = new Dictionary<TypeExercice, Exercice>();
                // Every type asked for appears as a key in the result. A type with no matching
                // year maps to null.
                foreach (TypeExercice listeTypeExerciceItem in listeTypeExercice)
                {
                    Exercice value = null;
                    dictionary.TryGetValue(listeTypeExerciceItem, out value);
                    businessResult.Value[listeTypeExerciceItem] = value;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Invocation du nettoyage du cache.
        /// </summary>
        public virtual void InvaliderCache()
        {
            this.ParalleleQueryCacheExercice.Clear();
        }

        /// <summary>
        /// Retourne le tableau des dates d'ouverture et de fermeture de l'exercice comptable ouvert le plus ancien et de l'exercice comptable ouvert le plus récent
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<DateTime[]> ObtenirDatesDebutFinExosOuverts(Guid dossierId)
        {
            var businessResult = new BusinessResult<DateTime[]>();

            DateTime? dateDebutExoOuvertPlusAncien = null;
            var resultPremierExoOuvert = ChargerPremierExerciceOuvert(dossierId);
            businessResult.Merge(resultPremierExoOuvert);
            if (businessResult.IsSuccess && resultPremierExoOuvert.Value != null)
            {
                dateDebutExoOuvertPlusAncien = resultPremierExoOuvert.Value.DtDeb;
            }

            if (businessResult.IsSuccess)
            {
                DateTime? dateFinExoOuvertPlusRecent = null;
                var resultDernierExoOuvert = ChargerDernierExerciceOuvert(dossierId);
                businessResult.Merge(resultDernierExoOuvert);
                if (businessResult.IsSuccess && resultDernierExoOuvert.Value != null)
                {
                    dateFinExoOuvertPlusRecent = resultDernierExoOuvert.Value.DtFin;
                }

                if (businessResult.IsSuccess)
                {
                    // Both the first and the last open year must exist. Otherwise this adds an
                    // error, even though the loads succeeded.
                    if (dateDebutExoOuvertPlusAncien != null && dateFinExoOuvertPlusRecent != null)
                    {
                        businessResult.Value = new[] { dateDebutExoOuvertPlusAncien.Value, dateFinExoOuvertPlusRecent.Value };
                    }
                    else
                    {
                        businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.AucunExerciceOuvertTrouve,
                                                  ExerciceCodes.AucunExerciceOuvertTrouve);
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne le tableau des dates d'ouverture des exercices Nmoins3...Nplus10, calculé suivant le contexte : 
        /// Si la date de situation différe de la date de fin de l'exercice N alors le calcul des dates de fin est incrémental:
        /// date de situation + 1j, date de situation + 1an +1j...
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<DateTime[]> ObtenirDatesDebutExercicesNMoins3ANPlus10(Guid dossierId, Exercice exerciceN, DateTime dateSituation)
        {
            var businessResult = new BusinessResult<DateTime[]>();
            // Slots 0..2 are N-3..N-1, slot 3 is the start of year N, and slots 4..14 are the
            // eleven start dates that follow it. That makes 15 in all.
            businessResult.Value = new DateTime[15];
            businessResult.Value[3] = exerciceN.DtDeb;

            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;

            // The year before N is the one that holds the day before N starts. For example, N
            // starts on 2024-01-01, so the lookup date is 2023-12-31.
            var resultChargerExerciceParDate = ChargerExerciceParDate(filtre, businessResult.Value[3].AddDays(-1));
            businessResult.Merge(resultChargerExerciceParDate);

            // This walks backwards from slot 2 down to 0. Each found year's start date, minus one
            // day, gives the lookup date for the year before it.
            for (int i = 2; i >= 0; i--)
            {
                if (resultChargerExerciceParDate.Value != null)
                {
                    businessResult.Value[i] = resultChargerExerciceParDate.Value.DtDeb;
                    resultChargerExerciceParDate = ChargerExerciceParDate(filtre, businessResult.Value[i].AddDays(-1));
                    businessResult.Merge(resultChargerExerciceParDate);
                }
                else
                {
                    // When no year holds the date, the start is taken as one calendar year before
                    // the next slot. From then on every later pass takes this branch too, because
                    // the result is never reloaded here.
                    businessResult.Value[i] = businessResult.Value[i + 1].AddYears(-1);
                }
            }

            // The dates are compared by day only. If the situation date is not the end of N, the
            // later starts are projected from it in whole years. For example, a situation date of
            // 2024-06-30 gives 2024-07-01, 2025-07-01 and so on.
            if (!DateHelper.IsEqualTo(dateSituation, exerciceN.DtFin, DateComparisonType.DateOnly))
            {
                businessResult.Value[4] = dateSituation.AddDays(1);
                for (int i = 5; i <= 14; i++)
                {
                    businessResult.Value[i] = businessResult.Value[i - 1].AddYears(1);
                }
            }
            else
            {
                // Here the chain follows the stored years. Each slot is the day after the end of
                // the year that holds the previous start date. Where no year holds it, the chain
                // adds one year.
                DateTime dateFin = exerciceN.DtFin.AddDays(1);
                for (int i = 4; i <= 14; i++)
                {
                    businessResult.Value[i] = dateFin;
                    resultChargerExerciceParDate = ChargerExerciceParDate(filtre, dateFin);
                    businessResult.Merge(resultChargerExerciceParDate);
                    if (resultChargerExerciceParDate.Value != null)
                    {
                        // Once a year is found, the chain lands on the day after its end. This
                        // keeps short or long years in step with what is stored.
                        dateFin = resultChargerExerciceParDate.Value.DtFin.AddDays(1);
                    }
                    else
                    {
                        dateFin = dateFin.AddYears(1);
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Retourne la Liste des dates d'ouverture des exercices Nmoins3...Nplus10, calculé suivant le contexte : 
        /// Si la date de situation différe de la date de fin de l'exercice N alors le calcul des dates de fin est incrémental:
        /// date de situation + 1j, date de situation + 1an +1j...
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<List<DateTime>> ObtenirDatesDebutExercicesNMoins3ANPlus10EnListe(Guid dossierId, Exercice exerciceN, DateTime dateSituation)
        {
            var businessResult = new BusinessResult<List<DateTime>>();

            var businessResultValues = ObtenirDatesDebutExercicesNMoins3ANPlus10(dossierId, exerciceN, dateSituation);
            businessResult.Merge(businessResultValues);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = businessResultValues.Value.ToList();
            }

            return businessResult;
        }


        /// <summary>
        /// Renvoi pour l'ensemble des exercices une liste de date de début d'exercice à partir de la date de référence. 
        /// </summary>
        /// <param name="dossierId">Dossier sur lequel les exercices sont recherchés</param>
        /// <param name="dateReference">Date de référence à partir de laquelle ont doit rechercher la date de début des exercices anrérieurs.</param>
        /// <param name="dateATester">Dernière date de début d'exercices à prendre en compte</param>
        /// <param name="dates">Liste renseignée avec les dates</param>
        /// <returns></returns>
        public BusinessResult ConstruireListeDatesDebutExercicesAnterieurs(Guid dossierId, DateTime dateReference, DateTime dateATester, List<DateTime> dates)
        {
            var businessResult = new BusinessResult();

            // Nothing is done when the test date is on or after the reference date, or when the
            // list already holds a date on or before the test date.
            if (DateHelper.IsGreaterThanOrEqualTo(dateATester, dateReference, DateComparisonType.DateOnly))
            {
                return businessResult;
            }

            if (!(dates.Exists(databaseDate => DateHelper.IsLessThanOrEqualTo(databaseDate.Date, dateATester, DateComparisonType.DateOnly))))
            {
                var dateDebut = dateReference;

                if (!(dates.Exists(databaseDate => DateHelper.IsEqualTo(databaseDate.Date, dateDebut, DateComparisonType.DateOnly))))
                {
                    dates.Add(dateDebut);
                }

                var finDeTraitement = false;

                while (!(finDeTraitement))
                {
                    var filtre = new FiltreExercice();
                    filtre.DossierId = dossierId;
                    
                    var businessResultExerciceParDate = ChargerExerciceParDate(filtre, dateDebut.AddDays(-1));
                    businessResult.Merge(businessResultExerciceParDate);

                    // A failed load or an unmatched date steps back one year. Because the result
                    // stays failed, every later pass also steps back by whole years.
                    if (!(businessResult.IsSuccess) || businessResultExerciceParDate.Value == null)
                    {
                        dateDebut = dateDebut.AddYears(-1);
                    }
                    else
                    {
                        dateDebut = businessResultExerciceParDate.Value.DtDeb;
                    }

                    if (!(dates.Exists(databaseDate => DateHelper.IsEqualTo(databaseDate.Date, dateDebut, DateComparisonType.DateOnly))))
                    {
                        dates.Add(dateDebut);
                    }

                    // The loop ends once a start date is on or before the test date. That date is
                    // still added to the list.
                    finDeTraitement = DateHelper.IsLessThanOrEqualTo(dateDebut, dateATester, DateComparisonType.DateOnly);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode qui détermine si une date correspond à la date de fin d'un exercice qui n'est pas archivé
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<bool> EtreDateFinExerciceHorsArchive(Guid dossierId, DateTime date)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            var BRListeExercices = ObtenirListeExerciceHorsArchive(dossierId);
            businessResult.Merge(BRListeExercices);
            if (businessResult.IsSuccess)
            {
                if (BRListeExercices.Value == null)
                {
                    throw new InvalidOperationException("There are no financial year");
                }
                // The check uses non-archived years only, and the end dates are compared by day.
                businessResult.Value = (BRListeExercices.Value.Where(e => DateHelper.IsEqualTo(e.DtFin, date, DateComparisonType.DateOnly)).Any());
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui retournes si dans le sens de passage l'exercice ciblé telque identifié est en convergence avec la moulinette, (Si le dossier ne gère pas les contrats
        /// la cible est le dernier exo clos.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="identifiantExerciceMoulinetteEmpruntContrat"></param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<bool> EtreExercicePassageConvergenceClot(Guid dossierId, Guid? identifiantExerciceMoulinetteEmpruntContrat)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            var identifiantExerciceRecalcul = identifiantExerciceMoulinetteEmpruntContrat;
            if (identifiantExerciceRecalcul.IsNullOrEmpty())
            {
                var businessResultDernierExerciceClos = this.ChargerDernierExerciceClosOuArchive(dossierId);
                businessResult.Merge(businessResultDernierExerciceClos);
                // With no year given, the result is true when the company has any year that is
                // closed or archived.
                businessResult.Value = businessResultDernierExerciceClos.Value != null;
            }
            else
            {
                var businessResultExercice = this.ChargerExercice(dossierId, identifiantExerciceRecalcul.Value);
                businessResult.Merge(businessResultExercice);
                if (businessResultExercice.Value != null)
                {
                    businessResult.Value = ExerciceRules.EstExerciceClosOuArchive(businessResultExercice.Value);
                }
                else
                {
                    // An unknown year identifier gives false, not an error.
                    businessResult.Value = false;
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui retournes si suivant un dossier, un code exercice et l'identifiant métier du titre emprunt ou contrat si l'exercice passée en paramètre est un exercice de moulinette.
        /// Elle effectue donc pour une valeur donnée de code entrée l'identifiant de l'exercice correspondant dans le dossier en cours et le compare avec l'identifant de l'exercice passé en paramètre.
        /// Une valeur booléènne est retournée en fonction suivant les exercices comparés.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="codeExercice">Code de l'exercice logique recherché.</param>
        /// <param name="identifiantExerciceMoulinetteEmpruntContrat">Identifiant de l'exercice saisi pour cet emprunt / contrat ou li'dentifiant du dernier exercice clos.</param>
        /// <returns></returns>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<bool> EstExerciceMoulinette(Guid dossierId, int codeExercice, Guid? identifiantExerciceMoulinetteEmpruntContrat)
        {
            var businessResult = new BusinessResult<bool>();

            //Determine quel exercice embarque le mouvement dans le dossier en cours par rapport à son code entier passé en paramètre.
            var businessResultExerciceMoulinette = this.ChargerExerciceParCode(dossierId, codeExercice);
            businessResult.Merge(businessResultExerciceMoulinette);
            // This is true only when a year with that code exists and its identifier equals the
            // one given. A null identifier does not match.
            businessResult.Value = businessResult.IsSuccess && businessResultExerciceMoulinette.Value != null &&
                                   identifiantExerciceMoulinetteEmpruntContrat.IsEqual(businessResultExerciceMoulinette.Value.Id);
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le code de l'exercice correspondant à une date pour la GED
        /// Si la date de réalisation ne correspond pas à un exercice donc on récupère le premier exercice en cours du dossier
        /// </summary>
        [FaultContract(typeof(ComptaGeneraleServiceFaultDetail))]
        public BusinessResult<int> ObtenirCodeExercicePourGED(Guid dossierId, DateTime dateRealisation)
        {
            var businessResult = new BusinessResult<int>();
            // -1 is returned when the load fails or no year is found.
            businessResult.Value = -1;

            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;

            var resultExercice = this.ChargerExerciceParDate(filtre, dateRealisation);
            businessResult.Merge(resultExercice);

            if (businessResult.IsSuccess)
            {
                if (resultExercice.Value != null)
                {
                    businessResult.Value = resultExercice.Value.Code;
                }
                else
                {
                    //Si la date de reaslisation ne correspond pas l'exercice donc on récupère le premier exercice en cours du dossier
                    var businessResultListeExercice = this.ChargerListeExercice(dossierId);
                    businessResult.Merge(businessResultListeExercice);

                    if (businessResult.IsSuccess)
                    {
                        // The fallback takes the first present year in load order, not in date
                        // order.
                        foreach (Exercice exercice in businessResultListeExercice.Value)
                        {
                            if (ExerciceRules.EstExercicePresent(exercice))
                            {
                                businessResult.Value = exercice.Code;
                                break;
                            }
                        }
                    }
                }
            }

            return businessResult;
        }
		#endregion
	}
}

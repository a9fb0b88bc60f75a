using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Contient la description du DataProvider Exercice pour l'Echange des prestations d'entreprise.
    /// </summary>
    public class ExerciceEchangePrestDataProvider : ExerciceDataProvider
    {
        #region DataProvider

        private static BusinessDataProviderDescription<ExerciceEchangePrestDataProvider> _descriptionDP = new BusinessDataProviderDescription<ExerciceEchangePrestDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Obtient la description d'un DataProvider métier.
        /// </summary>
        public static BusinessDataProviderDescription<ExerciceEchangePrestDataProvider> DescriptionDP { get { return _descriptionDP; } }

        #endregion DataProvider

        #region AccesseurEspaceDonneesCache

        /// <summary>
        /// Le cache des exercices.
        /// </summary>
        private static CacheDescription<Guid, Exercice> _exerciceCacheDescription = new CacheDescription<Guid, Exercice>(ObjectScope.Application);

        private Cache<Guid, Exercice> CacheExercice
        {
            get { return base.InstanceFor<Cache<Guid, Exercice>>(_exerciceCacheDescription); }
        }

        #endregion AccesseurEspaceDonneesCache

        /// <summary>
        /// Charger la liste des exercices
        /// </summary>
        /// <param name="filtre">Filtre avec les paramètres pour la recherche (ou null si pas de critère!)</param>
        /// <returns>Le objet métier résultat possédant la liste des exercices chargée par le service ou les éventuelles violations de règles.</returns>
        public override BusinessResult<List<Exercice>> ChargerListeExercice(FiltreExercice filtre)
        {
            BusinessResult<List<Exercice>> br = new BusinessResult<List<Exercice>>();

            // A cache that exists but is empty throws, because this provider never loads from the
            // service. The filter is ignored.
            if (CacheExercice.Values != null && CacheExercice.Values.Count() < 1)
            {
                throw new ArgumentException("Le cache doit être alimenté avant d'être utilisé.");
            }
            // Years are returned sorted by start date.
            br.Value = CacheExercice.Values
                       .Select(exo => exo)
                       .OrderBy(x => x.DtDeb)
                       .ToList();
            return br;
        }

        /// <summary>
        /// Alimente le cache.
        /// </summary>
        /// <param name="listeExercice">La liste des exercices.</param>
        public void AlimenterCache(List<Exercice> listeExercice)
        {
            // Adds entries only while the cache is unfilled; later calls are ignored until
            // InvaliderCache.
            if (CacheExercice.State == CacheState.Empty)
            {
                CacheExercice.Add(listeExercice);
                // An empty list leaves the cache marked as unfilled, so a later call can fill it
                // again.
                if (CacheExercice.Values != null && CacheExercice.Values.Count() > 0)
                {
                    CacheExercice.State = CacheState.Loaded;
                }
            }
        }

        /// <summary>
        /// Invalider le cache des exercices
        /// </summary>
        public override void InvaliderCache()
        {
            CacheExercice.Clear();
            CacheExercice.State = CacheState.Empty;
        }

        /// <summary>
        /// Obtenir l'exercice en se basant sur sa date.
        /// </summary>
        /// <param name="filtre">Filtre.</param>
        /// <param name="dateExo">Date de l'exercice.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public override BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            var resultat = new BusinessResult<Exercice>();
            // Looks up the year from the cached values only; the filter is not used.
            resultat.Value = ExerciceRules.ObtenirExerciceParDate(CacheExercice.Values, dateExo);

            return resultat;
        }

        /// <summary>
        /// Charger un exercice.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identitifiant de l'exercice à charger.</param>
        /// <returns>Résultat de l'opération.</returns>
        public override BusinessResult<Exercice> ChargerExercice(Guid dossierId, Guid exerciceId)
        {
            var resultat = new BusinessResult<Exercice>();
            // Returns null when the id is not in the cache; the file id is not used.
            resultat.Value = CacheExercice.Values.Where(exo => object.Equals(exo.Id, exerciceId)).FirstOrDefault();

            return resultat;
        }
    }
}

/*
 * Builds the work-period list for collaborative mode by taking the base provider's list,
 * recalculating it against the current file, its fiscal years and its periods, and keeping the
 * result in a context-scoped cache. ChargerListePeriodeTravail returns that cache once its state
 * is Loaded. Otherwise it calls RecalculerListePeriodeTravail, fills the cache and marks it Loaded
 * on success. The asynchronous preload is overridden to do nothing, so loading only happens on the
 * synchronous call. ViderCache empties both the base cache and this one, so the next read
 * recalculates.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Fournisseur collaboratif pour les périodes de travail.
    /// </summary>
    public class PeriodeTravailCollaboratifDataProvider : PeriodeTravailDataProvider
    {
        #region Constantes
        /// <summary>
        /// Context scope here, while the base provider's description uses Private scope.
        /// </summary>
        private static BusinessDataProviderDescription<PeriodeTravailCollaboratifDataProvider> _description = new BusinessDataProviderDescription<PeriodeTravailCollaboratifDataProvider>(ObjectScope.Context);

        private static CacheDescription<Guid, PeriodeTravail> _cacheDescription = new CacheDescription<Guid, PeriodeTravail>(ObjectScope.Context);

        /// <summary>
        /// Gets la description de fournisseur de données.
        /// </summary>
        public new static BusinessDataProviderDescription<PeriodeTravailCollaboratifDataProvider> Description { get { return _description; } }

        /// <summary>
        /// Cache
        /// </summary>
        private Cache<Guid, PeriodeTravail> Cache { get { return InstanceFor(_cacheDescription); } }
        #endregion
        #region Public
        /// <inheritdoc />
        public override void ChargerListePeriodeTravailAsync(Guid dossierId)
        {
            // on ne fait rien dans la version collaborative
        }

        /// <inheritdoc />
        public override BusinessResult<List<PeriodeTravail>> ChargerListePeriodeTravail(Guid dossierId)
        {
            // The base list is loaded on every call, even when this cache is already Loaded. If it
            // fails, that result is returned and the cache is left untouched.
            BusinessResult<List<PeriodeTravail>> br = base.ChargerListePeriodeTravail(dossierId);
            if (br.IsSuccess)
            {
                if (Cache.State == CacheState.Loaded)
                {
                    br.Value = Cache.Values.ToList();
                }
                else
                {
                    br = RecalculerListePeriodeTravail(dossierId, br.Value);
                    if (br.IsSuccess)
                    {
                        // The state becomes Loaded only after a successful recalculation. A
                        // failure leaves the cache unloaded, so the next call tries again.
                        Cache.Add(br.Value);
                        Cache.State = CacheState.Loaded;
                    }
                }
            }

            return br;
        }

        /// <inheritdoc />
        public override void ViderCache()
        {
            base.ViderCache();
            // Clearing both caches makes the next ChargerListePeriodeTravail reload the base list
            // and recalculate it.
            Cache.Clear();
        }
        #endregion

        #region Internal
        private BusinessResult<List<PeriodeTravail>> RecalculerListePeriodeTravail(Guid dossierId, List<PeriodeTravail> listePeriodeTravailDossier)
        {
            // Starts from the base list, which is returned unchanged if the file, fiscal years or
            // periods cannot be loaded, or if no default fiscal year is found.
            var br = new BusinessResult<List<PeriodeTravail>>
            {
                Value = listePeriodeTravailDossier
            };
            BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            br.Merge(brDossier);
            if (br.IsSuccess && brDossier.Value != null)
            {
                BusinessResult<List<Exercice>> brExercices = InstanceFor(ExerciceDataProvider.Description).ChargerListeExercice(new FiltreExercice { DossierId = dossierId });
                br.Merge(brExercices);

                BusinessResult<List<Periodes.Periode>> brPeriodes = InstanceFor(PeriodeDataProvider.Description).ChargerListePeriode(dossierId);
                br.Merge(brPeriodes);

                // Recalculation runs only when all three loads succeeded and returned non-null
                // values. Their errors are still merged into br.
                if (br.IsSuccess && brExercices.Value != null && brPeriodes.Value != null)
                {
                    Exercice exerciceEnCours = DonnerExerciceTravailParDefaut(brDossier.Value);
                    // A null fiscal year skips recalculation and keeps the base list.
                    if (exerciceEnCours != null)
                    {
                        // The domain passed to the rules comes from the current client context,
                        // not from a parameter.
                        br.Value = PeriodeTravailRules.RecalculerListePeriodeTravailCollaboratif(ClientContext.Current.DomainId, dossierId, exerciceEnCours, brExercices.Value, brPeriodes.Value, listePeriodeTravailDossier);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Détermination de l'exercice par défaut comme dans tous les autres programmes de l'outil (modification, analyses, saisies, ...)
        /// </summary>
        private Exercice DonnerExerciceTravailParDefaut(Dossier dossier)
        {
            Guid? exerciceId = null;
            // on regarde d'abord si on est sur le dossier de référence d'un GC, si oui on utilise l'exercice spécifié pour le travail collaboratif
            if (!dossier.ExoTravailCollaboratifId.IsNullOrEmpty())
            {
                exerciceId = dossier.ExoTravailCollaboratifId;
            }
            // sinon on utilise l'exercice de saisie par défaut du dossier
            else
            {
                exerciceId = dossier.ExoDefaultSaisieId;
            }
            // Example: with an empty ExoTravailCollaboratifId and a null ExoDefaultSaisieId,
            // exerciceId has no value, so the first open fiscal year of the file is loaded
            // instead.
            var br = exerciceId.HasValue ? InstanceFor(ExerciceDataProvider.Description).ChargerExercice(dossier.Id, exerciceId.Value) : InstanceFor(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossier.Id);
            return br.Value;
        }
        #endregion
    }
}

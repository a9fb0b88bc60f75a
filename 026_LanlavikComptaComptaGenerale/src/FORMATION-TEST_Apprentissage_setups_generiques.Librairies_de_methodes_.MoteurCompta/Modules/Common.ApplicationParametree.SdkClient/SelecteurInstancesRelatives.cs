using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// This keeps, for each class, its periods keyed by a rank relative to a reference period at 0.
    /// Negative ranks are earlier periods and positive ranks are later ones. A period counts as
    /// loaded only once EstValorisee is set.
    /// </summary>
    public class SelecteurInstancesRelatives
    {
        //classeId / Rang absolu 
        private Dictionary<Guid, Dictionary<int, PeriodeInstances>> _cacheInstancesPeriodes = new Dictionary<Guid, Dictionary<int, PeriodeInstances>>();
        private readonly FournisseurPeriodeBase _fournisseurPeriode;

        public SelecteurInstancesRelatives(FournisseurPeriodeBase fournisseurPeriode)
        {
            _fournisseurPeriode = fournisseurPeriode;
        }

        /// <summary>
        /// Clearing only this cache keeps the provider's period lists. Pass true to clear those as
        /// well.
        /// </summary>
        public void InvaliderCache(bool invaliderPeriode)
        {
            _cacheInstancesPeriodes.Clear();

            if (invaliderPeriode)
            {
                _fournisseurPeriode.InvaliderCache();
            }
        }

        public void ViderCachePourListeClasse(IEnumerable<Guid> listeClasseMetierId)
        {
            // The provider's cache is also cleared for these classes, so that periods are loaded
            // again from current data.
            _cacheInstancesPeriodes.RemoveWhere(kvp => listeClasseMetierId.Contains(kvp.Key));

            _fournisseurPeriode.ViderCachePourListeClasse(listeClasseMetierId);
        }

        /// <summary>
        /// Cloner les caches des périodes d'un sélécteur d'instance relatif existant
        /// </summary>
        /// <param name="source"></param>
        public void ClonerCaches(SelecteurInstancesRelatives source)
        {
            // Both the rank dictionaries and the period entries are copied, so changing the clone
            // does not affect the source's cache.
            this._cacheInstancesPeriodes = source._cacheInstancesPeriodes.ToDictionary(kvp => kvp.Key,
                kvp => kvp.Value.ToDictionary(kvpValue => kvpValue.Key, kvpValue => InstanceClasseMetierRules.Dupliquer(kvpValue.Value)));
            this._fournisseurPeriode.ClonerCaches(source._fournisseurPeriode);
        }

        public BusinessResult AjouterInstance(InstanceClasseMetier instanceAAjouter, FournisseurParametrageBase fournisseurParam, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult result = new BusinessResult();

            if (instanceAAjouter == null)
            {
                return result;
            }

            Guid classeId = instanceAAjouter.ClasseId;
            DateTime? dateDebut = InstanceClasseMetierRules.ObtenirDatePeriode(instanceAAjouter, EnumDonneesVirtuelles.DateDebutPeriode);
            DateTime? dateFin = InstanceClasseMetierRules.ObtenirDatePeriode(instanceAAjouter, EnumDonneesVirtuelles.DateFinPeriode);

            // The first record seen for a class loads every period of that class, so ranks are
            // correct from the start.
            if (!_cacheInstancesPeriodes.ContainsKey(classeId))
            {
                result.Merge(InitialiserPeriodePourClasseMetier(instanceAAjouter, dateDebut, dateFin, fournisseurParam, contexte));
            }

            // The period is matched by start and end date compared on the day only, not by period
            // id. Two periods with the same days are treated as one.
            PeriodeInstances periodeAModifier = _cacheInstancesPeriodes[classeId].FirstOrDefault(x => x.Value.DateDebut.IsEqualTo(dateDebut, DateComparisonType.DateOnly)
                                                                                        && x.Value.DateFin.IsEqualTo(dateFin, DateComparisonType.DateOnly)).Value;

            if (periodeAModifier == null)
            {
                periodeAModifier = new PeriodeInstances
                {
                    DateDebut = dateDebut,
                    DateFin = dateFin,
                    PeriodeInstanceId = instanceAAjouter.PeriodeInstanceId,
                    EstValorisee = false
                };

                AjouterPeriodeEnCache(classeId, null, periodeAModifier);
            }

            // An empty list means the period was never loaded. The records already stored for it
            // are fetched once before the new record is added, so they are not lost.
            if (periodeAModifier.ListeIdPeriodiques.Count == 0)
            {
                var resPIds = _fournisseurPeriode.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(classeId, periodeAModifier.PeriodeInstanceId);
                result.Merge(resPIds);
                if (result.IsSuccess)
                {
                    periodeAModifier.ListeIdPeriodiques.AddRange(resPIds.Value);
                }
            }

            // The record is added even when the fetch above failed. In that case the period holds
            // only this record but is still marked as loaded.
            periodeAModifier.ListeIdPeriodiques.Add(instanceAAjouter.InstanceClasseMetierPeriodeInstanceId);
            periodeAModifier.EstValorisee = true;

            return result;
        }

        private BusinessResult InitialiserPeriodePourClasseMetier(InstanceClasseMetier instanceAAjouter, DateTime? dateDebut,
            DateTime? dateFin, FournisseurParametrageBase fournisseurParam, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult result = new BusinessResult();

            EnumTypeDateApplication periodiciteClasse;
            // InstanceNuple records carry no periodicity of their own and are handled as valid
            // forever, which gives them a single period.
            if (!(instanceAAjouter is InstanceNuple))
            {
                var resPeriodicite = InstanceClasseMetierRules.ObtenirPeriodiciteClasse(instanceAAjouter.ClasseId, fournisseurParam, contexte);
                result.Merge(resPeriodicite);
                if (!result.IsSuccess)
                {
                    return result;
                }

                periodiciteClasse = resPeriodicite.Value;
            }
            else
            {
                periodiciteClasse = EnumTypeDateApplication.Permanente;
            }

            var resPeriodes = ObtenirListePeriodesTriees(periodiciteClasse, instanceAAjouter.ClasseId);
            result.Merge(resPeriodes);
            if (!result.IsSuccess)
            {
                return result;
            }

            List<PeriodeInstances> listePeriodeInstances = new List<PeriodeInstances>();
            // A periodicity that has no list of periods, or a null list, falls back to a single
            // period built from this record's own dates.
            if (periodiciteClasse != EnumTypeDateApplication.Permanente && resPeriodes.Value != null)
            {
                listePeriodeInstances.AddRange(resPeriodes.Value.Select(periode => new PeriodeInstances
                {
                    DateDebut = periode.DateDebut,
                    DateFin = periode.DateFin,
                    PeriodeInstanceId = periode.PeriodeInstanceId,
                    EstValorisee = false
                }));
            }
            else
            {
                listePeriodeInstances.Add(new PeriodeInstances
                {
                    DateDebut = dateDebut,
                    DateFin = dateFin,
                    PeriodeInstanceId = instanceAAjouter.PeriodeInstanceId,
                    EstValorisee = false
                });
            }

            AjouterPeriodeEnCache(instanceAAjouter.ClasseId, null, listePeriodeInstances.ToArray());

            return result;
        }

        private void AjouterPeriodeEnCache(Guid classeId, PeriodeInstances periodeReference, params PeriodeInstances[] listePeriodeAAjouter)
        {
            Dictionary<int, PeriodeInstances> dico;
            if (!_cacheInstancesPeriodes.TryGetValue(classeId, out dico))
            {
                dico = new Dictionary<int, PeriodeInstances>();
                _cacheInstancesPeriodes.Add(classeId, dico);
            }

            // Every cached period is taken out and re-ranked along with the new ones, because
            // adding a period can shift the rank of all the others.
            List<PeriodeInstances> listePeriodeInstance = new List<PeriodeInstances>(dico.Select(x => x.Value));
            if (periodeReference == null)
            {
                // This must be read before dico.Clear() so the current reference survives the
                // rebuild.
                dico.TryGetValue(0, out periodeReference);
            }

            if (listePeriodeAAjouter.IsNotNullOrEmpty())
            {
                listePeriodeInstance.AddRange(listePeriodeAAjouter);
            }

            // Periods are ordered by end date, latest first; a period with no end date sorts after
            // every dated one. Index 0 of this list is the most recent period.
            listePeriodeInstance.Sort((p1, p2) => -CompareDates(p1.DateFin, p2.DateFin));
            dico.Clear();

            // The rank of each period is measured from the reference period, which is the one
            // given or the one that held rank 0 before the rebuild. When there is neither, the
            // latest period becomes the reference.
            var indicePeriodeReference = periodeReference != null ? listePeriodeInstance.IndexOf(periodeReference) : 0;
            listePeriodeInstance.ForEach(periode =>
                {
                    int rang = listePeriodeInstance.IndexOf(periode) - indicePeriodeReference;
                    // The key is the negated distance, so the reference gets 0 and earlier periods
                    // get negative ranks. With the reference at index 2, index 4 gets key -2 and
                    // index 0 gets key 2. Two entries that are the same instance give IndexOf the
                    // same index, and Add then throws on the duplicate key.
                    dico.Add(-rang, periode);
                }
            );
        }

        public BusinessResult ModifierContexte(Dictionary<EnumTypeDateApplication, List<Guid>> dicoClasseMetierParTypePeriode, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult result = new BusinessResult();
            _fournisseurPeriode.ModifierContext(contexte);

            foreach (KeyValuePair<EnumTypeDateApplication, List<Guid>> kvp in dicoClasseMetierParTypePeriode)
            {
                switch (kvp.Key)
                {
                    case EnumTypeDateApplication.Millesime:
                        result.Merge(_fournisseurPeriode.ObtenirListePeriodeMillesimePourClasseId(kvp.Value));
                        break;
                    case EnumTypeDateApplication.Intervalle:
                        result.Merge(_fournisseurPeriode.ObtenirListePeriodeIntervallePourClasseId(kvp.Value));
                        break;
                }

                // A failure on one periodicity stops the remaining ones. Classes already processed
                // keep their updated cache.
                if (!result.IsSuccess)
                {
                    break;
                }

                result.Merge(ModifierContexte(kvp));
                if (!result.IsSuccess)
                {
                    break;
                }
            }
            return result;
        }

        private BusinessResult ModifierContexte(KeyValuePair<EnumTypeDateApplication, List<Guid>> classeMetierParTypePeriode)
        {
            // If the current period cannot be obtained, no class is updated and that failure is
            // returned.
            BusinessResult<PeriodePourUtilisation> periodePBr = _fournisseurPeriode.ObtenirPeriodeInstanceEnCours(classeMetierParTypePeriode.Key);

            if (periodePBr.IsSuccess)
            {
                foreach (Guid classeMetierId in classeMetierParTypePeriode.Value)
                {
                    BusinessResult<List<PeriodePourUtilisation>> resultPeriodesTriees = ObtenirListePeriodesTriees(classeMetierParTypePeriode.Key, classeMetierId);
                    periodePBr.Merge(resultPeriodesTriees);
                    if (!periodePBr.IsSuccess)
                    {
                        break;
                    }

                    Dictionary<int, PeriodeInstances> dicoPeriodeInstances;
                    if (!_cacheInstancesPeriodes.TryGetValue(classeMetierId, out dicoPeriodeInstances))
                    {
                        dicoPeriodeInstances = new Dictionary<int, PeriodeInstances>();
                        _cacheInstancesPeriodes.Add(classeMetierId, dicoPeriodeInstances);
                    }

                    List<PeriodeInstances> listePeriodeInstanceAAjouter = new List<PeriodeInstances>();
                    if (resultPeriodesTriees.Value != null)
                    {
                        listePeriodeInstanceAAjouter.AddRange(resultPeriodesTriees.Value.Select(periode => new PeriodeInstances
                        {
                            DateDebut = periode.DateDebut,
                            DateFin = periode.DateFin,
                            PeriodeInstanceId = periode.PeriodeInstanceId,
                            EstValorisee = false
                        }));
                    }

                    // If the current period is missing from the class's list, it is added, so that
                    // there is always a reference rank 0.
                    PeriodeInstances periodeEnCours = listePeriodeInstanceAAjouter.FirstOrDefault(x => x.DateDebut.IsEqualTo(periodePBr.Value.DateDebut, DateComparisonType.DateOnly)
                                                                                        && x.DateFin.IsEqualTo(periodePBr.Value.DateFin, DateComparisonType.DateOnly));

                    if (periodeEnCours == null)
                    {
                        periodeEnCours = new PeriodeInstances
                        {
                            DateDebut = periodePBr.Value.DateDebut,
                            DateFin = periodePBr.Value.DateFin,
                            PeriodeInstanceId = periodePBr.Value.PeriodeInstanceId,
                            EstValorisee = false
                        };
                        listePeriodeInstanceAAjouter.Add(periodeEnCours);
                    }

                    periodePBr.Merge(ModifierContexte(classeMetierId, listePeriodeInstanceAAjouter, dicoPeriodeInstances, periodeEnCours));
                    if (!periodePBr.IsSuccess)
                    {
                        break;
                    }
                }
            }
            return periodePBr;
        }

        private BusinessResult ModifierContexte(Guid classeMetierId, List<PeriodeInstances> listeInstanceAAjouter, Dictionary<int, PeriodeInstances> dicoPeriodeInstances, PeriodeInstances periodeEnCours)
        {
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>> { Value = new List<Guid>() };

            // Only periods whose id is not already cached are loaded. Periods that are already
            // cached keep their records and their loaded flag.
            PeriodeInstances[] listeInstanceNeExistantPourLaClasseMetier = listeInstanceAAjouter.Where(i => !dicoPeriodeInstances.Values.Any(kvp => Equals(kvp.PeriodeInstanceId, i.PeriodeInstanceId))).ToArray();
            foreach (PeriodeInstances periodeAutreContexte in listeInstanceNeExistantPourLaClasseMetier)
            {
                result.MergeAll(_fournisseurPeriode.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(classeMetierId, periodeAutreContexte.PeriodeInstanceId));

                if (result.IsSuccess)
                {
                    periodeAutreContexte.ListeIdPeriodiques.AddRange(result.Value);
                }
                // The period is marked as loaded even when the fetch failed, so it is not loaded
                // again later.
                periodeAutreContexte.EstValorisee = true;
            }
            // The current period is passed as the reference, so ranks become relative to the
            // context's current period rather than to the old rank 0.
            AjouterPeriodeEnCache(classeMetierId, periodeEnCours, listeInstanceNeExistantPourLaClasseMetier);

            return result;
        }

        private BusinessResult<List<PeriodePourUtilisation>> ObtenirListePeriodesTriees(EnumTypeDateApplication periodicite, Guid classeId)
        {
            BusinessResult<List<PeriodePourUtilisation>> result = new BusinessResult<List<PeriodePourUtilisation>> { Value = new List<PeriodePourUtilisation>() };

            BusinessResult<List<PeriodePourUtilisation>> resultPeriodes = null;

            switch (periodicite)
            {
                case EnumTypeDateApplication.Annee:
                case EnumTypeDateApplication.ExerciceFiscal:
                    resultPeriodes = _fournisseurPeriode.ObtenirListePeriodeExerciceDansContexte();
                    result.Merge(resultPeriodes);
                    break;

                case EnumTypeDateApplication.Millesime:
                    resultPeriodes = _fournisseurPeriode.ObtenirListePeriodeMillesimePourClasseId(classeId);
                    result.Merge(resultPeriodes);
                    break;

                case EnumTypeDateApplication.Intervalle:
                    resultPeriodes = _fournisseurPeriode.ObtenirListePeriodeIntervallePourClasseId(classeId);
                    result.Merge(resultPeriodes);
                    break;

                // Periodicities with no list of periods return an empty successful result. The
                // callers then use a single period instead.
                default:
                    return result;
            }

            if (result.IsSuccess)
            {
                // The sort is done in place on the list returned by the provider, latest end date
                // first, the same order as the cache.
                resultPeriodes.Value.Sort(new GenericComparer<PeriodePourUtilisation>((p1, p2) => CompareDates(p2.DateFin, p1.DateFin)));
            }

            // This is reached even when the call above failed, and the provider's value is passed
            // on.
            result.Value = resultPeriodes.Value;

            return result;
        }

        private static int CompareDates(DateTime? permiereDate, DateTime? deuxiemeDate)
        {
            // A missing date counts as later than any real date. This puts open-ended periods at
            // the top of the latest-first sort.
            if (!permiereDate.HasValue && !deuxiemeDate.HasValue)
            {
                return 0;
            }

            if (!permiereDate.HasValue)
            {
                return -1;
            }

            if (!deuxiemeDate.HasValue)
            {
                return 1;
            }

            return DateHelper.ComparesDates(permiereDate, deuxiemeDate, DateComparisonType.DateOnly);
        }

        /// <summary>
        /// Initialise les valeurs du fournisseur de périodes de la classeId sur la période en cours
        /// </summary>
        /// <param name="classeId"></param>
        /// <param name="periodiciteClasse"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        public BusinessResult ValorisePeriodePourClasseId(Guid classeId, EnumTypeDateApplication periodiciteClasse, PeriodePourUtilisation periode)
        {
            BusinessResult result = new BusinessResult();

            // A class with no cache yet first gets its current period, so that rank 0 exists
            // before the requested period is added.
            if (!_cacheInstancesPeriodes.ContainsKey(classeId))
            {
                result.Merge(InitialiserPeriodeEnCoursPourClasse(classeId, periodiciteClasse));
            }

            if (result.IsSuccess)
            {
                // Here the period id must match as well as the dates, unlike the lookup in
                // AjouterInstance.
                PeriodeInstances periodeInstances = _cacheInstancesPeriodes[classeId].Values?.FirstOrDefault(p => p.DateDebut.IsEqualTo(periode.DateDebut, DateComparisonType.DateOnly)
                                                                && p.DateFin.IsEqualTo(periode.DateFin, DateComparisonType.DateOnly) && p.PeriodeInstanceId.IsEqual(periode.PeriodeInstanceId));

                if (periodeInstances == null)
                {
                    periodeInstances = new PeriodeInstances
                    {
                        DateDebut = periode.DateDebut,
                        DateFin = periode.DateFin,
                        PeriodeInstanceId = periode.PeriodeInstanceId,
                        EstValorisee = true
                    };

                    AjouterPeriodeEnCache(classeId, null, periodeInstances);
                }
                else
                {
                    periodeInstances.EstValorisee = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise les valeurs du fournisseur de périodes de la classeId sur la période en cours
        /// </summary>
        /// <param name="classeId"></param>
        /// <param name="periodiciteClasse"></param>
        /// <returns></returns>
        private BusinessResult InitialiserPeriodeEnCoursPourClasse(Guid classeId, EnumTypeDateApplication periodiciteClasse)
        {
            BusinessResult<PeriodePourUtilisation> result = _fournisseurPeriode.ObtenirPeriodeInstanceEnCours(periodiciteClasse);

            if (result.IsSuccess)
            {
                PeriodeInstances periodeInstances = new PeriodeInstances
                {
                    DateDebut = result.Value.DateDebut,
                    DateFin = result.Value.DateFin,
                    PeriodeInstanceId = result.Value.PeriodeInstanceId,
                    EstValorisee = false
                };

                AjouterPeriodeEnCache(classeId, null, periodeInstances);
            }

            return result;
        }

        public List<Guid> ObtenirListeInstancesIdPrecedentes(InstanceClasseMetier instanceEnCours, int rangRelatif, EnumTypeDateApplication periodiciteClasse)
        {
            List<Guid> result = new List<Guid>();

            List<EnumTypeDateApplication> listePeriodeSansRelatif = new List<EnumTypeDateApplication>
                {EnumTypeDateApplication.Permanente, EnumTypeDateApplication.Aucun, EnumTypeDateApplication.Individuelle};

            // Only the current or earlier periods can be asked for, never later ones.
            // Periodicities without relative periods answer only for rang 0.
            if (instanceEnCours == null || rangRelatif > 0 || (listePeriodeSansRelatif.Contains(periodiciteClasse) && rangRelatif != 0))
            {
                return result;
            }

            // A record that is not in the cache has no rank, and the result is an empty list
            // rather than null.
            int? rangAbsoluInstance = ObtenirRangAbsoluInstance(instanceEnCours);
            if (rangAbsoluInstance == null)
            {
                return result;
            }

            Guid classeId = instanceEnCours.ClasseId;
            int rangInstanceAObtenir = rangAbsoluInstance.Value + rangRelatif;

            PeriodeInstances periodeInstances;

            if (_cacheInstancesPeriodes.ContainsKey(classeId) && _cacheInstancesPeriodes[classeId].TryGetValue(rangInstanceAObtenir, out periodeInstances))
            {
                result.AddRange(periodeInstances.ListeIdPeriodiques);
            }

            return result;
        }

        public List<Guid> ObtenirListeInstancesIdAbsolues(Guid classeId, int rangAbsolu)
        {
            // This returns null, not an empty list, when the period is missing or not yet loaded.
            // This lets the caller tell that case apart from a loaded but empty period.
            List<Guid> listeInstancesId = null;

            PeriodeInstances periodeInstances;

            if (_cacheInstancesPeriodes.ContainsKey(classeId) &&
                _cacheInstancesPeriodes[classeId].TryGetValue(rangAbsolu, out periodeInstances))
            {
                if (periodeInstances.EstValorisee)
                {
                    listeInstancesId = new List<Guid>(periodeInstances.ListeIdPeriodiques);
                }
            }

            return listeInstancesId;
        }

        public bool EstPeriodeRelativeValorisee(InstanceClasseMetier instanceEnCours, int rang)
        {
            int? rangAbsoluInstance = ObtenirRangAbsoluInstance(instanceEnCours);
            if (rangAbsoluInstance == null)
            {
                return false;
            }

            Guid classeId = instanceEnCours.ClasseId;
            PeriodeInstances periodeInstances;

            return _cacheInstancesPeriodes.ContainsKey(classeId) && _cacheInstancesPeriodes[classeId].TryGetValue(rangAbsoluInstance.Value + rang, out periodeInstances) &&
                   periodeInstances.EstValorisee;
        }

        public void ValoriserPeriodeRelativePourClasseId(InstanceClasseMetier instanceOrigine, int periodeRelative)
        {
            int? rangAbsoluInstance = ObtenirRangAbsoluInstance(instanceOrigine);

            // The rank is found only when the class is cached, so the indexer cannot throw here.
            // If the rank is null, the lookup is skipped.
            if (rangAbsoluInstance != null && _cacheInstancesPeriodes[instanceOrigine.ClasseId].TryGetValue(rangAbsoluInstance.Value + periodeRelative, out var periode))
            {
                periode.EstValorisee = true;
            }
        }

        public bool EstPeriodeValorisee(Guid classeId, Guid? periodeId)
        {
            bool estPeriodeValorisee = false;

            if (_cacheInstancesPeriodes.ContainsKey(classeId))
            {
                PeriodeInstances p = _cacheInstancesPeriodes[classeId].Values?.FirstOrDefault(x => GuidHelper.IsEqual(x?.PeriodeInstanceId, periodeId));
                if (p != null)
                {
                    estPeriodeValorisee = p.EstValorisee;
                }
            }

            return estPeriodeValorisee;
        }

        public List<Guid> ObtenirListeInstanceClasseMetierPeriodeInstanceId(Guid classeId, Guid? periodeId)
        {
            List<Guid> result = new List<Guid>();

            if (_cacheInstancesPeriodes.ContainsKey(classeId))
            {
                PeriodeInstances p = _cacheInstancesPeriodes[classeId].Values?.FirstOrDefault(x => GuidHelper.IsEqual(x?.PeriodeInstanceId, periodeId));
                if (p != null)
                {
                    result.AddRange(p.ListeIdPeriodiques);
                }
            }

            return result;
        }

        public void SupprimerInstance(Guid classeId, Guid instancePeriodiqueId)
        {
            if (_cacheInstancesPeriodes.TryGetValue(classeId, out Dictionary<int, PeriodeInstances> dico))
            {
                foreach (var kvp in dico)
                {
                    // The id is removed from every period of the class, and the loaded flags are
                    // left as they are.
                    kvp.Value.ListeIdPeriodiques.Remove(instancePeriodiqueId);
                }
            }
        }

        public BusinessResult<PeriodePourUtilisation> ObtenirPeriodeRelativePourInstance(InstanceClasseMetier instance, EnumTypeDateApplication periodicite, Guid classeMetierId, int rang)
        {
            BusinessResult<PeriodePourUtilisation> result = new BusinessResult<PeriodePourUtilisation>();

            int? rangAbsolu = ObtenirRangAbsoluInstance(instance);

            if (rangAbsolu != null)
            {
                // Rank 0 is the record's own period, which the provider returns directly by id.
                if (rang == 0)
                {
                    result.MergeAll(_fournisseurPeriode.ObtenirPeriode(instance.PeriodeInstanceId, periodicite));
                }
                else
                {
                    // Ranks before the reference are negative, and the sorted list starts at the
                    // latest period. The absolute value therefore becomes the list index. For
                    // example, absolute rank 0 with rang -1 gives index 1. This matches the cache
                    // only while the reference sits at index 0 of the sorted list.
                    int valeurIndexAObtenir = System.Math.Abs(rangAbsolu.Value + rang);

                    var resPeriodes = ObtenirListePeriodesTriees(periodicite, classeMetierId);
                    result.Merge(resPeriodes);
                    if (result.IsSuccess && !resPeriodes.Value.IsNullOrEmpty())
                    {
                        // If the index is past the end of the list, ElementAtOrDefault returns
                        // null and no error is raised.
                        result.Value = resPeriodes.Value.ElementAtOrDefault(valeurIndexAObtenir);
                    }
                }
            }
            return result;
        }

        public int? ObtenirRangAbsoluInstance(InstanceClasseMetier instanceCherchee)
        {
            int? result = null;
            Guid classeId = instanceCherchee.ClasseId;

            if (_cacheInstancesPeriodes.ContainsKey(classeId))
            {
                // The rank is found by searching each period for the record's id. If an id is
                // listed in two periods, the first one found is used.
                var kvp = _cacheInstancesPeriodes[classeId].FirstOrDefault(x => x.Value.ListeIdPeriodiques.Contains(instanceCherchee.InstanceClasseMetierPeriodeInstanceId));

                if (kvp.Value != null)
                {
                    result = kvp.Key;
                }
            }

            return result;
        }
    }
}

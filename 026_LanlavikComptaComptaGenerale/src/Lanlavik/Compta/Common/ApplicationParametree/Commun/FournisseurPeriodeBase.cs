using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur des périodes de l'application paramétrée pour un contexte : période en cours par type de date
    /// d'application, périodes des exercices, des millésimes et des intervalles par classe, instances de classes
    /// métier par période. Les réponses sont gardées en cache jusqu'à l'invalidation ou au changement de contexte ;
    /// les classes dérivées fournissent l'accès aux données (client : service WCF).
    /// </summary>
    public abstract class FournisseurPeriodeBase
    {
        #region Attributs

        private ContextePourFormuleOuValeur _contexte;

        /// <summary>
        /// Période en cours par type de date d'application.
        /// </summary>
        private Dictionary<EnumTypeDateApplication, PeriodePourUtilisation> _cachePeriodeEnCours = new Dictionary<EnumTypeDateApplication, PeriodePourUtilisation>();

        /// <summary>
        /// Périodes par type de date d'application (null tant qu'elles ne sont pas chargées).
        /// </summary>
        private Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>> _cacheListePeriode;

        /// <summary>
        /// Périodes des millésimes par identifiant de classe.
        /// </summary>
        private Dictionary<Guid, List<PeriodePourUtilisation>> _cachePeriodeMillesime = new Dictionary<Guid, List<PeriodePourUtilisation>>();

        /// <summary>
        /// Périodes des intervalles par identifiant de classe.
        /// </summary>
        private Dictionary<Guid, List<PeriodePourUtilisation>> _cachePeriodeIntervalle = new Dictionary<Guid, List<PeriodePourUtilisation>>();

        /// <summary>
        /// Par période instance (Guid.Empty pour l'absence de période), les identifiants des instances périodiques par classe.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, List<Guid>>> _cacheInstancesParPeriode = new Dictionary<Guid, Dictionary<Guid, List<Guid>>>();

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="contexte">Le contexte.</param>
        protected FournisseurPeriodeBase(ContextePourFormuleOuValeur contexte)
        {
            _contexte = contexte;
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Le contexte du fournisseur.
        /// </summary>
        public ContextePourFormuleOuValeur Contexte
        {
            get { return _contexte; }
        }

        #endregion Propriétés

        #region Méthodes abstraites

        /// <summary>
        /// Obtient, pour une période (null : sans période), les identifiants des instances périodiques par classe.
        /// </summary>
        protected abstract BusinessResult<Dictionary<Guid, List<Guid>>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(Guid? periodeId, Guid dossierId, int domaineId);

        /// <summary>
        /// Obtient la période instance de chacun des exercices.
        /// </summary>
        protected abstract BusinessResult<Dictionary<Guid, Guid>> ObtenirListePeriodeExercice(List<Guid> listeExerciceId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les périodes d'intervalle des classes jusqu'à la date limite.
        /// </summary>
        protected abstract BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeIntervallePourClasseId(IEnumerable<Guid> listeClasseId, DateTime dateLimite, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les périodes de millésime des classes jusqu'au millésime limite.
        /// </summary>
        protected abstract BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeMillesimePourClasseId(IEnumerable<Guid> listeClasseId, int millesimeLimite, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient ou ajoute la période instance du contexte pour le type de date d'application.
        /// </summary>
        protected abstract BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(EnumTypeDateApplication typeDateAppli, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient la période d'une période instance.
        /// </summary>
        protected abstract BusinessResult<PeriodePourUtilisation> ObtenirPeriode(Guid? periodeInstanceId, EnumTypeDateApplication typeDateApplication, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient ou ajoute la période instance de l'exercice.
        /// </summary>
        protected abstract BusinessResult<PeriodePourUtilisation> ObtenirOuAjouterPeriodeInstanceExercice(Guid exerciceId, ContextePourFormuleOuValeur contexte);

        /// <summary>
        /// Obtient les périodes instances du contexte pour chacun des types de date d'application.
        /// </summary>
        protected abstract BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> ObtenirListePeriode(ContextePourFormuleOuValeur contexte);

        #endregion Méthodes abstraites

        #region Méthodes

        /// <summary>
        /// Change le contexte : les périodes en cours et les périodes du contexte sont rechargées ; les périodes par
        /// classe le sont si leur borne (millésime, date de fin de période) change, les instances par période si le
        /// dossier ou le domaine change.
        /// </summary>
        /// <param name="contexte">Le nouveau contexte.</param>
        public void ModifierContext(ContextePourFormuleOuValeur contexte)
        {
            ContextePourFormuleOuValeur ancien = _contexte;
            _contexte = contexte;

            _cachePeriodeEnCours.Clear();
            _cacheListePeriode = null;

            if (ancien == null || contexte == null || ancien.Millesime != contexte.Millesime)
                _cachePeriodeMillesime.Clear();
            if (ancien == null || contexte == null || ancien.DateFinPeriode != contexte.DateFinPeriode)
                _cachePeriodeIntervalle.Clear();
            if (ancien == null || contexte == null || ancien.DossierId != contexte.DossierId || ancien.DomaineId != contexte.DomaineId)
                _cacheInstancesParPeriode.Clear();
        }

        /// <summary>
        /// Vide tous les caches.
        /// </summary>
        public void InvaliderCache()
        {
            _cachePeriodeEnCours.Clear();
            _cacheListePeriode = null;
            _cachePeriodeMillesime.Clear();
            _cachePeriodeIntervalle.Clear();
            _cacheInstancesParPeriode.Clear();
        }

        /// <summary>
        /// Vide les caches des classes données (périodes et instances par période).
        /// </summary>
        /// <param name="listeClasseMetierId">Les identifiants des classes.</param>
        public void ViderCachePourListeClasse(IEnumerable<Guid> listeClasseMetierId)
        {
            if (listeClasseMetierId == null)
                return;

            foreach (Guid classeMetierId in listeClasseMetierId)
            {
                _cachePeriodeMillesime.Remove(classeMetierId);
                _cachePeriodeIntervalle.Remove(classeMetierId);
                foreach (Dictionary<Guid, List<Guid>> instancesParClasse in _cacheInstancesParPeriode.Values)
                {
                    instancesParClasse.Remove(classeMetierId);
                }
            }
        }

        /// <summary>
        /// Copie les caches d'un autre fournisseur ; les listes sont dupliquées, les deux fournisseurs restent indépendants.
        /// </summary>
        /// <param name="source">Le fournisseur source.</param>
        public void ClonerCaches(FournisseurPeriodeBase source)
        {
            if (source == null)
                return;

            _cachePeriodeEnCours = new Dictionary<EnumTypeDateApplication, PeriodePourUtilisation>(source._cachePeriodeEnCours);
            _cacheListePeriode = source._cacheListePeriode == null ? null
                : source._cacheListePeriode.ToDictionary(kvp => kvp.Key, kvp => new List<PeriodePourUtilisation>(kvp.Value));
            _cachePeriodeMillesime = source._cachePeriodeMillesime.ToDictionary(kvp => kvp.Key, kvp => new List<PeriodePourUtilisation>(kvp.Value));
            _cachePeriodeIntervalle = source._cachePeriodeIntervalle.ToDictionary(kvp => kvp.Key, kvp => new List<PeriodePourUtilisation>(kvp.Value));
            _cacheInstancesParPeriode = source._cacheInstancesParPeriode.ToDictionary(kvp => kvp.Key,
                kvp => kvp.Value.ToDictionary(kvpClasse => kvpClasse.Key, kvpClasse => new List<Guid>(kvpClasse.Value)));
        }

        /// <summary>
        /// Obtient la période en cours du contexte pour le type de date d'application ; la période instance est créée
        /// si elle n'existe pas. Null pour un type sans période.
        /// </summary>
        /// <param name="typeDateApplication">Le type de date d'application (périodicité de la classe).</param>
        /// <returns>La période en cours.</returns>
        public BusinessResult<PeriodePourUtilisation> ObtenirPeriodeInstanceEnCours(EnumTypeDateApplication typeDateApplication)
        {
            BusinessResult<PeriodePourUtilisation> result = new BusinessResult<PeriodePourUtilisation>();

            if (typeDateApplication == EnumTypeDateApplication.Neant || typeDateApplication == EnumTypeDateApplication.Aucun
                || typeDateApplication == EnumTypeDateApplication.NonDefinit)
            {
                return result;
            }

            PeriodePourUtilisation periode;
            if (_cachePeriodeEnCours.TryGetValue(typeDateApplication, out periode))
            {
                result.Value = periode;
                return result;
            }

            BusinessResult<PeriodePourUtilisation> resultPeriode = ObtenirOuAjouterPeriodeInstancePourTypeDateApplication(typeDateApplication, _contexte);
            result.Merge(resultPeriode);
            if (result.IsSuccess)
            {
                _cachePeriodeEnCours[typeDateApplication] = resultPeriode.Value;
                result.Value = resultPeriode.Value;
            }

            return result;
        }

        /// <summary>
        /// Obtient la période d'une période instance : parmi les périodes du contexte, sinon depuis la source de données.
        /// Sans période instance, la période en cours du type.
        /// </summary>
        /// <param name="periodeInstanceId">L'identifiant de la période instance.</param>
        /// <param name="typeDateApplication">Le type de date d'application.</param>
        /// <returns>La période.</returns>
        public BusinessResult<PeriodePourUtilisation> ObtenirPeriode(Guid? periodeInstanceId, EnumTypeDateApplication typeDateApplication)
        {
            if (periodeInstanceId == null)
                return ObtenirPeriodeInstanceEnCours(typeDateApplication);

            BusinessResult<PeriodePourUtilisation> result = new BusinessResult<PeriodePourUtilisation>();

            BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> listePeriode = ChargerListePeriode();
            result.Merge(listePeriode);
            if (!result.IsSuccess)
                return result;

            List<PeriodePourUtilisation> periodesDuType;
            PeriodePourUtilisation periode = null;
            if (listePeriode.Value.TryGetValue(typeDateApplication, out periodesDuType))
                periode = periodesDuType.FirstOrDefault(p => p.PeriodeInstanceId == periodeInstanceId);

            if (periode == null)
            {
                BusinessResult<PeriodePourUtilisation> resultPeriode = ObtenirPeriode(periodeInstanceId, typeDateApplication, _contexte);
                result.Merge(resultPeriode);
                if (!result.IsSuccess)
                    return result;

                periode = resultPeriode.Value;
                if (periode != null)
                {
                    if (periodesDuType == null)
                    {
                        periodesDuType = new List<PeriodePourUtilisation>();
                        listePeriode.Value.Add(typeDateApplication, periodesDuType);
                    }
                    periodesDuType.Add(periode);
                }
            }

            result.Value = periode;
            return result;
        }

        /// <summary>
        /// Obtient les périodes des exercices du contexte.
        /// </summary>
        /// <returns>Les périodes (nouvelle liste).</returns>
        public BusinessResult<List<PeriodePourUtilisation>> ObtenirListePeriodeExerciceDansContexte()
        {
            BusinessResult<List<PeriodePourUtilisation>> result = new BusinessResult<List<PeriodePourUtilisation>>();

            BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> listePeriode = ChargerListePeriode();
            result.Merge(listePeriode);
            if (!result.IsSuccess)
                return result;

            List<PeriodePourUtilisation> periodesExercice = new List<PeriodePourUtilisation>();
            foreach (EnumTypeDateApplication typeExercice in new[] { EnumTypeDateApplication.ExerciceDebut, EnumTypeDateApplication.ExerciceFin })
            {
                List<PeriodePourUtilisation> periodesDuType;
                if (listePeriode.Value.TryGetValue(typeExercice, out periodesDuType))
                {
                    periodesExercice.AddRange(periodesDuType.Where(p => !periodesExercice.Any(dejaPresente => dejaPresente.PeriodeInstanceId == p.PeriodeInstanceId)));
                }
            }

            result.Value = periodesExercice;
            return result;
        }

        /// <summary>
        /// Obtient les périodes de millésime de la classe, jusqu'au millésime du contexte.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <returns>Les périodes (nouvelle liste).</returns>
        public BusinessResult<List<PeriodePourUtilisation>> ObtenirListePeriodeMillesimePourClasseId(Guid classeMetierId)
        {
            return ObtenirListePeriodePourClasse(ObtenirListePeriodeMillesimePourClasseId(new List<Guid> { classeMetierId }), classeMetierId);
        }

        /// <summary>
        /// Charge les périodes de millésime des classes, jusqu'au millésime du contexte.
        /// </summary>
        /// <param name="listeClasseMetierId">Les identifiants des classes.</param>
        /// <returns>Les périodes par classe.</returns>
        public BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeMillesimePourClasseId(List<Guid> listeClasseMetierId)
        {
            return ChargerPeriodesParClasse(_cachePeriodeMillesime, listeClasseMetierId,
                classesACharger => ObtenirListePeriodeMillesimePourClasseId(classesACharger, _contexte.Millesime, _contexte));
        }

        /// <summary>
        /// Obtient les périodes d'intervalle de la classe, jusqu'à la date de fin de période du contexte.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <returns>Les périodes (nouvelle liste).</returns>
        public BusinessResult<List<PeriodePourUtilisation>> ObtenirListePeriodeIntervallePourClasseId(Guid classeMetierId)
        {
            return ObtenirListePeriodePourClasse(ObtenirListePeriodeIntervallePourClasseId(new List<Guid> { classeMetierId }), classeMetierId);
        }

        /// <summary>
        /// Charge les périodes d'intervalle des classes, jusqu'à la date de fin de période du contexte.
        /// </summary>
        /// <param name="listeClasseMetierId">Les identifiants des classes.</param>
        /// <returns>Les périodes par classe.</returns>
        public BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ObtenirListePeriodeIntervallePourClasseId(List<Guid> listeClasseMetierId)
        {
            return ChargerPeriodesParClasse(_cachePeriodeIntervalle, listeClasseMetierId,
                classesACharger => ObtenirListePeriodeIntervallePourClasseId(classesACharger, _contexte.DateFinPeriode, _contexte));
        }

        /// <summary>
        /// Obtient les identifiants des instances périodiques de la classe pour une période instance.
        /// </summary>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <param name="periodeInstanceId">L'identifiant de la période instance (null : sans période).</param>
        /// <returns>Les identifiants (nouvelle liste, vide si la classe n'a pas d'instance sur la période).</returns>
        public BusinessResult<List<Guid>> ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(Guid classeMetierId, Guid? periodeInstanceId)
        {
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();

            Guid cle = periodeInstanceId ?? Guid.Empty;
            Dictionary<Guid, List<Guid>> instancesParClasse;
            if (!_cacheInstancesParPeriode.TryGetValue(cle, out instancesParClasse))
            {
                BusinessResult<Dictionary<Guid, List<Guid>>> resultInstances = ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourPeriodeId(periodeInstanceId, _contexte.DossierId, _contexte.DomaineId);
                result.Merge(resultInstances);
                if (!result.IsSuccess)
                    return result;

                instancesParClasse = resultInstances.Value ?? new Dictionary<Guid, List<Guid>>();
                _cacheInstancesParPeriode[cle] = instancesParClasse;
            }

            List<Guid> listeInstanceId;
            result.Value = instancesParClasse.TryGetValue(classeMetierId, out listeInstanceId) && listeInstanceId != null
                ? new List<Guid>(listeInstanceId)
                : new List<Guid>();
            return result;
        }

        /// <summary>
        /// Charge une fois les périodes du contexte par type de date d'application.
        /// </summary>
        private BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> ChargerListePeriode()
        {
            BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> result = new BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>>();
            if (_cacheListePeriode == null)
            {
                BusinessResult<Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>> resultListe = ObtenirListePeriode(_contexte);
                result.Merge(resultListe);
                if (!result.IsSuccess)
                    return result;

                _cacheListePeriode = resultListe.Value == null
                    ? new Dictionary<EnumTypeDateApplication, List<PeriodePourUtilisation>>()
                    : resultListe.Value.ToDictionary(kvp => kvp.Key, kvp => kvp.Value ?? new List<PeriodePourUtilisation>());
            }

            result.Value = _cacheListePeriode;
            return result;
        }

        /// <summary>
        /// Charge dans le cache les périodes des classes qui n'y sont pas encore, et retourne celles des classes demandées.
        /// </summary>
        private static BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> ChargerPeriodesParClasse(Dictionary<Guid, List<PeriodePourUtilisation>> cache,
            List<Guid> listeClasseMetierId, Func<List<Guid>, BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>>> chargement)
        {
            BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> result = new BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>>();
            List<Guid> listeClasse = listeClasseMetierId == null ? new List<Guid>() : listeClasseMetierId.Distinct().ToList();

            List<Guid> classesACharger = listeClasse.Where(classeId => !cache.ContainsKey(classeId)).ToList();
            if (classesACharger.Count > 0)
            {
                BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> resultChargement = chargement(classesACharger);
                result.Merge(resultChargement);
                if (!result.IsSuccess)
                    return result;

                foreach (Guid classeId in classesACharger)
                {
                    List<PeriodePourUtilisation> periodes = null;
                    if (resultChargement.Value != null)
                        resultChargement.Value.TryGetValue(classeId, out periodes);
                    cache[classeId] = periodes ?? new List<PeriodePourUtilisation>();
                }
            }

            result.Value = listeClasse.ToDictionary(classeId => classeId, classeId => cache[classeId]);
            return result;
        }

        /// <summary>
        /// Copie des périodes d'une classe depuis le résultat d'un chargement par classe.
        /// </summary>
        private static BusinessResult<List<PeriodePourUtilisation>> ObtenirListePeriodePourClasse(BusinessResult<Dictionary<Guid, List<PeriodePourUtilisation>>> resultParClasse, Guid classeMetierId)
        {
            BusinessResult<List<PeriodePourUtilisation>> result = new BusinessResult<List<PeriodePourUtilisation>>();
            result.Merge(resultParClasse);
            if (result.IsSuccess)
                result.Value = new List<PeriodePourUtilisation>(resultParClasse.Value[classeMetierId]);

            return result;
        }

        #endregion Méthodes
    }
}

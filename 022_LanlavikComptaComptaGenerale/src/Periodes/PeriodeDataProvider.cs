using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Fournisseur de données de Period.
    /// </summary>
    public class PeriodeDataProvider : BusinessDataProviderBase
    {
        #region Constantes

        private static BusinessDataProviderDescription<PeriodeDataProvider> _description = new BusinessDataProviderDescription<PeriodeDataProvider>(ObjectScope.Private);

        /// <summary>
        /// Gets la description de fournisseur de données des Period.
        /// </summary>
        public static BusinessDataProviderDescription<PeriodeDataProvider> Description
        {
            get { return _description; }
        }

        private static ParalleleFullCacheDescription<Guid, Periode, Guid> _periodeParalleleFullCacheDescription = new ParalleleFullCacheDescription<Guid, Periode, Guid>(ObjectScope.Private, ChargerListePeriodeParalleleFullCache);
        
        /// <summary>
        /// Cache parallèle pour la liste des Periodes
        /// </summary>
        private ParalleleFullCache<Guid, Periode, Guid> ParalleleFullCachePeriode
        {
            get { return InstanceFor(_periodeParalleleFullCacheDescription); }
        }

        /// <summary>
        /// Charger la liste des périodes du dossier en cache parallèle
        /// </summary>
        private static BusinessResult<List<Periode>> ChargerListePeriodeParalleleFullCache(ParalleleCallBackEventArgs<Guid> e)
        {
            // The loader runs outside the caller's service context, so it first takes the main
            // singleton's configuration; without that the service call could use a different
            // configuration than the UI thread.
            ServiceModel.ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // Periods are loaded with their visa; every lookup in this class reads
            // from this single cached list, keyed by file identifier.
            return ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(e.Parameter, NiveauContenuPeriode.InfoVisa);
        }
        #endregion

        #region Lancement tâche asynchrone de préchargement du cache pour la liste des périodes du dossier 
        /// <summary>
        /// Asynchrone - Charger la liste des periodes du dossier. Elle sera stockée en cache.
        /// </summary>
        /// <param name="dossierId"></param>
        public void ChargerListePeriodeAsync(Guid dossierId)
        {
            // lancement du préchargement asynchrone du cache
            ParalleleFullCachePeriode.PreloadAsync(dossierId);
        }

        #endregion

        #region Invalider cache
        /// <summary> Invalider le cache des Periodes </summary>
        public void InvaliderCachePeriode()
        {
            ParalleleFullCachePeriode.Clear();
        }

        #endregion

        /// <summary>
        ///  NoUsePPL sauf si serv.  
        /// Charger la list des périodes pour le dossier et le domaine en cours.
        /// On peut spécifier si on veut récuperer juste les périodes correspondant
        ///  aux situations analytiques valides 
        /// Il est STRICTEMENT interdit d'appeler cette méthode en dehors de Centre Compta. En revanche, cette méthode peut être utilisée avec un domaineId différent s'il est renseigné.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine. Renseigner 0 pour le domaine en cours.</param>
        /// <param name="estFiltreSituAna">Si true on ne ramene que
        /// les situations analytiques correspondant à une bilan analytique </param>
        /// <returns>IServiceResult.Value contient la liste des Période.
        /// Null si aucune ou une erreur fonctionnelle ou technique.</returns>
        public BusinessResult<List<Periode>> ChargerListePeriode(int domaineId, Guid dossierId, bool estFiltreSituAna)
        {
            // Filtering starts from the cached list of the file; when the cached call fails, the
            // result is returned unfiltered with its errors.
            BusinessResult<List<Periode>> br = ChargerListePeriode(dossierId);
            if (br.IsSuccess && estFiltreSituAna && !br.Value.IsNullOrEmpty())
            {
                // The analytical statements are asked of the service with the domain given here,
                // while the period list itself always comes from the cache for the file.
                var brListeSituationsAna = ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.ChargerListeSituationsBalAna(domaineId, dossierId);
                br.Merge(brListeSituationsAna);
                // If the service returns no analytical statement, or the merge made the result
                // fail, the value becomes an empty list rather than the unfiltered periods.
                if (br.IsSuccess && !brListeSituationsAna.Value.IsNullOrEmpty())
                {
                    // A period is kept only when it is an interim statement, harmonised, and its
                    // identifier appears in the analytical statement list; all three conditions
                    // must hold.
                    var lprd = br.Value.Where(periode => periode.EstSituation && periode.EstHarmonisation &&
                        brListeSituationsAna.Value.Any(situ => situ.IsEqual(periode.Id))).ToList();
                    br.Value = lprd;
                }
                else br.Value = new List<Periode>();
            }

            return br;
        }

        /// <summary>
        /// Charger la list des périodes pour le dossier.
        /// </summary>
        /// <returns>IServiceResult.Value contient la liste des Périodes.
        /// Null si aucune ou une erreur fonctionnelle ou technique.</returns>
        public BusinessResult<List<Periode>> ChargerListePeriode(Guid dossierId)
        {
            // Value starts as an empty list so callers can read Count even when the cache returns
            // no values; on failure the value stays this empty list.
            BusinessResult<List<Periode>> br = new BusinessResult<List<Periode>>
            {
                Value = new List<Periode>()
            };

            BusinessResult<IEnumerable<Periode>> brPeriodeDossier = ParalleleFullCachePeriode.Values(dossierId);

            br.Merge(brPeriodeDossier);
            if (br.IsSuccess)
            {
                if (brPeriodeDossier.Value != null)
                {
                    // ToList makes a new list, so callers that call RemoveAll on it leave the
                    // cached set untouched.
                    br.Value = brPeriodeDossier.Value.ToList();
                }
            }

            return br;
        }
        /// <summary>
        /// Charger la list des périodes pour le dossier en cours seules les situations sont ramenées.
        /// </summary>
        /// <returns>IServiceResult.Value contient la liste des Période.not null sauf erreur fonctionnelle ou technique.</returns>
        public BusinessResult<List<Periode>> ChargerListePeriodeSituation(Guid dossierId)
        {
            BusinessResult<List<Periode>> br = ChargerListePeriode(dossierId);
            //se limiter aux situations.
            if (br.IsSuccess && br.Value.Count > 0)
            {
                // On supprime les periodes qui ne sont pas des situations
                br.Value.RemoveAll(p => !p.EstSituation);
            }

            return br;
        }

        // EV 260339 -> spéci Arrivée en situation 
        ///<summary>
        ///  Viser les Situations: il doit exister une periode de situation pere  avec pour  état ouverture (non brouillart)
        /// devra servir pour viser seulement les situations et arrivée en situation
        /// </summary>
        public BusinessResult<Periode> ChargerPeriodeSituationCalculOuverte(Guid dossierId)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();
            BusinessResult<List<Periode>> brs = ChargerListePeriodeSituation(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && !brs.Value.IsNullOrEmpty())
            {
                foreach (Periode pd in brs.Value)
                {
                    // The first match in list order wins; if several open, calculated interim
                    // statements exist, only the first is returned and Value stays null when none
                    // matches.
                    if (pd.EstSituation && pd.EtatPeriodeId == EtatPeriode.Ouverte
                        && pd.ModeAlimentationSituId == ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation.Calcul)
                    {
                        br.Value = pd;
                        break;
                    }
                }
            }
            return br;
        }


        /// <summary>
        /// Indique s'il existe une période de situation de l'exercice dont la date de fin est antérieure ou égale à la date donnée.
        /// </summary>
        public BusinessResult<bool> ExistePeriodeSituationPourExerciceDtFin(Guid dossierId, Guid exerciceId, DateTime dateFin)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            BusinessResult<List<Periode>> brs = ChargerListePeriodeSituation(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && !brs.Value.IsNullOrEmpty())
            {
                foreach (Periode pd in brs.Value)
                {
                    // The end date comparison is inclusive by day: a statement ending on the given
                    // day counts, for example end 31/03 against date 31/03 gives true.
                    if (pd.ExerciceId.IsEqual(exerciceId) && pd.DtFin.IsLessThanOrEqualTo(dateFin, DateComparisonType.DateOnly))
                    {
                        br.Value = true;
                        break;
                    }
                }
            }
            return br;
        }


        /// <summary>
        /// Charger la list des périodes pour le dossier et l'exercice donnés
        /// </summary>
        /// <returns>IServiceResult.Value contient la liste des Période ou null en cas d'erreur fonctionnelle ou technique.</returns>
        public BusinessResult<List<Periode>> ChargerListePeriodeExercice(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<List<Periode>> br = ChargerListePeriode(dossierId);
            if (br.IsSuccess && br.Value.Count > 0)
            {
                // On supprime les periodes qui ne sont pas de l'exercice
                br.Value.RemoveAll(p => !p.ExerciceId.IsEqual(exerciceId));
            }
            return br;
        }


        /// <summary>
        /// Charger la période d'un exercice , à l'exclusion des situations.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <returns>
        /// Value null si Aucun periode trouvée ou différentes de 1
        /// </returns>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();

            BusinessResult<List<Periode>> brs = ChargerListePeriode(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && brs.Value.Count > 0)
            {
                // Selection of the single non-interim period of the fiscal year is left to
                // PeriodeRules; Value stays null when the list is empty.
                br.Value = PeriodeRules.ObtenirPeriodeExerciceHorsSitu(exerciceId, brs.Value);
            }
            return br;
        }

        /// <summary>
        /// Obtenir la periodeHorsSituation  dont la date de fin est donnée en paramètre.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="dateDansExercice">Date de fin de la période demandée.</param>
        /// <returns>
        /// </returns>
        public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituationParDate(Guid dossierId, DateTime dateDansExercice)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();
            BusinessResult<List<Periode>> brs = ChargerListePeriode(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && brs.Value.Count > 0)
            {
                // First try an exact match on the end date, time of day included, among
                // non-interim periods.
                br.Value = brs.Value.Find(p => dateDansExercice.CompareTo(p.DtFin) == 0 && !p.EstSituation);
                // Autrement avec un bilan masse cela ne fonctionne pas. à écarter...
                if (br.Value == null)
                {
                    // pour le cas d'un bilan théorique de début. Les situat est à la meme date de fin que la periodeHS 
                    // de l'exercice suivant. On ne devrait garder que la periodHS de dateDansEXo.
                    FiltreExercice filExo = new FiltreExercice { DossierId = dossierId };
                    // Fallback: find the fiscal year containing the date and take its non-interim
                    // period. This covers an opening statement sharing its end date with the next
                    // year's period.
                    BusinessResult<Exercice> brEXo = InstanceFor(ExerciceDataProvider.Description).ChargerExerciceParDate(filExo, dateDansExercice);
                    br.Merge(brEXo);
                    if (br.IsSuccess && brEXo.Value != null)
                    {
                        br.Value = brs.Value.Find(p =>
                           p.ExerciceId.IsEqual(brEXo.Value.Id) && !p.EstSituation
                            );
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Trouver une période à partir de son id.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="periodeId">L'id de la période.</param>
        /// <returns></returns>
        public BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();

            BusinessResult<List<Periode>> brs = ChargerListePeriode(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && brs.Value.Count > 0)
            {
                br.Value = brs.Value.Find(p => periodeId.IsEqual(p.Id));
            }
            return br;
        }

        /// <summary>
        /// Charger la période à partir de sa date de fin.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Periode> ChargerPeriodeParDtFin(Guid dossierId, DateTime dateFin)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();

            BusinessResult<List<Periode>> brs = ChargerListePeriode(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && brs.Value.Count > 0)
            {
                // DateTime.Equals compares ticks, so an end date carrying a time part will not
                // match a date at midnight.
                br.Value = brs.Value.Find(p => DateTime.Equals(p.DtFin, dateFin));
            }
            return br;
        }

        /// <summary>
        /// Récuperer la periode de situation Harmonisée dont la date de fin est donnée.
        /// </summary>
        /// <param name="dateFin">La date de fin de la période souhaitée.</param>
        /// <returns></returns>
        public BusinessResult<Periode> ObtenirSituationHarmoADateFin(Guid dossierId, DateTime dateFin)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();

            BusinessResult<List<Periode>> brs = ChargerListePeriode(dossierId);
            br.Merge(brs);
            if (br.IsSuccess && brs.Value.Count > 0)
            {
                // Picking the harmonised statement for the date is left to PeriodeRules.
                br.Value = PeriodeRules.ObtenirSituationHarmoADateFin(brs.Value, dateFin);
            }
            return br;
        }

        /// <summary>Retrouver la situation précédente ou suivante d'une situation.
        /// La situation recherchée se trouve à la date de fin de la situation donnée, moins ou plus un an.
        /// </summary>
        private BusinessResult<Periode> ObtenirSituationPrecedenteOuSuivante(Guid dossierId, DateTime situationDateFin, bool estSuivante)
        {
            BusinessResult<Periode> br = new BusinessResult<Periode>();

            BusinessResult<List<Periode>> brPeriodesSituations = ChargerListePeriodeSituation(dossierId);
            br.Merge(brPeriodesSituations);
            // Only the interim statement list is checked here; when that load fails, Value stays
            // null.
            if (brPeriodesSituations.IsSuccess)
            {
                DateTime dateSituationVoulue;
                if (estSuivante)
                {
                    // AddYears keeps day and month; from 29 February it gives 28 February, so a
                    // leap-year end date can land one day off the wanted statement.
                    dateSituationVoulue = situationDateFin.AddYears(1);
                }
                else
                {
                    dateSituationVoulue = situationDateFin.AddYears(-1);
                }
                // Matching is by calendar day, so time parts of the end dates are ignored; null
                // when no statement sits exactly one year away.
                var situation = brPeriodesSituations.Value.Find(p => p.DtFin.IsEqualTo(dateSituationVoulue, DateComparisonType.DateOnly));
                br.Value = situation;
            }
            return br;
        }

        /// <summary>
        /// Recupere la situation precedente à partir de sa date de fin
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Periode> ObtenirSituationPrecedente(Guid dossierId, DateTime situationDateFin)
        {
            return ObtenirSituationPrecedenteOuSuivante(dossierId, situationDateFin, false);
        }

        /// <summary>
        /// Recupere la situation suivante à partir de sa date de fin
        /// </summary>
        /// <returns></returns>
        public BusinessResult<Periode> ObtenirSituationSuivante(Guid dossierId, DateTime situationDateFin)
        {
            return ObtenirSituationPrecedenteOuSuivante(dossierId, situationDateFin, true);
        }

        /// <summary>
        /// La période modifiée est mise à jour dans le cache des périodes (avec InvalidateCachePeriode() il y a un pb de temporalité
        /// si déclenché d'un autre client : rechargement lent).
        /// </summary>
        public void ModifierPeriodeDansCache(Periode periode)
        {
            // Remove then re-add replaces the cached entry in place instead of clearing the whole
            // cache, which would force a slow reload when the change comes from another client.
            // Add alone could leave a duplicate.
            ParalleleFullCachePeriode.RemoveByTechnicalKey(periode.Id);
            ParalleleFullCachePeriode.Add(periode);
        }
    }
}

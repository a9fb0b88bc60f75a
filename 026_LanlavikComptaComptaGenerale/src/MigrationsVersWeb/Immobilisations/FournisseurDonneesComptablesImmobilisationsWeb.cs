/*
 * Gathers, across several fiscal years, the accounts that fall inside an account interval. It
 * calls the supplied loader once per year with its file id and year id, keeps only the accounts
 * that IntervalleRules accepts, and merges every loader result into one BusinessResult. Loading
 * stops at the first failure.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class FournisseurDonneesComptablesImmobilisationsWeb : IFournisseurDonneesComptablesImmobilisationsWeb
    {
        /// <summary>
        /// Récupère, pour chaque exercice, les comptes compris dans l'intervalle
        /// </summary>
        /// <param name="intervalleCompte">L'intervalle compte</param>
        /// <param name="listeExercice">liste d'exercices</param>
        /// <param name="chargerListeCompte">Le chargeur de comptes</param>
        /// <returns>Le résultat</returns>
        public BusinessResult<List<Compte>> ChargerListeCompteSelonIntervalle(IntervalleCompte intervalleCompte, List<Exercice> listeExercice, Func<Guid, Guid, BusinessResult<IEnumerable<Compte>>> chargerListeCompte)
        {
            var brRetour = new BusinessResult<List<Compte>>
            {
                Value = new List<Compte>()
            };
            foreach (var exercice in listeExercice)
            {
                var result = chargerListeCompte(exercice.DossierId, exercice.Id);
                brRetour.Merge(result);
                // The check uses the merged result, not just this year's. Successful years with a
                // null or empty list add nothing. The first failure stops the loop but keeps the
                // accounts already gathered.
                if (brRetour.IsSuccess && result.Value.IsNotNullOrEmpty())
                {
                    // Keeps only the accounts that EstDansIntervalle accepts for the given
                    // interval, then appends them to the accumulated list.
                    brRetour.Value.AddRange(result.Value.ToList().FindAll(c => IntervalleRules.EstDansIntervalle(c, intervalleCompte)).ToList());
                }
                else if (!brRetour.IsSuccess)
                {
                    break;
                }
            }
            return brRetour;
        }
    }
}

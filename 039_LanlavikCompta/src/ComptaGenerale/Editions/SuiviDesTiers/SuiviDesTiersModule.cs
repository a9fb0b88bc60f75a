/*
 * Sets up the criteria for the third-party follow-up report. On initialisation it loads the last
 * open fiscal year of the current dossier and derives the reference date from it. Default criteria
 * come from a shared rules helper. Both paths load through the entry data provider and hand the
 * business result to CheckBusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    public class SuiviDesTiersModule : TypeEditionModuleBase<SuiviDesTiersModule, CriteresEditionSuiviDesTiers, CriteresEditionSuiviDesTiersView>
    {
        public override void InitialiserCriteres(CriteresEditionBase criteres, bool defaut, bool majCacheEtat)
        {
            base.InitialiserCriteres(criteres, defaut, majCacheEtat);

            // Only CriteresEditionSuiviDesTiers get a reference date; any other criteria type
            // keeps what the base initialisation set.
            if (criteres != null && (criteres as CriteresEditionSuiviDesTiers) != null)
            {
                BusinessResult<Exercice> exerciceResult
                    = InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription)
                    .ChargerDernierExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                // The reference date is the earlier of the year's end and today: a year that ended
                // before today gives its end date, and a year still running gives today.
                if (exerciceResult.IsSuccess && (exerciceResult.Value != null))
                {
                    (criteres as CriteresEditionSuiviDesTiers).DateReference
                        = exerciceResult.Value.DtFin.IsLessThan(System.DateTime.Today)
                        ? exerciceResult.Value.DtFin
                        : System.DateTime.Today;
                }
                // The check runs after the assignment and also on failure, when DateReference is
                // left as the base set it.
                CheckBusinessResult(exerciceResult);
            }
        }

        public override void InitializeDefaultCriteres(CriteresEditionSuiviDesTiers criteres)
        {
            BusinessResult result = null;

            result = CriteresEditionRules.ObtenirCriteresSuiviTiersParDefaut(criteres, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription), false);

            CheckBusinessResult(result);
        }
    }
}

/*
 * Builds work contexts for one dossier and domaine that are pinned to a single date rather than to
 * a stored period; the second builder reuses the first and adds a periodicity.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Règles liées aux déclarations gérées par les données paramétrées
    /// </summary>
    public static class DonneesParametreesDeclarationRules
    {
        /// <summary>
        /// The reference date, period start and period end all take the given date, so the window
        /// spans that one day; PeriodeId and TypePlanComptable stay null.
        /// </summary>
        public static ContexteTravail ContexteTravailDate(int domaineId, System.Guid dossierId, System.DateTime date)
        {
            return new ContexteTravail
            {
                DateAPrendreEnCompte = date,
                DossierId = dossierId,
                PeriodeId = null,
                TypePlanComptable = null,
                DossierDomaineId = domaineId,
                DateDebutPeriode = date,
                DateFinPeriode = date,
            };
        }

        public static ContexteTravail ContexteTravailTypeDateApplication(int domaineId, System.Guid dossierId, System.DateTime date, EnumTypeDateApplication enumTypeDateApplication)
        {
            var ct = ContexteTravailDate(domaineId, dossierId, date);
            // Set after construction, this is the only field that differs from the
            // ContexteTravailDate result.
            ct.PeriodiciteProcessus = enumTypeDateApplication;
            return ct;
        }
    }
}

/*
 * Maps the optional agricultural flag to a localized chart-of-accounts label: true gives the
 * agricultural label, false the general one, and null returns null.
 */
using System.Text;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class PlanComptableRules
    {
        public static string ObtenirChainePlanComptable(bool? estPlanComptableAgricole)
        {
            if (estPlanComptableAgricole != null)
            {
                return estPlanComptableAgricole.Value ? Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.LibellePlanComptableAgricole") : Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageGeneraux.LibellePlanComptableGeneral");
            }

            return null;
        }
    }
}

using System.Globalization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Builds the labels that show a perimeter together with the chart of accounts it uses.
    /// </summary>
    public static class UIPerimetreEtPlanComptableRules
    {
        /// <summary>
        /// Obtient la chaine représentant les informations du périmètre et du plan comptable utilisé
        /// </summary>
        /// <param name="perimetreEtPlanComptable"></param>
        /// <returns></returns>
        public static string ObtenirChainePerimetreEtPlanComptable(UIPerimetreEtPlanComptable perimetreEtPlanComptable)
        {
            if (null != perimetreEtPlanComptable)
            {
                return ObtenirChainePerimetreEtPlanComptable(perimetreEtPlanComptable.TypePerimetre, perimetreEtPlanComptable.Suffixe, perimetreEtPlanComptable.EstPlanComptableAgricole);
            }
            return null;
        }

        /// <summary>
        /// Obtient la chaine représentant les informations du périmètre et du plan comptable utilisé
        /// </summary>
        /// <param name="typePerimetre"></param>
        /// <param name="suffixePerimetre"></param>
        /// <param name="estPlanComptableAgricole"></param>
        /// <returns></returns>
        public static string ObtenirChainePerimetreEtPlanComptable(EnumPerimetre typePerimetre, string suffixePerimetre, bool? estPlanComptableAgricole)
        {
            // An Exploitation perimeter shows only its suffix, and every other type appends the
            // chart label as "suffix - label".
            if (typePerimetre != EnumPerimetre.PlanComptableGeneral)
            {
                // The invariant culture keeps the separator format the same whatever the user's
                // locale.
                return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", suffixePerimetre, ObtenirChainePlanComptable(estPlanComptableAgricole));
            }
            else
            {
                return suffixePerimetre;
            }
        }

        /// <summary>
        /// Obtient la chaine représentant le type du plan comptable utilisé (agricole ou général)
        /// </summary>
        /// <param name="estPlanComptableAgricole"></param>
        /// <returns></returns>
        public static string ObtenirChainePlanComptable(bool? estPlanComptableAgricole)
        {
            // A null flag means the chart type is unknown, and null is returned, so the formatted
            // label then ends with an empty part after the dash.
            if (null != estPlanComptableAgricole)
            {
                if (estPlanComptableAgricole == false)
                {
                    return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.LibellePlanComptableGeneral");
                }
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.LibellePlanComptableAgricole");
            }
            return null;
        }
    }
}

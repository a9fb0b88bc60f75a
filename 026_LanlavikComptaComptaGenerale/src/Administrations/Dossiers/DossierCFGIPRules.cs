using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    public static class DossierCFGIPRules
    {
        /// <summary>
        /// Identifie si le dossier est un dossier de la Gestion Interne
        /// </summary>
        /// <param name="dossier">dossier CFGIP tiers</param>
        /// <returns>Retourne un booléen qui vaut vrai si le dossier est un dossier GI</returns>
        public static bool EstDossierGI(CFGIP.General.Tiers.Dossier dossier)
        {
            // A null folder counts as not belonging to internal management. Otherwise the
            // Applications flag set must include the internal management flag.
            return dossier != null && dossier.Applications.HasFlag(Application.CalreLix);
        }
    }
}

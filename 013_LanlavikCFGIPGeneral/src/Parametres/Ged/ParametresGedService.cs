using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Ged
{
    /// <summary>
    /// Classe responsable du paramétrage sur les GED pour le serveur CFGIP
    /// </summary>
    public class ParametresGedService : Lanlavik.ServiceModel.ServiceBase, IParametresGedService
    {
        /// <summary>
        /// Liste des informations pour le paramétrage de la GED.
        /// </summary>
        public ParametrageGed LireParametrageGed(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<ParametrageGed> result = this.LireParametrageGed();
            businessResult.Merge(result);
            // Value may be null when no settings row exists; callers must check businessResult
            // first.
            return result.Value;

        }

        /// <summary>
        /// Liste des informations pour le paramétrage de la GED.
        /// </summary>
        public BusinessResult<ParametrageGed> LireParametrageGed()
        {
            return ParametresGedDalSql.LireParametrageGed();
        }

        /// <summary>
        /// Enregistrer le parametre des GED.
        /// </summary>
        public void EnregistreParametrageGed(ParametrageGed parametrageGed, out BusinessResult businessResult)
        {
            businessResult = this.EnregistreParametrageGed(parametrageGed);
        }

        /// <summary>
        /// Enregistrer le parametre des GED.
        /// </summary>
        public BusinessResult EnregistreParametrageGed(ParametrageGed parametrageGed)
        {
            // A null connection lets the data layer open its own session for the save.
            return ParametresGedDalSql.EnregistreParametrageGed(parametrageGed, null);
        }
    }
}

using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Ged
{
    /// <summary>
    /// Service en charge de la lecture et l'écriture des paramètres liés à la GED dans i-Series
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface IParametresGedService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lit les paramètres GED stockés dans le C.F.
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>Les paramètres GED</returns>
        [OperationContract]
        ParametrageGed LireParametrageGed(out BusinessResult businessResult);

        /// <summary>
        /// Enregistre le paramètrage GED
        /// </summary>
        /// <param name="parametrageGed">Paramètre de la GED à enregistrer</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        [OperationContract]
        void EnregistreParametrageGed(ParametrageGed parametrageGed, out BusinessResult businessResult);
    }
}

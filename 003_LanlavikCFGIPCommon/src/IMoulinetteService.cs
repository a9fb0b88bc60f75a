using System;
using System.ServiceModel;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service MoulinetteService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMoulinetteService : IServiceBase
    {
        /// <summary>
        /// ExecuteMoulinetteSansPostTraitement([String](nomBaseLogique), [Application](application), [Version](version), [Boolean](desactiveContraintes), out [BusinessResult](businessResult), [Boolean](chaineDeConnexionDejaExistante))
        /// </summary>
        [OperationContract]
        void ExecuteMoulinetteSansPostTraitement(string nomBaseLogique, Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante);

        /// <summary>
        /// ExecuteMoulinette([String](nomBaseLogique), [Application](application), [Version](version), [Boolean](desactiveContraintes), out [BusinessResult](businessResult), [Boolean](chaineDeConnexionDejaExistante))
        /// </summary>
        [OperationContract]
        void ExecuteMoulinette(string nomBaseLogique, Application application, System.Version version, bool desactiveContraintes, out Lanlavik.Data.BusinessResult businessResult, bool chaineDeConnexionDejaExistante);

        /// <summary>
        /// UpgradeBaseSQLFixedGrowth([String](nomBaseLogique), out [BusinessResult](businessResult))
        /// </summary>
        [OperationContract]
        void UpgradeBaseSQLFixedGrowth(string nomBaseLogique, out Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// UpgradeBaseIWMaster(out [BusinessResult](businessResult))
        /// </summary>
        [OperationContract]
        void UpgradeBaseIWMaster(out Lanlavik.Data.BusinessResult businessResult);

        /// <summary>
        /// MoulinerVALDICO([String](nomRessource))
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult MoulinerVALDICO(string nomRessource);

        /// <summary>
        /// MettreAJourResx()
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult MettreAJourResx();
    }
}

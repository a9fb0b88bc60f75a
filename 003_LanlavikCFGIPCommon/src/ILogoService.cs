/*
 * WCF contract with standard faults that pairs a write and a read of a logo, each taking one
 * parameter object.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service LogoService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILogoService : IServiceBase
    {
        /// <summary>
        /// Answers with a streaming-SQL file response rather than a BusinessResult.
        /// </summary>
        [OperationContract]
        Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream EnregistrerLogo(Lanlavik.CFGIP.Common.ParametreEnregistreLogoStreaming parametre);

        [OperationContract]
        Lanlavik.CFGIP.Common.LogoStreaming LireLogo(Lanlavik.CFGIP.Common.ParametreLireLogoStreaming parametre);
    }
}

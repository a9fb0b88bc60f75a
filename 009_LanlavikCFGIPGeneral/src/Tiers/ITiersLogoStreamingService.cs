/*
 * WCF contract for saving one tiers logo and reading tiers logos. Each call takes a single
 * parameter object and returns a dedicated streaming type rather than a BusinessResult.
 */
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITiersLogoStreamingService : IServiceBase
    {
        [OperationContract]
        ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre);
        [OperationContract]
        LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre);
    }
}

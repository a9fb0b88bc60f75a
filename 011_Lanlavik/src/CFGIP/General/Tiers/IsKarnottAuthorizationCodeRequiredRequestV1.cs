using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Requête de la demande de code d'autorisation Karnott
    /// </summary>
    [DataContract]
    public class IsKarnottAuthorizationCodeRequiredRequestV1
    {
    }
}

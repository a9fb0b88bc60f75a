using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Réponse à la demande de code d'autorisation Karnott
    /// </summary>
    [DataContract]
    public class IsKarnottAuthorizationCodeRequiredResponseV1
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Réponse à l'obtention du jeton d'accès Karnott
    /// </summary>
    [DataContract]
    public class GetKarnottAccessTokenResponseV1
    {
    }
}

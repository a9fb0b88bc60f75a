using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Requête de l'obtention du jeton d'accès Karnott
    /// </summary>
    [DataContract]
    public class GetKarnottAccessTokenRequestV1
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Réponse à l'obtention du jeton GS1 France pour la gestion commerciale
    /// </summary>
    [DataContract]
    public class GetTokenGS1FranceForGCResponseV1
    {
    }
}

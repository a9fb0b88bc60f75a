using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Description d'une variable décodée depuis une référence de valeur.
    /// </summary>
    [DataContract]
    public class DescriptionVariableV1
    {
    }
}

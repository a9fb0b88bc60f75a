using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Paramètres de lecture des devises entreprise : l'entreprise, ou le dossier dont elle est lue
    /// </summary>
    [DataContract]
    public class DeviseParamV1 : ParamBaseV1
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Écriture qui ne peut pas être validée, rendue par le service des écritures.
    /// </summary>
    [DataContract]
    public class EcritureNonValidable
    {
    }
}

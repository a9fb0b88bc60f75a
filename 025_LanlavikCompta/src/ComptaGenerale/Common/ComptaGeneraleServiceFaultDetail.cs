using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Détail des fautes (FaultContract) déclarées par les opérations de la comptabilité générale.
    /// </summary>
    [DataContract]
    public class ComptaGeneraleServiceFaultDetail
    {
    }
}

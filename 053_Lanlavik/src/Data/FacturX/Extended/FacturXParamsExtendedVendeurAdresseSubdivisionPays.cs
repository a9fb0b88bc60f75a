using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Subdivision française de la ville (code commune INSEE à 5 chiffres)
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedVendeurAdresseSubdivisionPays
    {
        /// <summary>
        /// Code COG-INSEE de la commune du vendeur
        /// </summary>
        [DataMember]
        public string SubdivisionPays { get; set; }
    }
}

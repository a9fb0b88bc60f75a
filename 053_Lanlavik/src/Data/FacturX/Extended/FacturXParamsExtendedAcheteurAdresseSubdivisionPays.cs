using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information de subdivision du pays de l‘adresse.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedAcheteurAdresseSubdivisionPays
    {
        /// <summary>
        /// Subdivision française de la ville (code commune INSEE à 5 chiffres)
        /// </summary>
        [DataMember]
        public string SubdivisionPays { get; set; }
    }
}

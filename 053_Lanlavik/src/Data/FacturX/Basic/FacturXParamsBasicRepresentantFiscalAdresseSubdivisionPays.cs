using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information de subdivision du pays du Représentant fiscal du vendeur.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicRepresentantFiscalAdresseSubdivisionPays
    {
        /// <summary>
        /// Subdivision française de la ville (code commune INSEE à 5 chiffres)
        /// </summary>
        [DataMember]
        public string SubdivisionPays { get; set; }
    }
}

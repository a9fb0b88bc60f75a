using Lanlavik.Data.FacturX.Basic.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Information de subdivision du pays du destinataire.
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicLivraisonAdresseSubdivisionPays
    {
        /// <summary>
        /// Subdivision française de la ville (code commune INSEE à 5 chiffres)
        /// </summary>
        [DataMember]
        public string SubdivisionPays { get; set; }
    }
}

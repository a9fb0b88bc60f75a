using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Data contract wrapping one ReferenceComptableAcheteur string.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedReferenceComptableAcheteur
    {
        [DataMember]
        public string ReferenceComptableAcheteur { get; set; }
    }
}

/*
 * Data contract wrapping one NoteLigneFacture string, used as a list element of a line.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedNoteLigneFacture
    {
        [DataMember]
        public string NoteLigneFacture { get; set; }
    }
}

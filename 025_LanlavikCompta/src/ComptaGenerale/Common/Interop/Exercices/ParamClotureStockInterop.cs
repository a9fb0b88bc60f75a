/*
 * Stock closing parameters: integer codes for the fiscal year to close and for the following one,
 * plus a flag EstReportN1, under an empty namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Exercices
{
    [DataContract(Namespace = "")]
    public class ParamClotureStockInterop
    {
        [DataMember(Order = 1)]
        public int CodeExoACloturer { get; set; }

        [DataMember(Order = 2)]
        public int CodeExoSuivant { get; set; }

        [DataMember(Order = 3)]
        public bool EstReportN1 { get; set; }
    }
}

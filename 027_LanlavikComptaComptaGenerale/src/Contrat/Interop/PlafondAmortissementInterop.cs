/*
 * Data contract returning a single amortisation ceiling amount as a decimal.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class PlafondAmortissementInterop
    {
        [DataMember(Order = 0)]
        public decimal Montant { get; set; }
    }
}

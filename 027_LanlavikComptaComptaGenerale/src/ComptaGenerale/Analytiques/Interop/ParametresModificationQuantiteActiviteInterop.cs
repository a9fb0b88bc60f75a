/*
 * Carries an exercise, an activity, a decoupe, a Numero and a decimal Valeur as one data contract,
 * in Order 1 to 5.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ParametresModificationQuantiteActiviteInterop
    {
        [DataMember(Order = 1)]
        public int Exercice { get; set; }

        [DataMember(Order = 2)]
        public string Activite { get; set; }

        [DataMember(Order = 3)]
        public string Decoupe { get; set; }

        [DataMember(Order = 4)]
        public int Numero { get; set; }

        [DataMember(Order = 5)]
        public decimal Valeur { get; set; }
    }
}

/*
 * Carries a Formule string, a ValeurBrute string, the EstSupprEspaces flag and the list of
 * ContenuCelluleInterop cells, in that serialized order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class FormuleInterop
    {
        [DataMember(Order = 0)]
        public string Formule { get; set; }

        [DataMember(Order = 1)]
        public string ValeurBrute { get; set; }

        [DataMember(Order = 2)]
        public bool EstSupprEspaces { get; set; }

        /// <summary>
        /// This is null when the Items element is missing from the received XML, so readers must
        /// check it before they enumerate it.
        /// </summary>
        [DataMember(Order = 3)]
        public List<ContenuCelluleInterop> Items { get; set; }
    }
}

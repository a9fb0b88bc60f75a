/*
 * Wraps one cell's text in a data contract; FormuleInterop carries a list of these in its Items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ContenuCelluleInterop
    {
        [DataMember(Order = 0)]
        public string Contenu { get; set; }
    }
}

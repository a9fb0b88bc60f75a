/*
 * Carries what is needed to launch a form edition: the form code, type and property, a preview
 * flag and the fiscal year, serialized without a namespace in that order.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class LanceEdiFormeEntity
    {
        [DataMember(Order = 0)]
        public string CodeForme { get; set; }

        [DataMember(Order = 1)]
        public string TypeForme { get; set; }

        [DataMember(Order = 2)]
        public string PropForme { get; set; }

        [DataMember(Order = 3)]
        public bool Apercu { get; set; }

        [DataMember(Order = 4)]
        public int Exercice { get; set; }
    }
}

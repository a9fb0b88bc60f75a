/*
 * Serializable data contract, in the empty XML namespace, carrying one Variable and Valeur string
 * pair scoped by Dictionnaire, Dossier, TypeEcriture and an integer Exercice; DataMember Order
 * fixes the element sequence.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Dictionnaire.Interop
{
    [DataContract(Namespace = "")]
    public class DictionnaireComptaInterop
    {
        [DataMember(Order = 1)]
        public string Dictionnaire { set; get; }
        [DataMember(Order = 2)]
        public string Dossier { set; get; }
        [DataMember(Order = 3)]
        public string TypeEcriture { set; get; }
        [DataMember(Order = 4)]
        public int Exercice { get; set; }
        [DataMember(Order = 5)]
        public string Variable { set; get; }
        [DataMember(Order = 6)]
        public string Valeur { set; get; }
    }   
}

/*
 * Wraps a single separator string in a serialisable data contract.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class SeparateurLigne
    {

        [DataMember]
        public string Separateur { get; set; }
    }
}

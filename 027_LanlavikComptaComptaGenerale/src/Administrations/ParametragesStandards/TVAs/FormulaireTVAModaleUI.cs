/*
 * Holds a code and a label, both marked [DataMember] from System.Runtime.Serialization.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class FormulaireTVAModaleUI
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}

/*
 * One EDI form attached to a generation, identified by a code and a label.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    [Serializable]
    [DataContract]
    public class DeclarationGenerationFormulaireEDI
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}

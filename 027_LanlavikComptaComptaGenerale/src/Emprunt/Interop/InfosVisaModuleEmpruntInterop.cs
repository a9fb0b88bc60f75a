/*
 * Records the visa state of the loan module for one fiscal year code, with a ModuleVise flag and a
 * comment, serialized without a namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class InfosVisaModuleEmpruntInterop
    {
        [DataMember(Order = 0)]
        public int CodeExercice { get; set; }
        
        [DataMember(Order = 1)]
        public string Commentaire { get; set; }

        [DataMember(Order = 2)]
        public bool ModuleVise { get; set; }
    }
}

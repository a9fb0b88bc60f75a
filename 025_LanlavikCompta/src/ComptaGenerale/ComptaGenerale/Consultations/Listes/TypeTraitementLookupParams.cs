using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
    /// <summary>
    /// Parametre de TypeLookup Request
    /// </summary>
    [DataContract()]
    public class TypeTraitementLookupParams
    {
        /// <summary>
        /// code Dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary> 
        /// Constructeur
        /// </summary> 
        public TypeTraitementLookupParams()
        { }
    }
}

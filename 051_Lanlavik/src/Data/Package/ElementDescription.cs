using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Description d'un élément d'un conteneur : la valeur (nom de fichier...) qu'il utilise.
    /// </summary>
    [DataContract]
    public class ElementDescription : ElementBaseDescription
    {
        /// <summary>
        /// Valeur utilisée par l'élément.
        /// </summary>
        [DataMember]
        public string UsedValue { get; set; }
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged
{
    /// <summary>
    /// Est utilise pour contenir le information du fichier envoye en GED.
    /// </summary>
    [DataContract(Namespace = "")]
    public class GedInteropEntity
    {
        /// <summary>
        /// Filename sans le PreTitre.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }
    }
}

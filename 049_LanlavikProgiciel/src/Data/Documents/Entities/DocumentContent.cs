using System.IO;

namespace Lanlavik.Progiciel.Data.Documents.Entities
{
    /// <summary>
    /// Contenu d'un document lu sur la plate-forme documentaire.
    /// </summary>
    public class DocumentContent
    {
        /// <summary>
        /// Flux du contenu ; le lecteur le ferme après usage.
        /// </summary>
        public Stream Stream { get; set; }
    }
}

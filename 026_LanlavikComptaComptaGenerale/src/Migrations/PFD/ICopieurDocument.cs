using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents;
using Lanlavik.Progiciel.Data.Documents.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Gère la copie d'un document
    /// </summary>
    public interface ICopieurDocument
    {
        /// <summary>
        /// Copie un document vers un dossier. Le nom de fichier est fournit par le nom défini
        /// dans les propriétés du document.
        /// Si un fichier avec ce nom existe déjà, il est renommé en ajoutant un compteur automatique
        /// à la fin du nom de fichier (ex: fichier(1).pdf).
        /// </summary>
        /// <param name="document">Document à copier</param>
        /// <param name="chemin">Le chemin vers lequel copier le document</param>
        /// <returns>Résultat de la copie</returns>
        BusinessResult CopierDocument(DocumentContent document, string chemin);
    }
}

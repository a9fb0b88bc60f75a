using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit les informations liées à l'accès des documents GEF
    /// </summary>
    public interface IFournisseurAccesGEF
    {
        /// <summary>
        /// Permet de fournir le chemin complet du document à migrer
        /// </summary>
        /// <param name="documentMigrationGEF">Le document GEF en question</param>
        /// <returns>Le chemin complet du document</returns>
        BusinessResult<string> FournirCheminCompletFichier(IDocumentMigration documentMigrationGEF);
    }
}

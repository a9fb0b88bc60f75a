using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit les opérations chargées de migrer les documents dont les chemins sont fournis
    /// </summary>
    public interface IMigrateurDocumentGEF
    {
        /// <summary>
        /// Permet de migrer le document dont le chemin est fourni. 
        /// </summary>
        /// <param name="cheminFichier">Chemin du document à migrer</param>
        BusinessResult<string> MigrerDocument(string cheminFichier);
    }
}

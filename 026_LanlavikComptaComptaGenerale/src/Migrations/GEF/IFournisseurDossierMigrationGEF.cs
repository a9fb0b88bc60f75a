using Lanlavik.Data;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit les dossiers existants en fonction de conditions en entrée
    /// </summary>
    public interface IFournisseurDossierMigrationGEF
    {
        /// <summary>
        /// Permet de fournir la liste de dossier impactée par la migration des documents GEF
        /// </summary>
        /// <returns>Liste des dossiers à migrer</returns>
        BusinessResult<List<DossierMigrationGEF>> FournirListeDossierAMigrer();
    }
}

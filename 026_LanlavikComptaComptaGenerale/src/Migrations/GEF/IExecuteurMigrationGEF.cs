using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Représente la tâche à réaliser pour migrer des documents associés aux données GEF
    /// </summary>
    public interface IExecuteurMigrationGEF
    {
        /// <summary>
        /// Réalise la migration de document
        /// </summary>
        BusinessResult<ResultatMigrationGEF> ExecuterMigration();
    }
}

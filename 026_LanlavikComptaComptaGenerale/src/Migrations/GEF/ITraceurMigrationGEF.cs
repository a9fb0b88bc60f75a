using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Permet de tracer l'avancement de la migration des documents GEF
    /// </summary>
    public interface ITraceurMigrationGEF
    {
        /// <summary>
        /// Permet de tracer la fin de migration
        /// </summary>
        /// <param name="nombreDocumentsMigres">Le nombre de documents migrés</param>
        /// <param name="nombreDocumentsNonMigres">Le nombre de documents non-migrés</param>
        /// <param name="idDossier">Id du dossier</param>
        BusinessResult TracerFinMigration(int nombreDocumentsMigres, int nombreDocumentsNonMigres, Guid idDossier);
    }
}

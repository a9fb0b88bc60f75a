using System;
namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Définition du service d'exécution sans retour (one-way) de la migration de la base SQL
    /// </summary>
    public interface IMigrationBddExecuteOneWayService
    {
        /// <summary>
        /// Lance la migration d'un schéma ; l'avancement se suit par le rapport de traitement
        /// </summary>
        /// <param name="schemaMigrationBdd">Schéma à migrer</param>
        /// <param name="idRapportTraitement">Identifiant du rapport de traitement</param>
        void ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd, Guid idRapportTraitement);
    }
}

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    /// <summary>
    /// Représente la tâche à réaliser pour exporter les données d'une base OnPremise vers le Cloud avec PFI
    /// </summary>
    public interface IExecuteurMigrationPFIversLIVE
    {
        /// <summary>
        /// Fournit l'ordre de priorité de l'exécuteur
        /// </summary>
        int Ordre { get; }

        /// <summary>
        /// Réalise la migration de données du type associé à l'exécuteur
        /// </summary>
        BusinessResult ExecuterTraitement();
    }
}

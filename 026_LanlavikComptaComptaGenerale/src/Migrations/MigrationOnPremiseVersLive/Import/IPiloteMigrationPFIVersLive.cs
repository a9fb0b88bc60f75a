using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    /// <summary>
    /// Représente la tâche à réaliser pour exporter les données d'une base OnPremise vers le Cloud
    /// </summary>
    public interface IPiloteMigrationPFIVersLive
    {
        /// <summary>
        /// Réalise la migration de données
        /// </summary>
        BusinessResult ExecuterTraitement();
    }
}

using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Représente la tâche à réaliser pour exporter les données d'une base OnPremise vers le Cloud
    /// </summary>
    public interface IPiloteMigrationOnPremiseVersLive
    {
        /// <summary>
        /// Réalise la migration de données
        /// </summary>
        BusinessResult<ResultatExportDonneesVersPFI> ExecuterTraitement();
    }
}

using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Représente la fabrique d'objet chargé de la migration d'un patron
    /// </summary>
    public interface IFabriquePiloteMigrationOnPremiseVersLive
    {
        /// <summary>
        /// Fabrique d'un pilote d'export
        /// </summary>
        /// <returns>Le pilote d'export</returns>
        IPiloteMigrationOnPremiseVersLive FabriquerPiloteExport();
    }
}

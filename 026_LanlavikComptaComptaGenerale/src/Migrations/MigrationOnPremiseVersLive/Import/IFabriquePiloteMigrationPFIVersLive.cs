namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import
{
    /// <summary>
    /// Représente la fabrique d'objet chargé de la migration d'un patron
    /// </summary>
    public interface IFabriquePiloteMigrationPFIVersLive
    {
        /// <summary>
        /// Fabrique d'un pilote d'export
        /// </summary>
        /// <returns>Le pilote d'export</returns>
        IPiloteMigrationPFIVersLive FabriquerPiloteImport();
    }
}

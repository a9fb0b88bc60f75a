/*
 * Factory contract that returns the concrete PiloteMigrationDocumentPFD class, not an interface.
 */
namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public interface IFabriquePiloteMigrationDocumentPFD
    {
        PiloteMigrationDocumentPFD FabriquerPiloteMigration();
    }
}

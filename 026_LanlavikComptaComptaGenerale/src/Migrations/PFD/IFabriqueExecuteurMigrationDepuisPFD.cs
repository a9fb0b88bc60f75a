/*
 * Factory contract that builds the executor of a PFD document migration.
 */
namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public interface IFabriqueExecuteurMigrationDepuisPFD
    {
        IExecuteurMigrationDocumentPFD FabriquerExecuteurMigration();
    }
}

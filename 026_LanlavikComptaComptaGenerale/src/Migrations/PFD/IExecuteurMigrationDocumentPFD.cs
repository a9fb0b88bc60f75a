/*
 * Contract for running a PFD document migration on one folder, limited by a document loading
 * criterion.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public interface IExecuteurMigrationDocumentPFD
    {
        BusinessResult Migrer(Dossier dossier, CritereChargementDocument critereChargementDocument);
    }
}

/*
 * Supplies the PFD documents to migrate for one folder and a loading criterion, wrapped in a
 * BusinessResult that carries success or failure.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public interface IFournisseurDocumentARecupererPourMigration
    {
        BusinessResult<List<DocumentMigrationPFD>> FournirListeDocumentAMigrer(Dossier dossier, CritereChargementDocument critereChargement);
    }
}

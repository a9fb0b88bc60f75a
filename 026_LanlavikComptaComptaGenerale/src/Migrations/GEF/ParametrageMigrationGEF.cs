/*
 * Groups the six collaborators returned by the orchestrator's factory. OrchestrateurMigrationGEF
 * passes each property to the PiloteMigrationGEF constructor. The properties are freely settable
 * and nothing checks them here.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public class ParametrageMigrationGEF
    {
        public IFournisseurDossierMigrationGEF FournisseurDossierMigrationGEF { get; set; }

        public IFabriqueExecuteurMigrationGEF FabriqueExecuteurMigrationGEF { get; set; }

        public IGestionnaireRapportMigrationDocument GestionnaireRapportMigrationGEF { get; set; }

        public IFournisseurParametrageGED FournisseurParametrageGED { get; set; }

        public IGestionnairePrefGenerale FournisseurPrefGenerale { get; set; }

        public ITraceurMigrationGEF TraceurMigrationGEF { get; set; }
    }
}

/*
 * Runs the online-document migration to PFD for a list of dossiers and shows its report. It builds
 * a load filter covering both the GEF and CoCI sources, then initializes a PFD migration report.
 * The report manager is passed into a visual treatment manager, which the pilot factory uses to
 * build the migration pilot. After Migrer runs, the visual manager supplies the treatment detail
 * parameters shown in a dialog. Every step's result is merged into the returned BusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Représente l'orchestrateur de la migration des documents en ligne vers PFD.
    /// </summary>
    public class OrchestrateurMigrationDocumentEnLigneUI
    {
        public BusinessResult LancerMigration(List<Dossier> listeDossier)
        {

            // Transfert les documents vers PFD, quelle que soit la source.
            List<TypeDocumentMigrationGEF> listeTypeDocumentAMigrer =
                new List<TypeDocumentMigrationGEF> {
                    TypeDocumentMigrationGEF.DocumentDossierGEFVersPFD,
                    TypeDocumentMigrationGEF.DocumentDossierCoCIVersPFD
                };

            IFiltreChargementMigrationDocument filtreChargement =
                LanceurRecuperationDocumentEnLigneRules.CreerFiltreChargementMigration(listeDossier, listeTypeDocumentAMigrer);

            BusinessResult business = new BusinessResult();
            GestionnaireRapportMigrationPFD gestionRapport = new GestionnaireRapportMigrationPFD();
            // The report must be initialized before the visual manager and pilot are built on it;
            // if initialization fails, no migration runs.
            business.Merge(gestionRapport.InitialiserRapport(string.Empty));
                
            if (business.IsSuccess)
            {
                GestionnaireVisuelTraitementMigrationDocumentPFD gestionnaireVisuel =
                    new GestionnaireVisuelTraitementMigrationDocumentPFD(gestionRapport);

                FabriquePiloteMigrationDocumentPFD fabrique = new FabriquePiloteMigrationDocumentPFD(gestionnaireVisuel);
                PiloteMigrationDocumentPFD piloteMigration = fabrique.FabriquerPiloteMigration();
                // Migration errors are merged but do not stop the report retrieval, so a report
                // can still be shown after a failed migration.
                business.Merge(piloteMigration.Migrer(filtreChargement));

                BusinessResult<TreatmentDetailParameters> resultTreatmentDetailParameters =
                    gestionnaireVisuel.RecupererRapportTraitement();
                business.Merge(resultTreatmentDetailParameters);
                // The detail dialog opens only when the parameters were retrieved successfully and
                // are not null.
                if (resultTreatmentDetailParameters.IsSuccessAndNotNull)
                {
                    TreatmentDetailForm.ShowDialog(resultTreatmentDetailParameters.Value);
                }
            }

            return business;
        }
    }
}

/*
 * Migrates documents dossier by dossier through an executor. It opens and finalises a report
 * section for each dossier and drives the notifiable's gauge. A failure in one dossier does not
 * stop the loop, so every dossier in the filter is attempted. Migrer skips migration for a null
 * filter but always asks the notifiable to finalise the overall report.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class PiloteMigrationDocumentPFD
    {
        private readonly IGestionnaireRapportMigrationDocument _gestionnaireRapport;
        private readonly IExecuteurMigrationDocumentPFD _executeur;
        private readonly INotifiableMigrationDocumentEnLigne _notifiable;
        
        private BusinessResult MigrerDossier(Dossier dossier, CritereChargementDocument critereChargement)
        {
            // The report is initialised before the try block, so FinaliserRapport in the finally
            // block always has an open section to close.
            BusinessResult brDossier = _gestionnaireRapport.InitialiserRapport(dossier.Code);
            try {
                _notifiable.NotifierDossierCourant(dossier);
                // The current-dossier notification comes before the migration, so the gauge shows
                // the dossier's code while its documents are processed.
                brDossier.Merge(_executeur.Migrer(dossier, critereChargement));
            }
            finally {
                // The finally block finalises the dossier report even if the executor throws; the
                // exception still propagates after finalisation.
                brDossier.Merge(FinaliserRapport(brDossier));
            }
            return brDossier;
        }
        
        private BusinessResult<Guid?> FinaliserRapport(BusinessResult br)
        {
            return _gestionnaireRapport.FinaliserRapport(br);
        }
        
        private BusinessResult MigrerTousDossiers(IFiltreChargementMigrationDocument filtre)
        {
            var retour = new BusinessResult();
            // A null or empty dossier list never starts the gauge, so the matching stop call is
            // also skipped.
            if (filtre.ListeDossier.IsNotNullOrEmpty()) {
                _notifiable.NotifierLancementJaugePrincipaleDossier(filtre.ListeDossier.Count);
                foreach (var dossier in filtre.ListeDossier) {
                    retour.Merge(MigrerDossier(dossier, filtre.CritereChargement));
                    // The gauge advances after each dossier, whether it succeeded or failed.
                    _notifiable.NotifierEtapeSuivanteMigrationDossier();
                }
                _notifiable.NotifierArretJaugePrincipaleDossier();
            }
            return retour;
        }
        
        public BusinessResult Migrer(IFiltreChargementMigrationDocument filtre)
        {
            var retour = new BusinessResult();
            if (filtre != null) {
                retour.Merge(MigrerTousDossiers(filtre));
            }
            // Finalisation runs even when the filter is null, so an empty run still produces a
            // finalised report.
            retour.Merge(_notifiable.NotifierFinalisationRapport(retour));
            return retour;
        }
        
        public PiloteMigrationDocumentPFD(IExecuteurMigrationDocumentPFD executeur, IGestionnaireRapportMigrationDocument gestionnaireRapport, INotifiableMigrationDocumentEnLigne notifiable)
        {
            Requires.NotNull(executeur, "executeur");
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            Requires.NotNull(notifiable, "notifiable");
            _executeur = executeur;
            _gestionnaireRapport = gestionnaireRapport;
            _notifiable = notifiable;
        }
    }
}

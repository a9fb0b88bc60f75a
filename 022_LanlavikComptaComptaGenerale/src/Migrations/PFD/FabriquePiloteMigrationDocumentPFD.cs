/*
 * Builds the document migration pilot for PFD. It creates one GED settings provider and one report
 * manager, uses the executor factory to build an executor from them, and gives the pilot that
 * executor, the same report manager and the notification target.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class FabriquePiloteMigrationDocumentPFD : IFabriquePiloteMigrationDocumentPFD
    {
        #region Champs privés

        /// <summary>
        /// Notification target from the constructor. It goes both to the executor factory and to
        /// the pilot.
        /// </summary>
        private readonly INotifiableMigrationDocumentEnLigne _notifiable;

        #endregion Champs privés

        #region Interfaces Publiques

        /// <summary>
        /// Each call makes a new report manager, so two pilots never share a report. Within one
        /// pilot, the executor and the pilot share the same instance, which lets the pilot finalize
        /// the report the executor fills.
        /// </summary>
        public PiloteMigrationDocumentPFD FabriquerPiloteMigration()
        {
            IFournisseurParametrageGED fournisseurParametrageGED = new FournisseurParametrageGED();

            IGestionnaireRapportMigrationDocument gestionnaireRapport = new GestionnaireRapportMigrationPFD();

            FabriqueExecuteurMigrationDepuisPFD fabriqueExecuteurMigrationDepuisPFD = new FabriqueExecuteurMigrationDepuisPFD(
                _notifiable,
                fournisseurParametrageGED,
                gestionnaireRapport);

            IExecuteurMigrationDocumentPFD executeurMigration = fabriqueExecuteurMigrationDepuisPFD.FabriquerExecuteurMigration();

            return new PiloteMigrationDocumentPFD(executeurMigration, gestionnaireRapport, _notifiable);
        }

        #endregion Interfaces Publiques

        public FabriquePiloteMigrationDocumentPFD(INotifiableMigrationDocumentEnLigne notifiable)
        {
            // A null notification target is rejected here, before any pilot is built.
            Requires.NotNull(notifiable, nameof(notifiable));

            _notifiable = notifiable;
        }
    }
}

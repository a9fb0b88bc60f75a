/*
 * Builds the executor that migrates documents from PFD. The notification target, GED settings
 * provider and report manager come from the constructor and are reused by every executor it
 * builds. The document lister, PFD provider, GEF access and copier are created anew on each call.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class FabriqueExecuteurMigrationDepuisPFD : IFabriqueExecuteurMigrationDepuisPFD
    {
        #region Champs privés

        /// <summary>
        /// Receives progress notifications. It is shared with the executor, and the caller keeps
        /// its own reference to it.
        /// </summary>
        private readonly INotifiableMigrationDocumentEnLigne _notifiable;

        /// <summary>
        /// GED settings provider. It is passed to the executor directly and also wrapped by the GEF
        /// access client, so both see the same settings.
        /// </summary>
        private readonly IFournisseurParametrageGED _fournisseurParametrageGED;

        /// <summary>
        /// Report manager given to the executor. The pilot factory passes the same instance to its
        /// pilot, so both write to one report.
        /// </summary>
        private readonly IGestionnaireRapportMigrationDocument _gestionnaireRapport;

        #endregion Champs privés

        #region Interfaces Publiques

        /// <summary>
        /// Each call returns a separate executor with new stateless collaborators, but all
        /// executors share the three injected objects.
        /// </summary>
        public IExecuteurMigrationDocumentPFD FabriquerExecuteurMigration()
        {
            IFournisseurDocumentPFD fournisseurDocumentPFD = new FournisseurDocumentPFD();

            IFournisseurAccesGEF fournisseurAccesGEF = new FournisseurAccesGEFClient(_fournisseurParametrageGED);

            ICopieurDocument copieurDocument = new CopieurDocumentEnLigne();

            // The document list comes from FournisseurDocumentARecupererParTypeEmplacement, which
            // asks the streaming service for the dossier's documents.
            return new ExecuteurMigrationDocumentPFD(new FournisseurDocumentARecupererParTypeEmplacement(),
                                                     fournisseurDocumentPFD,
                                                     fournisseurAccesGEF,
                                                     _fournisseurParametrageGED,
                                                     copieurDocument,
                                                     _gestionnaireRapport,
                                                     _notifiable);
        }

        #endregion Interfaces Publiques

        public FabriqueExecuteurMigrationDepuisPFD(INotifiableMigrationDocumentEnLigne notifiable,
                                                   IFournisseurParametrageGED fournisseurParamGED,
                                                   IGestionnaireRapportMigrationDocument gestionnaireRapport)
        {
            // All three dependencies are checked up front, so a missing one fails at construction
            // rather than during migration.
            Requires.NotNull(notifiable, nameof(notifiable));
            Requires.NotNull(fournisseurParamGED, nameof(fournisseurParamGED));
            Requires.NotNull(gestionnaireRapport, nameof(gestionnaireRapport));

            _notifiable = notifiable;
            _fournisseurParametrageGED = fournisseurParamGED;
            _gestionnaireRapport = gestionnaireRapport;
        }
    }
}

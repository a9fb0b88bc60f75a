/*
 * Sends the user preferences of the current domain to the platform as one step of the on-premise
 * to live migration. ExecuterTraitement runs ExporterPrefUtil, which sets the gauge status, gets a
 * send pilot from the provider and sends for ClientContext.Current.DomainId. It then writes the
 * outcome to the migration report before ExecuterTraitement advances the gauge. AnnulerTraitement
 * marks the preferences file of the current domain as a generic error.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    public class ExecuteurExportPrefUtilVersPFI : IExecuteurMigrationOnPremiseVersLive
    {
        private readonly IFournisseurExecuteurExportPrefUtilVersPFI _fournisseurDonneesExecuteur;
        private readonly IGestionnaireJaugeAvancement _gestionnaireJauge;
        private readonly IFournisseurDonneesMigrationLiveEnvoi _fournisseurDonneesMigrationLiveEnvoi;
        private readonly IGestionnaireRapportDonneesMigrationLive _gestionnaireRapport;

        public int Ordre
        {
            // Fixed position value 1, before IPA (2) and the temporary code (4).
            get { return 1; }
        }

        public ExecuteurExportPrefUtilVersPFI(IFournisseurExecuteurExportPrefUtilVersPFI fournisseurExecuteur,
                                            IGestionnaireJaugeAvancement gestionnaireJauge,
                                            IFournisseurDonneesMigrationLiveEnvoi fournisseurDonneesMigrationLiveEnvoi,
                                            IGestionnaireRapportDonneesMigrationLive gestionnaireRapport)
           {
            Requires.NotNull(fournisseurExecuteur, "fournisseurExecuteur");
            Requires.NotNull(gestionnaireJauge, "gestionnaireJauge");
            Requires.NotNull(fournisseurDonneesMigrationLiveEnvoi, "fournisseurDonneesMigrationLiveEnvoi");
            Requires.NotNull(gestionnaireRapport, "gestionnaireRapport");
            
            _fournisseurDonneesExecuteur = fournisseurExecuteur;
            _gestionnaireJauge = gestionnaireJauge;
            _fournisseurDonneesMigrationLiveEnvoi = fournisseurDonneesMigrationLiveEnvoi;
            _gestionnaireRapport = gestionnaireRapport;
        }

        public BusinessResult ExecuterTraitement(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            var result = ExporterPrefUtil(resultatExportDonneesVersPFI);

            // The gauge advances after the report is written, unlike the IPA and code steps, which
            // advance first; a failed send still advances it.
            _gestionnaireJauge.PasserEtapeSuivante();

            return result;
        }


           /// <summary>
           /// Returns the send result with the report results merged in, so a report failure also
           /// fails the step.
           /// </summary>
           private BusinessResult ExporterPrefUtil(ResultatExportDonneesVersPFI resultatExportDonneesVersPFI)
        {
            var result = new BusinessResult();

            ModifierStatutJaugeAvancement();

            var piloteEnvoiPreferencesUtilisateur = _fournisseurDonneesExecuteur.FournirPiloteEnvoiPreferencesUtilisateur();

            // The domain is read from ClientContext.Current at send time, so that context must be
            // available when this runs.
            result.Merge(piloteEnvoiPreferencesUtilisateur.EnvoyerPreferencesUtilisateur(ClientContext.Current.DomainId));
            
            // Errors from the send are merged rather than thrown, so the report below sees them.
            result.Merge(AlimenterRapport(result));
            
            return result;
        }

        
        private BusinessResult AlimenterRapport(BusinessResult brTraitement)
        {
            var result = new BusinessResult();

            // On success one line is written; on failure the error heading is followed by one line
            // per error of brTraitement, and any report write failure joins the returned result.
            if (brTraitement.IsSuccess)
            {
                result.Merge(_gestionnaireRapport.AlimenterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportPrefUtilVersPFI.RapportExportSucces")));
            }
            else
            {
                result.Merge(
                    _gestionnaireRapport.AlimenterRapport(
                        ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportPrefUtilVersPFI.RapportExportErreur")));

                foreach (var error in brTraitement.AllErrors())
                {
                    result.Merge(_gestionnaireRapport.AlimenterRapport(error.Message));
                }                
            }
            
            return result;
        }

        private void ModifierStatutJaugeAvancement()
        {
            _gestionnaireJauge.ModifierStatutJaugePrincipale(ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.ExecuteurExportPrefUtilVersPFI.StatutExportPreferenceUtilisateur"));
        }

           public BusinessResult AnnulerTraitement()
           {
               // Only the platform-side state of the PreferencesUtilisateur file is changed, to
               // ErreurGenerique, for the domain in ClientContext.Current.
               return _fournisseurDonneesMigrationLiveEnvoi.ModifierEtatFichier(ClientContext.Current.DomainId, 
                   Echanges.Plateforme.EchangesFichiers.EtatFichier.ErreurGenerique, Echanges.TypeFichierMigrationLive.PreferencesUtilisateur);
           }
    }    
}

/*
 * Handles commands sent over from the native side. Only the command named by
 * TraitementApresRemonteeSvg is acted on: its argument is used as a dossier code. The dossier is
 * loaded through a shared context and standard dossiers are skipped. The general preference
 * synthesis is then loaded for the dossier. In desktop mode, the fixed-asset referential is then
 * migrated to the web. In other modes, two preference flags are reset and saved instead. Every
 * intermediate result is merged into one result, which is shown to the user at the end.
 */
using System.Threading.Tasks;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Transmission de commande entre socles compta
    /// </summary>
    public class DossierComptableInteropServiceReceiver : CONativeObjectBase
    {
        #region Attribut

        private const string TraitementApresRemonteeSvg = "TraitementApresRemonteeSvg";

        /// <summary>
        /// Shared by every instance of the receiver; both data providers used below are resolved
        /// from it.
        /// </summary>
        private static ObjectContext Context = new ObjectContext(null);

        #endregion

        #region Méthode privée

        /// <inheritdoc cref="CONativeObjectBase.CallFromNativeWorld(object, CallBackEventArgs)"/>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Any other command is ignored.
            if (e.Command.Equals(TraitementApresRemonteeSvg))
                MettreAJourReferentiel(e.Arguments);
        }

        /// <summary>
        /// Met à jour le référentiel en fonction des préférences du dossier
        /// </summary>
        /// <param name="codeDossier">code du dossier</param>
        private void MettreAJourReferentiel(string codeDossier)
        {
            var brValidation = new BusinessResult();
            var brDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
            brValidation.Merge(brDossier);
            // A failed load is still merged into brValidation, so its errors reach the user even
            // though processing stops here.
            if (brDossier.IsSuccessAndNotNull && !brDossier.Value.EstEtalon)
            {
                var brChargerPreferenceSynthese = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description)
                    .ChargerSynthese(brDossier.Value.Id);
                brValidation.Merge(brChargerPreferenceSynthese);
                if (brChargerPreferenceSynthese.IsSuccessAndNotNull)
                    brValidation.Merge(ControlerEtMettreAJourReferentielImmo(brDossier.Value, brChargerPreferenceSynthese.Value));
            }

            // Runs on every path, including when the dossier could not be loaded or was a standard
            // dossier.
            UIBusinessResultHelper.ShowViolations(brValidation, false);
        }

        private BusinessResult ControlerEtMettreAJourReferentielImmo(Dossier dossier, CO_PrefGenerale prefGenerale)
        {
            var brTraitement = new BusinessResult();
            // Only desktop mode performs the web migration; the other branch only touches
            // preferences.
            if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.Desktop))
                brTraitement.Merge(MettreAJourReferentielImmo(dossier, prefGenerale));
            else if (ModuleAccesImmobilisationsVersWebRules.EstActivable(prefGenerale))
            {
                // The flags are changed on the loaded preference object and are only persisted if
                // the preference context loads successfully below.
                prefGenerale.NouveauxModules = false;
                prefGenerale.EstNouveauxModulesObligatoire = false;
                var brChargerContexte = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description)
                    .ObtenirContexte(dossier.Id);
                brTraitement.Merge(brChargerContexte);
                if (brChargerContexte.IsSuccessAndNotNull)
                    brTraitement.Merge(ServiceProviderHelper<IPrefGeneraleService>.Instance
                                                        .EnregistrerPreferenceValeur(brChargerContexte.Value, dossier.Id, prefGenerale));
            }

            return brTraitement;
        }

        private BusinessResult MettreAJourReferentielImmo(Dossier dossier, CO_PrefGenerale prefGenerale)
        {
            var brTraitement = new BusinessResult();
            // Without an activable module nothing happens and an empty result is returned.
            if (ModuleAccesImmobilisationsVersWebRules.EstActivable(prefGenerale))
            {
                var brConnexion = ConnexionMsalHelper.CreerConnexionMsal(dossier.Id);
                brTraitement.Merge(brConnexion);
                if (brConnexion.IsSuccessAndNotNull)
                {
                    // The asynchronous migration runs on a thread-pool thread and the caller
                    // blocks until it finishes, keeping this method synchronous while its awaits
                    // do not depend on the calling thread.
                    Task.Run( async () =>
                    {
                        var brMigratReferentiel = MigrateurReferentielVersWeb.MigrerReferentielImmobilisation(
                            new ConnecteurReferentielWeb(brConnexion.Value, ClientContext.Current.InstalledLicence),
                            new MigrateurReferentielVersJson(), dossier.Id, true, false);
                        // The merge completes before GetResult returns, so brTraitement holds the
                        // migration outcome when it is returned.
                        brTraitement.Merge(await brMigratReferentiel);
                    }).GetAwaiter().GetResult();
                }
            }

            return brTraitement;
        }

        #endregion
    }
}

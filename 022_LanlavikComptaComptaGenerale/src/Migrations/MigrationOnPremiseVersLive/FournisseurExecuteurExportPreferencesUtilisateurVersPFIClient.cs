/*
 * Supplies the user-preferences export executor with a sending pilot, built over a sender bound to
 * the current client context's domain id.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    internal class FournisseurExecuteurExportPreferencesUtilisateurVersPFIClient : IFournisseurExecuteurExportPrefUtilVersPFI
    {
        #region Interface publique

        public IPiloteEnvoiPreferencesUtilisateur FournirPiloteEnvoiPreferencesUtilisateur()
        {
            // A new pilot, sender and data provider are built on every call. The domain id is read
            // at that moment, so a client context must already exist.
            return new PiloteEnvoiPreferencesUtilisateur(new EnvoyeurPreferencesUtilisateur(new FournisseurDonneesPreferencesUtilisateur(), ClientContext.Current.DomainId));
        }

        #endregion
    }
}

using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Compta.Plateforme.Accesseurs.Administrations;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import {
    /// <summary>
    /// Helper de controle sur les dossiers de la migration.
    /// </summary>
    public static class ControleDossierImportHelper
    {
        /// <summary>
        /// Méthode qui verifie si le nombre de dossier à importer est dépassé.
        /// </summary>
        /// <param name="nombreEntrepriseAutoriseLicence">Nombre de dossier autorisé dans la licence.</param>
        /// <param name="domaineId">identifant du domaine à contrôler.</param>
        /// <param name="contexteAccesseur">Le contexte accesseur pour la recherche dans Live.</param>
        /// <returns>true si la volumétrie est dépassée.</returns>
        public static bool GetEstVolumetrieDepassee(double nombreEntrepriseAutoriseLicence, int domaineId, ContexteAccesseur contexteAccesseur) =>
           GetVolumeAImporter(domaineId, contexteAccesseur) > nombreEntrepriseAutoriseLicence;

        /// <summary>
        /// Any failure or null list from the lookup counts as zero files, so the volume check then
        /// reports not exceeded.
        /// </summary>
        private static double GetVolumeAImporter(int domaineId, ContexteAccesseur contexteAccesseur)
        {
            var brDossiers = new DossierAccesseur(contexteAccesseur).RecupererListeDossier(domaineId);
            if (brDossiers.IsSuccess && brDossiers.Value != null)
            {
                return brDossiers.Value.Count;
            }
            return 0D;
        }
    }
}

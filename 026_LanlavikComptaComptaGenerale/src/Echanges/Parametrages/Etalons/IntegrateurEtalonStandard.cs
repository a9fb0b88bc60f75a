/*
 * Integrates the standard backups found as .svg files under the context's folder: the base class
 * enumerates the files, and only those whose name starts with BSTD, in any case, go to the backup
 * integrator with a fresh Guid each.
 */
using System;
using System.IO;

using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public class IntegrateurEtalonStandard : IntegrateurDepuisRepertoire<ContexteIntegrationEtalons>
    {
        private readonly IIntegrateurSauvegarde integrateurSauvegarde;
        
        /// <inheritdoc />
        protected override string Extension => "svg";

        protected override BusinessResult IntegrerFichier(string fichier)
        {
            // Other .svg files are skipped with a new, empty BusinessResult; the base class still
            // adds them to the history when that result reports success.
            if (!Path.GetFileName(fichier).StartsWith("BSTD", StringComparison.OrdinalIgnoreCase))
            {
                return new BusinessResult();
            }

            return integrateurSauvegarde.IntegrerSauvegarde(Guid.NewGuid(), fichier);
        }

        public IntegrateurEtalonStandard(ContexteIntegrationEtalons contexte, IIntegrateurSauvegarde integrateurSauvegarde, IEntrepotHistoriqueIntegrationFichier entrepotHistoriqueIntegrationFichier) : base(contexte, entrepotHistoriqueIntegrationFichier)
        {
            this.integrateurSauvegarde = integrateurSauvegarde;
        }
    }
}

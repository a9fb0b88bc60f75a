using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public class OrchestrateurExportOnPremiseVersLive
    {
        /// <summary>
        /// Runs the export for the given file Ids and returns the pilot's result, including the
        /// temporary code.
        /// </summary>
        public static BusinessResult<ResultatExportDonneesVersPFI> LancerExport(List<Guid> listeIdDossier)
        {
            //Tentative de verification de l'emplacement des GED pour pouvoir controler l'appel dans le lot
            //En cas d'échec, pas grave, on continue
            using (var gedInteropUtile = new CommonGedInteropServiceSender())
            {
                // The result is not checked: as the comment above says, a failed lookup does not
                // stop the export.
                gedInteropUtile.ObtenirEmplacementDocumentsGed();
            }

            var fabriquePiloteExport = new FabriquePiloteMigrationOnPremiseVersLive(listeIdDossier);

            var piloteExport = fabriquePiloteExport.FabriquerPiloteExport();

            return piloteExport.ExecuterTraitement();
        }            
    }
}

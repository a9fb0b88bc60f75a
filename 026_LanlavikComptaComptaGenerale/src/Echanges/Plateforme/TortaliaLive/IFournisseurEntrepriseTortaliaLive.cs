/*
 * Contract supplying the company behind a folder id and a GEF migration manager.
 */
using System;

using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IFournisseurEntrepriseTortaliaLive
    {
        BusinessResult<Entreprise> FournirEntreprise(Guid dossierId);

        /// <summary>
        /// Returns the manager directly, not wrapped in a BusinessResult.
        /// </summary>
        IGestionnaireMigrationGEF FournisseurGestionnaireMigrationGEF();
    }
}

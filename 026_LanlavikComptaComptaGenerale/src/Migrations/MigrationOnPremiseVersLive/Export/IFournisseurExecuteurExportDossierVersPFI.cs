using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Data;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    /// <summary>
    /// Fournit les exécuteurs d'export des dossiers pour la migration d'un on premise vers le cloud via PFI
    /// </summary>
    public interface IFournisseurExecuteurExportDossierVersPFI
    {
        /// <summary>
        /// Fournit la liste des dossiers à exporter vers PFI
        /// </summary>
        /// <returns>La liste des dossiers à exporter</returns>
        BusinessResult<List<Dossier>> FournirListeDossier();

        /// <summary>
        /// Fournit le piloteur d'envoi TortaliaLIVE
        /// </summary>
        /// <returns>Le piloteur d'envoi TortaliaLIVE</returns>
        BusinessResult<IPiloteEnvoiTortaliaLive> FournirPiloteEnvoiTortaliaLive();
    }
}

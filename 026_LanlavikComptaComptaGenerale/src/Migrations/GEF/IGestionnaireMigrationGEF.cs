using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;
using System;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit l'accès aux documents associés aux données GEF
    /// </summary>
    public interface IGestionnaireMigrationGEF
    {
        /// <summary>
        /// Permet de migrer un dossier GEF vers PFD
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Result de la migration, avec le nombre de fichiers importés</returns>
        BusinessResult MigrerDossierVersPFD(Guid dossierId);
    }
}

using Lanlavik.Data;

using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Représente l'objet chargé de fabriquer des migrateurs de documents provenant de la GEF
    /// </summary>
    public interface IFabriqueExecuteurMigrationGEF
    {
        /// <summary>
        /// Fabrique des migrateurs de documents en fonction des informations soumises en entrée.
        /// </summary>
        /// <returns>Les migrateurs de documents</returns>
        BusinessResult<List<IExecuteurMigrationGEF>> FabriquerListeExecuteur(DossierMigrationGEF dossierMigrationGEF, TypeDocumentMigrationGEF typeDocumentMigrationGEF);
    }
}

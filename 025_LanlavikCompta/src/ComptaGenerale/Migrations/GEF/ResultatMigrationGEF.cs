using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Entité ayant pour but d'exposer les résultats de la migration PFD
    /// </summary>
    public class ResultatMigrationGEF
    {
        /// <summary>
        /// Nombre de documents migrés
        /// </summary>
        public int NbDocumentMigre { get; set; }

        /// <summary>
        /// Nombre de documents non migrés
        /// </summary>
        public int NbDocumentNonMigre { get; set; }
    }
}

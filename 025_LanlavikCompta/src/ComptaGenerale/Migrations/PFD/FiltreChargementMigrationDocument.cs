using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Filtre permettant de charger des documents à migrer
    /// </summary>
    public class FiltreChargementMigrationDocument : IFiltreChargementMigrationDocument
    {
        #region IFiltreChargementMigrationDocument Members

        /// <summary>
        /// Liste des dossiers concerné
        /// </summary>
        public List<Dossier> ListeDossier { get; set; }

        /// <summary>
        /// Critère de chargement des documents
        /// </summary>
        public CritereChargementDocument CritereChargement { get; set; }

        #endregion
    }
}

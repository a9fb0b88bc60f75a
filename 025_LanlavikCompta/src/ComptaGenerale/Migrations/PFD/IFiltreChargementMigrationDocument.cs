namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    using System.Collections.Generic;
    using global::Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

    /// <summary>
    /// Interface sur les données du filtre du chargement des documents à migrer pour PFD.
    /// </summary>
    public interface IFiltreChargementMigrationDocument
    {
        /// <summary>
        /// List des dossiers.
        /// </summary>
        List<Dossier> ListeDossier { get; set; }

        /// <summary>
        /// Critère de chargement des documents.
        /// </summary>
        CritereChargementDocument CritereChargement { get; set; }
    }
}

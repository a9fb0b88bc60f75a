namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    using System;
    using System.ServiceModel;
    using global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

    /// <summary>
    /// Interface pour les documents de migration des services de migration.
    /// </summary>
    public interface IDocumentMigration
    {
        /// <summary>
        /// Id du document.
        /// </summary>
        [MessageHeader]
        Guid IdDocument { get; set; }

        /// <summary>
        /// Id du dossier.
        /// </summary>
        [MessageHeader]
        Guid IdDossier { get; set; }

        /// <summary>
        /// Id de l'exercice.
        /// </summary>
        [MessageHeader]
        Guid IdExercice { get; set; }

        /// <summary>
        /// Nom du fichier.
        /// </summary>
        [MessageHeader]
        string NomFichier { get; set; }

        /// <summary>
        /// ConceptId du document.
        /// </summary>
        [MessageHeader]
        Guid IdConcept { get; set; }

        /// <summary>
        /// Type de l'emplacement.
        /// </summary>
        [MessageHeader]
        EnumTypeEmplacement TypeEmplacement { get; set; }
    }
}

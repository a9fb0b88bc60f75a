using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Classe s'utilisant dans le webservice IChargementListeDocumentMigre
    /// et Reporting.
    /// </summary>
    [MessageContract]
    public class DocumentMigrationGEF : IDocumentMigration
    {
        #region Propriétés

        /// <summary>
        /// Identifiant unique du document
        /// </summary>
        [MessageHeader]
        public Guid IdDocument { get; set; }

        /// <summary>
        /// identifiant du dossier auquel le Document appartient
        /// </summary>
        [MessageHeader]
        public Guid IdDossier { get; set; }

        /// <summary>
        /// identifiant du dossier auquel le Document appartient
        /// </summary>
        [MessageHeader]
        public Guid IdExercice { get; set; }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        [MessageHeader]
        public string NomFichier { get; set; }

        /// <summary>
        /// Type d'emplacement du document
        /// </summary>
        [MessageHeader]
        public EnumTypeEmplacement TypeEmplacement { get; set; }

        /// <summary>
        /// Identifiant du type de document associé
        /// </summary>
        [MessageHeader]
        public Guid IdConcept { get; set; }

        #endregion
    }
}

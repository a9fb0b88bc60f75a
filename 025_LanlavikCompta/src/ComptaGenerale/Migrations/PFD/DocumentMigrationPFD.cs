using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    /// <summary>
    /// Classe s'utilisant dans le webservice IChargementListeDocumentMigre
    /// et Reporting.
    /// </summary>
    public class DocumentMigrationPFD : IDocumentMigration
    {


        #region IDocumentMigrationDesktop Members

        /// <summary>
        /// Indique si le document appartient a une situation
        /// </summary>
        public bool EstSituation { get; set; }

        /// <summary>
        /// Type d'association du document
        /// </summary>
        public TypeAssociationDocument TypeAssociation { get; set; }

        /// <summary>
        /// identifiant de la table métier référencée par le Document
        /// </summary>
        public string IdReference { get; set; }

        /// <summary>
        /// Date de la dernière modification du document
        /// </summary>
        public DateTime DateModif { get; set; }

        /// <summary>
        /// Date définissant la fin de l'exercice/période auquel le document appartient
        /// </summary>
        public DateTime DateFinPeriode { get; set; }

        /// <summary>
        /// Identifiant unique du document
        /// </summary>
        public Guid IdDocument { get; set; }

        /// <summary>
        /// identifiant du dossier auquel le Document appartient
        /// </summary>
        public Guid IdDossier { get; set; }

        /// <summary>
        /// identifiant du dossier auquel le Document appartient
        /// </summary>
        public Guid IdExercice { get; set; }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        public string NomFichier { get; set; }

        /// <summary>
        /// Identifiant du type de document associé
        /// </summary>
        public Guid IdConcept { get; set; }

        /// <summary>
        /// Type d'emplacement du document
        /// </summary>
        public EnumTypeEmplacement TypeEmplacement { get; set; }

        #endregion

    }
}

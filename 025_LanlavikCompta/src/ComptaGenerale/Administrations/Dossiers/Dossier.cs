using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Accounting case folder keyed by Id; its optional sections may be null when not loaded.
    /// </summary>
    [DataContract]
    public class Dossier
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// EstEtalon and EstEntreprise say which of the optional sections below apply.
        /// </summary>
        [DataMember]
        public bool EstEtalon { get; set; }

        /// <summary>
        /// Indique si le dossier est un dossier entreprise.
        /// </summary>
        [DataMember]
        public bool EstEntreprise { get; set; }

        /// <summary>
        /// Nullable: null means no default entry year is set.
        /// </summary>
        [DataMember]
        public Guid? ExoDefaultSaisieId { get; set; }

        /// <summary>
        /// Identifiant de l'éxercice de travail collaboratif du dossier.
        /// </summary>
        [DataMember]
        public Guid? ExoTravailCollaboratifId { get; set; }

        /// <summary>
        /// Propriétés du dossier entreprise
        /// </summary>
        [DataMember]
        public DossierEntreprise DossierEntreprise { get; set; }

        /// <summary>
        /// Propriétés de l'étalon
        /// </summary>
        [DataMember]
        public PropAutorisationEtalon AutorisationsEtalon { get; set; }

        /// <summary>
        /// Propriétés de l'étalon
        /// </summary>
        [DataMember]
        public DossierEtalon DossierEtalon { get; set; }

        /// <summary>
        /// Liste des liens de cet étalon sur un ou plusieurs dossiers comptables
        /// </summary>
        [DataMember]
        public List<LienDossierEtalon> ListeLienDossierEtalon { get; set; }

        /// <summary>
        /// General parameters of the folder.
        /// </summary>
        [DataMember]
        public DossierParam DossierParam { get; set; }

        /// <summary>
        /// Version d'objet du dossier
        /// </summary>
        [DataMember]
        public VersionsDossier Versions { get; set; }

        /// <summary>
        /// Date de la dernière sauvegarde du dossier pour le mettre à jour en cas de modification
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereSauvegarde { get; set; }
    }
}

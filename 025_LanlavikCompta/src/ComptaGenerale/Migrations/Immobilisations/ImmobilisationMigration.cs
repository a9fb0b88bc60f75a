using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations
{
    /// <summary>
    /// Classe représentant une immobilisation pour la migration
    /// </summary>
    [DataContract]
    public class ImmobilisationMigration
    {
        #region Propriétés

        /// <summary>
        /// Identifiant du dossier de la fiche d'immo
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la fiche d'immobilisation
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du dossier de l'immo
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Numéro de compte d'immobilisation
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Numéro d'ordre de l'immobilisation
        /// </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Subdivision de l'immobilisation
        /// </summary>
        [DataMember]
        public string Subdivision { get; set; }

        /// <summary>
        /// Liste des documents migrés liés à l'immobilisation
        /// </summary>
        [DataMember]
        public List<Document> ListeDocument { get; set; }
        #endregion
    }
}

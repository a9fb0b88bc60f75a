using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Lookup parameters for the documents of one entity. PeriodeId stays null for entities that
    /// have no period, such as cash.
    /// </summary>
    [DataContract]
    public class ParamLookupDocument
    {
        #region Proriétés
        /// <summary>
        /// Id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Identifiant de l'entité liée (écriture, espèce...)
        /// </summary>
        [DataMember]
        public Guid EntiteId { get; set; }
        /// <summary>
        /// Identifiant de la période (Le cas échéant. En caisse il n'y en a pas)
        /// </summary>
        [DataMember]
        public Guid? PeriodeId { get; set; }
        /// <summary>
        /// Method d'association des documents (Copie des fichiers, déplacement des fichiers...)
        /// </summary>
        [DataMember]
        public TypeAssociationDocument TypeAssociation { get; set; }
        #endregion Proriétés
    }
}

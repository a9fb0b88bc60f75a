using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Contexte de visualisation des documents attachés à une entité (écriture, espèce...)
    /// </summary>
    public class ContexteVisualisationDocument
    {
        #region Propriétés
        /// <summary>
        /// Id du domaine
        /// </summary>
        public int DomaineId { get; set; }
        /// <summary>
        /// Id du dossier
        /// </summary>
        public Guid DossierId { get; set; }
        /// <summary>
        /// Identifiant de la période (le cas échéant)
        /// </summary>
        public Guid? PeriodeId { get; set; }
        /// <summary>
        /// Identifiant de l'entité parent des documents
        /// </summary>
        public Guid EntiteId { get; set; }
        /// <summary>
        /// Type d'association des documents
        /// </summary>
        public TypeAssociationDocument TypeAssociation { get; set; }
        /// <summary>
        /// Module appelant l'affichage des documents
        /// </summary>
        public GEDModuleAppelant ModuleAppelant { get; set; }
        /// <summary>
        /// Emplacement des documents
        /// </summary>
        public string Chemin { get; set; }
        /// <summary>
        /// Liste des documents à visualiser
        /// </summary>
        public List<Document> ListeDocument { get; set; }
        #endregion Propriétés
    }
}

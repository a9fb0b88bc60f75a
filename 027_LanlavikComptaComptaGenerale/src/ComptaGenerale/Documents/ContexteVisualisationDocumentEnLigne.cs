/*
 * Carries, as settable properties with no logic, the identifiers, modes and path a caller gathers
 * before showing a document online.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    #region ContexteVisualisationDocumentEnLigne
    /// <summary>
    /// Encapsule toutes les informations nécessaire à la visualisation d'un document en ligne
    /// </summary>
    public class ContexteVisualisationDocumentEnLigne
    {
        public Int32 DomaineId { get; set; }
        public Guid DossierId { get; set; }
        /// <summary>
        /// PeriodeId alone is nullable, so an absent period reads as null, while unset DomaineId,
        /// DossierId and EntiteId read as 0 or Guid.Empty.
        /// </summary>
        public Guid? PeriodeId { get; set; }
        public Guid EntiteId { get; set; }
        public TypeAssociationDocument TypeAssociation { get; set; }
        public GEDModuleAppelant ModuleAppelant { get; set; }
        public ModeVisualisationDocument ModeVisualisation { get; set; }
        public string Chemin { get; set; }
    }
    #endregion
}

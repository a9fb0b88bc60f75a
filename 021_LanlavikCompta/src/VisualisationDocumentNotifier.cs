using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta
{
    /// <summary>
    /// Class responsable de la visualisation des documents.
    /// </summary>
    public class VisualisationDocumentEventArgs : EventArgs
    {
        /// <summary>
        /// Identifiant du domaine contenant la piece
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier contenant la piece
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'entité parent du document
        /// </summary>
        public Guid EntiteId { get; set; }

        /// <summary>
        /// Identifiant de la période de la pièce. Peut être null.
        /// </summary>
        public Guid? PeriodeId { get; set; }

        /// <summary>
        /// Le type d'association du document
        /// </summary>
        public TypeAssociationDocument TypeAssociation { get; set; }

        /// <summary>
        /// Le module appelant l'affichage des documents
        /// </summary>
        public GEDModuleAppelant ModuleAppelant { get; set; }

        /// <summary>
        /// Le chemin
        /// </summary>
        public string Chemin { get; set; }

        /// <summary>
        /// La liste de document
        /// </summary>
        public List<Document> ListeDocument { get; set; }
    }

    /// <summary>
    /// Classe responsable de la visualisation des documents.
    /// </summary>
    public static class VisualisationDocumentUINotifier
    {
        #region Fields

        /// <summary>
        /// Built lazily by the property below and reused afterwards.
        /// </summary>
        private static ObjectDescription<UINotifier<VisualisationDocumentEventArgs>> _description;

        #endregion

        #region Properties

        /// <summary>
        /// Description de l'objet VisualisationDocumentNotifierDescription
        /// </summary>
        public static ObjectDescription<UINotifier<VisualisationDocumentEventArgs>> VisualisationDocumentNotifierDescription
        {
            get
            {
                // The check is not locked: two threads on first access can each build a
                // description, and one of them replaces the other.
                if (_description == null)
                {
                    // Domain scope: the description is scoped per domain, not one per process.
                    _description = new ObjectDescription<UINotifier<VisualisationDocumentEventArgs>>(ObjectScope.Context);
                }
                return _description;
            }
        }
        #endregion
    }
}

/*
 * Holds one row of the GED document picker. SelectionDocumentGedModule fills each row from a
 * stored document, then preselects a row by matching Nom and Extension while ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.SelectionDocumentGed
{
    /// <summary>
    /// DocumentGedVisuel
    /// </summary>
    public class DocumentGedVisuel
    {
        public Guid? Id { get; set; }

        /// <summary>
        /// Filled from the stored document's Libelle, not from a file name.
        /// </summary>
        public string Nom { get; set; }

        public string Extension { get; set; }

        public DateTime? DateModification { get; set; }

        public string CollaborateurAyantModifie { get; set; }

        public string TypeDocument { get; set; }

        public string CodeEtat { get; set; }

        public string ProprieteTypeEtat { get; set; }

        public string CodeExercice { get; set; }

        public DateTime? DateFinExerciceComptable { get; set; }

        public string LibelleSection { get; set; }

        public string Destinataire { get; set; }
    }
}

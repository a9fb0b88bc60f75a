/*
 * Carries the picker's state: the current section, the filter passed to the document query, and
 * the rows loaded for that section.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.SelectionDocumentGed
{
    /// <summary>
    /// SelectionDocumentGedVisuel
    /// </summary>
    public class SelectionDocumentGedVisuel
    {
        public string CodeSectionCourante { get; set; }

        public string LibelleSectionCourante { get; set; }

        public string Filtre { get; set; }

        public List<DocumentGedVisuel> Documents { get; set; }
    }
}

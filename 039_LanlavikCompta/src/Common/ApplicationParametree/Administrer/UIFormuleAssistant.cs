/*
 * Feeds the formula assistant. It holds the formula being edited, the available functions, the
 * data definitions and the UIRelationAssistant relations that the formula can use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIFormuleAssistant
    /// </summary>
    public class UIFormuleAssistant
    {
        public DonneeFormule DonneeFormule { get; set; }

        public List<Fonction> ListeFonction { get; set; }

        public List<DonneeDefinition> ListeDonneeDefinition { get; set; }

        /// <summary>
        /// Each UIRelationAssistant entry carries the parent and child ids, the relation type and
        /// the cardinalities on each side.
        /// </summary>
        public List<UIRelationAssistant> ListeRelationAssistant { get; set; }
    }
}

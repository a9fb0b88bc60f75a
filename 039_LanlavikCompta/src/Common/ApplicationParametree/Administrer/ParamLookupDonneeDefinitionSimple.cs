using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Parametre du lookup de donnees definitions
    /// </summary>
    public class ParamLookupDonneeDefinitionSimple
    {
        /// <summary>
        /// Obtient ou definit le perimetre de la classe metier ou de la nuple
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Obtient ou definit la classe metier ou nuple
        /// </summary>
        public Guid ClasseMetierOuNupleId { get; set; }

        /// <summary>
        /// Obtient ou définit le type lookup a rechercher.
        /// </summary>
        /// <value>Le type des Lookups qui seront récupérées.</value>
        public EnumTypeElement TypeLookup { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des donnees definitions deja selectionnees.
        /// </summary>
        /// <value>La liste des identifiants des donnees definitions deja selectionnees.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<Guid> ListDonneeDefinitionDejaSelectionne { get; set; }
    }
}

/*
 * Links a class data definition to an optional master business class and to the tree of
 * business-class relations around it. UIPamlBaliseValue lists these in
 * ListeDonneeDefinitionDeClasse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeDefinitionLienComposant
    /// </summary>
    public class UIDonneeDefinitionLienComposant
    {
        public DonneeDefinition DonneeDefinitionDeClasse { get; set; }

        public Guid? ClasseMetierMaitreId { get; set; }

        public List<ArborescenceRelationClasseMetier> ListeRelationClasseMetier { get; set; }
    }
}

/*
 * Settable holder of lookup options for business-class relations: two permission flags, an
 * optional parent class id, and lists of filtered relations and child cardinalities.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamLookupRelationClasseMetier
    {
        public bool EstCurrentItemsAutorise { get; set; }

        public bool EstRelationFiltreeAutorisee { get; set; }

        public List<RelationClasseMetierFiltree> ListeFiltrage { get; set; }

        public Guid? ClasseMetierParentId { get; set; }

        public List<EnumCardinalite> ListeCardinaliteEnfant { get; set; }
    }
}

/*
 * Grid entry for calculated-data parametrage. It identifies a data definition within a perimeter
 * and plan-comptable flag, and carries its DonneeCalculeeParametrage entries. UIDonneeDefinition
 * lists these in ListeUIParametrageDonneeCalculee.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeCalculeeParametrageGrille
    /// </summary>
    public class UIDonneeCalculeeParametrageGrille
    {
        public Guid Id { get; set; }

        public Guid DonneeDefinitionId { get; set; }

        public Guid PerimetreId { get; set; }

        public bool? EstPlanComptableAgricole { get; set; }

        public List<DonneeCalculeeParametrage> ListeParametrage { get; set; }
    }
}

/*
 * Wraps a DonneeDefinition for the administration screen, together with its full business code,
 * two nullable display flags and two parametrage grids. One grid holds
 * UIDonneeCalculeeParametrageGrille entries and the other holds UIDonneeSaisieParametrageGrille
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeDefinition
    /// </summary>
    public class UIDonneeDefinition
    {
        public DonneeDefinition DonneeDefinition { get; set; }

        public string CodeMetierComplet { get; set; }

        /// <summary>
        /// Like EstDansUneCleRelative, this flag has three states, and null is distinct from false.
        /// </summary>
        public bool? EstEnConsultation { get; set; }

        public List<UIDonneeCalculeeParametrageGrille> ListeUIParametrageDonneeCalculee { get; set; }

        public List<UIDonneeSaisieParametrageGrille> ListeUIParametrageDonneeSaisie { get; set; }

        public bool? EstDansUneCleRelative { get; set; }
    }
}

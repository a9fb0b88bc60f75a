/*
 * Plain option classes with auto-properties and no logic: ParamLookupSelectionElement gathers the
 * settings for a selection-element lookup, and ClasseRacine describes one root class by a formula
 * and an optional iterable flag.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    public class ClasseRacine
    {
        public string FormuleClasse { get; set; }

        public bool? EstIterable { get; set; }
    }

    public class ParamLookupSelectionElement
    {
        public TypeElementSelection TypeElementRecherche { get; set; }

        /// <summary>
        /// Both lists stay null until a caller assigns them, because nothing in these classes
        /// initialises them.
        /// </summary>
        public List<ClasseRacine> ClassesRacine { get; set; }

        public TypeFiltreSelectionElement TypeFiltre { get; set; }

        public Boolean EstRelationMultipleAutorise { get; set; }

        public bool EstRelationSimpleAutorise { get; set; }

        public List<string> SelectionParDefaut { get; set; }

        public bool EstAvecLiaisonsNuple { get; set; }

        public bool EstAvecSingleton { get; set; }

        public bool EstAvecClassesContexte { get; set; }

        public bool EstAvecClassesDP { get; set; }
    }

}

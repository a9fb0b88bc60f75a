/*
 * Result of a data-definition search. It holds the UIDonneeUtilisatrice that was searched for and
 * a list of UIDonneeUtilisatrice entries kept in ListeDonneeUtilisatriceDirecte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeDefinitionRecherchee
    /// </summary>
    public class UIDonneeDefinitionRecherchee
    {
        public UIDonneeUtilisatrice DonneeRecherchee { get; set; }

        public List<UIDonneeUtilisatrice> ListeDonneeUtilisatriceDirecte { get; set; }
    }
}

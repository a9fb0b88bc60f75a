/*
 * Groups a package container with the list of version elements given as its content, so that both
 * reach the screen together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIConteneurPackage
    /// </summary>
    public class UIConteneurPackage
    {
        public ConteneurPackage Conteneur { get; set; }

        public List<VersionElement> ListeElementContenuVersion { get; set; }
    }
}

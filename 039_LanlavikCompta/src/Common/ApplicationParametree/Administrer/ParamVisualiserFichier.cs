using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamVisualiserFichier
    {
        public string NomFichier { get; set;}

        // si ObtenirModificationEnCours = true,
        // alors FournitListeVersionIdAObtenir doit valoriser la liste des versions à retourner
        // et marquer la fenêtre comme fermée
        public bool ObtenirModificationEnCours { get; set; }

        /// <summary>
        /// Optional; null means no version is given for a dependent process element.
        /// </summary>
        public Guid? VersionIdPourElementDansProcessusDependant { get; set; }

        public Action<IEnumerable<Guid>> FournitListeVersionIdAObtenir { get; set; }

        /// <summary>
        /// Called when the window is validated; may be null.
        /// </summary>
        public Action OnValidate { get; set; }
    }
}

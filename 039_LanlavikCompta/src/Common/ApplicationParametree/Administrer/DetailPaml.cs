using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Détail d'un composant d'un fichier Paml : son type, son setting, le chemin de son parent et ses propriétés liées
    /// </summary>
    public class DetailPaml
    {
        /// <summary>
        /// Type du composant
        /// </summary>
        public string TypeComposant { get; set; }

        /// <summary>
        /// Type du setting du composant
        /// </summary>
        public string TypeSetting { get; set; }

        /// <summary>
        /// Chemin de liaison du composant parent
        /// </summary>
        public string PathParent { get; set; }

        /// <summary>
        /// Propriétés liées du composant : nom de la propriété, chemin de liaison
        /// </summary>
        public Dictionary<string, string> ListeProprieteBindee { get; set; }
    }
}

using System.Collections.Generic;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer
{
    /// <summary>
    /// Parameters for comparing two data containers.
    /// </summary>
    public class ParamComparer
    {
        /// <summary>
        /// Jeu de données gauche
        /// </summary>
        public string Conteneur1 { get; set; }

        /// <summary>
        /// Jeu de données droit
        /// </summary>
        public string Conteneur2 { get; set; }

        /// <summary>
        /// Liste des tables à écluer du traitement
        /// </summary>
        public List<string> ListeTableAExclure { get; set; }

        /// <summary>
        /// Liste des colonnes à exclure du traitement
        /// </summary>
        public List<string> ListeColonneAExclure { get; set; }

        /// <summary>
        /// Dictionnaire contenant un objet spécifique à une table.
        /// </summary>
        public Dictionary<string, List<string>> DicoColonneParTableAExclure { get; set; }
    }
}

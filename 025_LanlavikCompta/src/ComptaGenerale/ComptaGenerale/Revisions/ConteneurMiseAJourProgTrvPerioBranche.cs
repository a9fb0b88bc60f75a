using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Représente la liste des branches à creer/modifier/supprimer
    /// </summary>
    public class ConteneurMiseAJourProgTrvPerioBranche
    {
        /// <summary>
        /// Liste des branches à supprimer
        /// </summary>
        public List<ProgTrvPerioBranche> ListeBrancheASupprimer { get; set; }

        /// <summary>
        /// Liste des branches à ajouter ou modifier
        /// </summary>
        public List<ProgTrvPerioBranche> ListeBrancheAjouterOuModifier { get; set; }

        /// <summary>
        /// Entité du programme de travail
        /// </summary>
        public ProgTrvPerio ProgTrvPerio { get; set; }

        /// <summary>
        /// Liste des branches associés à un tableur à supprimer
        /// </summary>
        public List<ProgTrvPerioBranche> ListeBrancheDeTableurASupprimer { get; set; }
    }
}

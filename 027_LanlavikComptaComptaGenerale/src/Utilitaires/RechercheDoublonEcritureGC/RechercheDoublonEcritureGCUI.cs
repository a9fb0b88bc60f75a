namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC
{
    /// <summary>
    /// UIEntity de la recherche des écritures en doublon d'un groupement comptable
    /// </summary>
    public class RechercheDoublonEcritureGCUI
    {
        /// <summary>
        /// Chemin du fichier à intégrer
        /// </summary>
        public string CheminFichierAIntegrer { get; set; }

        /// <summary>
        /// Indique si la contrepassation des écritures en doublon est sélectionnée
        /// </summary>
        public bool EstContrepassationSelectionnee { get; set; }
    }
}

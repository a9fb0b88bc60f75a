using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    /// <summary>
    /// Vue représentant une colonne de modèle de quantité affichée dans la liste
    /// </summary>
    public partial class ColonneQuantiteUIView 
    {
        /// <summary>
        /// Si la quantité appartient à un exercice antérieur
        /// </summary>
        public bool EstExerciceAnterieur
        {
            get
            {
                // Computed on each read from TypeExercice by ValeurQuantiteRules, so it has no
                // setter and no descriptor of its own.
                return ValeurQuantiteRules.EstExerciceAnterieur(TypeExercice);
            }
        }
    }
}

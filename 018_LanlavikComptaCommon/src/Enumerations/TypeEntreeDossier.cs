namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Enumeration des types d'entrees dossier
    /// </summary>
    public enum TypeEntreeDossier
    {
        /// <summary>
        /// Entree dossier classique avec mise a jour
        /// </summary>
        EntreeClassique = 0,


        /// <summary>
        /// Entree dossier classique sans mise a jour
        /// </summary>
        EntreeClassiqueSansMAJ = 1,


        /// <summary>
        /// Entree dossier minimaliste avec visuel
        /// </summary>
        EntreeMinimaliste = 2,


        /// <summary>
        /// Entree dossier minimaliste sans visuel
        /// </summary>
        EntreeMinimalisteSansVisuel = 3
    }
}

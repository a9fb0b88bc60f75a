namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Propriétés qualitatives de l'endroit d'execution
    /// </summary>
    public enum EnvironnementExecution
    {
        /// <summary>
        /// Environnement non identifié
        /// </summary>
        NonDefini = 0,

        /// <summary>
        /// Environnement de production sur lequel on ne peut rien tester (sauf perte de données ou incident)
        /// </summary>
        Prod = 1,

        /// <summary>
        /// Environnement préprod. Permet de tester des comportements grandeur nature sans impact.
        /// </summary>
        PreProd = 2,

        /// <summary>
        /// Environnement de test. Permet tous les tests. L'exécution de code pour simuler des tests est possible.
        /// </summary>
        Test = 3
    }
}

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations
{
    /// <summary>
    /// Types des comportements de l'action en erreur
    /// </summary>
    public enum TypeComportementEnErreur
    {
        /// <summary>
        /// Erreur non seulement à l'exécution des autres actions ne doit pas être arrêté.
        /// </summary>
        ContinuerAutresTraitements = 0,

        /// <summary>
        /// Erreur qui entraîne l'arrêt de l'exécution des traitements.
        /// </summary>
        ArreterAutresTraitements = 1,

        /// <summary>
        /// Erreur qui entraîne l'arrêt de l'exécution des traitements et la sortie de l'application.
        /// </summary>
        SortirApplication = 2,

        /// <summary>
        /// Erreur d'un traitement enchaîné séquentiellement avec les autres traitements.
        /// </summary>
        EtTraitementsSequentielles,

        /// <summary>
        /// Erreur d'un traitement mené en parallèle des autres traitements.
        /// </summary>
        EtTraitementsParalleles
    }
}

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Les types de filtre lié à l'état impayé d'un règlement
    /// </summary>
    public enum ReglementEtatImpayeFiltre
    {
        /// <summary>
        /// Affiche tous les règlements
        /// </summary>
        Tous,

        /// <summary>
        /// Affiche uniquement les règlements non impayés
        /// </summary>
        Paye,

        /// <summary>
        /// Affiche uniquement les règlements impayés
        /// </summary>
        Impaye
    }
}

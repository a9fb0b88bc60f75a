namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Les types de filtre lié à la comptabilisation d'un règlement
    /// </summary>
    public enum ReglementEtatComptabiliseFiltre
    {
        /// <summary>
        /// Affiche tous les règlements
        /// </summary>
        Tous,

        /// <summary>
        /// Affiche uniquement les règlements comptabilisés
        /// </summary>
        Comptabilise,

        /// <summary>
        /// Affiche uniquement les règlements non comptabilisés
        /// </summary>
        NonComptabilise
    }
}

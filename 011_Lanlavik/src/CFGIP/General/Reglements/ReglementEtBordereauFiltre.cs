namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Les types de filtre lié aux bordereaux d'un règlement
    /// </summary>
	public enum ReglementEtBordereauFiltre
    {
        /// <summary>
        /// Affiche tous les règlements
        /// </summary>
        Tous,

        /// <summary>
        /// Affiche uniquement les règlements appartenant à un bordereau
        /// </summary>
        AvecBordereau,

        /// <summary>
        /// Affiche uniquement les règlements n'appartenant pas à un bordereau
        /// </summary>
        SansBordereau
    }
}

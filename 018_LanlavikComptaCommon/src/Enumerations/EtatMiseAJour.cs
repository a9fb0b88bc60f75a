namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Etat de mise a jour de l'application, affiche dans les informations diverses du menu
    /// </summary>
    public enum EtatMiseAJour
    {
        /// <summary>
        /// Application a jour : aucune mise a jour a installer
        /// </summary>
        Aucune,

        /// <summary>
        /// Une mise a jour (contre-version) est disponible
        /// </summary>
        ContreVersionDisponible,

        /// <summary>
        /// Etat de mise a jour introuvable
        /// </summary>
        Inconnue
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// Direction of the workstation change window, stored as fixed integers: 0 publishes, 1
    /// retrieves.
    /// </summary>
    public enum ModeChangementPoste
    {
        /// <summary>
        /// Mode de fonctionnement de la fenetre en mode publication
        /// </summary>
        Publication = 0,

        /// <summary>
        /// Mode de fonctionnement de la fenetre en mode recuperation
        /// </summary>
        Recuperation = 1,

        /// <summary>
        /// Mode de fonctionnement de la fenetre lors de l'initialisation d'un groupement comptable
        /// </summary>
        InitialisationGC,
    }
}

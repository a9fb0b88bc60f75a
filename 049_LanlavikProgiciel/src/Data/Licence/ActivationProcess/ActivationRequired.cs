namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Besoin d'activation d'une licence sur le poste.
    /// </summary>
    public enum ActivationRequired
    {
        /// <summary>
        /// La licence n'a pas à être activée.
        /// </summary>
        NotRequired,

        /// <summary>
        /// La licence doit être activée ; l'application reste entière en attendant.
        /// </summary>
        ActivatedWithFullMode,

        /// <summary>
        /// La licence doit être activée ; l'application n'est plus ouverte qu'en mode restreint.
        /// </summary>
        ActivatedWithOnlyRestrictedMode
    }
}

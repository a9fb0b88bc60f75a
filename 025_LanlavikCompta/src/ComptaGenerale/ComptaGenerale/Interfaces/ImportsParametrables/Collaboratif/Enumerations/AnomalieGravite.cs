namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// AnomalieGravite
    /// </summary>
    public enum AnomalieGravite
    {
        Erreur,
        Avertissement,
        Critique,
        NonBloquante,
        Non_critique,
        Bloquante,
        Info,
        Error,
        HorsLimite,
        Information,
        None,
        Warning
    }
}

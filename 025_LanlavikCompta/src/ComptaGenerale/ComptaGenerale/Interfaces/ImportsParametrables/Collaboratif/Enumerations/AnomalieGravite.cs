namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération AnomalieGravite (valeurs nommées par le code).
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

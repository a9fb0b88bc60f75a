namespace Lanlavik.Data
{
    /// <summary>
    /// Niveau d'une violation métier : une erreur rend le résultat en échec, un avertissement non.
    /// </summary>
    public enum BusinessViolationLevel
    {
        Error,
        Warning
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Enumération Formule (valeurs nommées par le code).
    /// </summary>
    public enum Formule
    {
        If,
        IfEmpty,
        Left,
        LeftTrim,
        Mid,
        Replace,
        Right,
        RightTrim,
        Trim
    }
}

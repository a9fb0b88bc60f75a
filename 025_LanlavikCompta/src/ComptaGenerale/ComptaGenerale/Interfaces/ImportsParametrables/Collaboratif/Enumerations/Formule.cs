namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Formule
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
        RightTrim
    }
}

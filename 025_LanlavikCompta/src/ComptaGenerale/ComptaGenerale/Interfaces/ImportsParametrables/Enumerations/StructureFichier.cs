namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    /// <summary>
    /// Enumération StructureFichier (valeurs nommées par le code).
    /// </summary>
    public enum StructureFichier
    {
        LargeurFixe,
        Delimite,
        Delimitee,
        PositionFixe
    }
}

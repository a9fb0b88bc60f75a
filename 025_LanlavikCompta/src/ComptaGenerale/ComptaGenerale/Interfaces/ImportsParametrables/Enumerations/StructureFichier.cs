namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    /// <summary>
    /// StructureFichier
    /// </summary>
    public enum StructureFichier
    {
        LargeurFixe,
        Delimite,
        Delimitee,
        PositionFixe
    }
}

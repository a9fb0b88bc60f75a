namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// ReglementTypeTiers
    /// </summary>
    public enum ReglementTypeTiers
    {
        Fournisseur,
        Client
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Enumération ReglementTypeTiers (valeurs nommées par le code).
    /// </summary>
    public enum ReglementTypeTiers
    {
        Fournisseur,
        Client
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumProvenanceEmprunt (valeurs nommées par le code).
    /// </summary>
    public enum EnumProvenanceEmprunt
    {
        Import,
        Prospective,
        Saisi
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// EnumProvenanceEmprunt
    /// </summary>
    public enum EnumProvenanceEmprunt
    {
        Import,
        Prospective,
        Saisi
    }
}

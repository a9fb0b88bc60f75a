namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumCriteresEtendueRadicalEmpruntEtalon (valeurs nommées par le code).
    /// </summary>
    public enum EnumCriteresEtendueRadicalEmpruntEtalon
    {
        Dossier,
        EnteteTeleenregistrement
    }
}

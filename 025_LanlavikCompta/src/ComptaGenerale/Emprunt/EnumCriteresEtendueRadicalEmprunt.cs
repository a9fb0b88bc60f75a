namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumCriteresEtendueRadicalEmprunt (valeurs nommées par le code).
    /// </summary>
    public enum EnumCriteresEtendueRadicalEmprunt
    {
        Parametre,
        Dossier
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumTypeTauxEmprunt (valeurs nommées par le code).
    /// </summary>
    public enum EnumTypeTauxEmprunt
    {
        Fixe
    }
}

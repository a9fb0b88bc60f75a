namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// EnumTypeTauxEmprunt
    /// </summary>
    public enum EnumTypeTauxEmprunt
    {
        Fixe
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// EnumStadeRemboursementEmprunt
    /// </summary>
    public enum EnumStadeRemboursementEmprunt
    {
        Encours,
        Tous,
        Amorti,
        Differe,
        Actif,
        Prevision
    }
}

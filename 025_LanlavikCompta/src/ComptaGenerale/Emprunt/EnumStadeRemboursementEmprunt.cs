namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumStadeRemboursementEmprunt (valeurs nommées par le code).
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

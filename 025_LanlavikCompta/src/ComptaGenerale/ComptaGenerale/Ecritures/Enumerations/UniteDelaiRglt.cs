namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Unité d'un délai de règlement.
    /// </summary>
    public enum UniteDelaiRglt
    {
        Jour,
        Mois
    }
}

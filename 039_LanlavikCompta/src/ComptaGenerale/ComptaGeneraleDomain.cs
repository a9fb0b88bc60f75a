namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Domaine fonctionnel de la comptabilité générale, auquel les vues se déclarent appartenir.
    /// </summary>
    public static class ComptaGeneraleDomain
    {
    }
}
